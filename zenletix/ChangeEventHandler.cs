/// <summary>
/// Event callback receiving the sender and a TextEventArgs payload.
/// </summary>
internal delegate void ChangeEventHandler(object sender, TextEventArgs e);
