/// <summary>
/// Callback with sender and ChangeArgs; IDocument's status and lookup events use it.
/// </summary>
internal delegate void NetworkEventHandler(object sender, ChangeArgs e);
