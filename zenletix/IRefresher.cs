/// <summary>
/// Takes caption text and can clear its status.
/// </summary>
internal interface IRefresher
{
	void SetCaption(string text);
	void ClearStatus();
}
