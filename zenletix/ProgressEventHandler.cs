/// <summary>
/// Callback receiving the sender and a NameValuePair value.
/// </summary>
internal delegate void ProgressEventHandler(object sender, NameValuePair e);
