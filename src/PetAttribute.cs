/// <summary>
/// Wraps one PetConfig row; the row is null when PetManager gets an unknown item id.
/// </summary>
public class PetAttribute
{
    public PetConfig m_Config;

    public PetAttribute(PetConfig config)
    {
        m_Config = config;
    }
}
