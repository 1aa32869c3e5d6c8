/// <summary>
/// Delegate that takes no arguments and returns a UIMainBottomButtonData object.
/// </summary>
public delegate UIMainBottomButtonData Callback_UIMainBottomButtonDta_V();
