internal interface IRefreshable
{
	void RestorePosition();
}
