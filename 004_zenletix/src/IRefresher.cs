internal interface IRefresher
{
	void SetStatus(string text);
	void ClearStatus();
}
