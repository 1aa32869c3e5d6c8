/// <summary>
/// Three addition modes; NONE is zero, so it is the default value.
/// </summary>
public enum AdditionType
{
    NONE,
    NUMBIC,
    Rate
}
