/// <summary>
/// A parameterless callback answering yes or no, as ButtonPayConfig.init's isActive.
/// </summary>
public delegate bool CallBack_B_V();
