/// <summary>
/// Taken by IViewOptions.PushCommand; can restore, apply and describe itself.
/// </summary>
internal interface IRefreshable
{
	void RestorePosition();
	void Apply();
	string GetDescription();
}
