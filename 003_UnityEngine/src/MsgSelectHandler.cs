/// <summary>
/// Answer of a message box: isOk is true when the OK button was pressed.
/// </summary>
public delegate void MsgSelectHandler(bool isOk);

public delegate void MsgSelectHandlerWithParameter(bool isOk, object parameter);
