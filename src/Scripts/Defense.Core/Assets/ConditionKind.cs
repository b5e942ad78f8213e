namespace Defense.Core.Assets
{
	public enum ConditionKind
	{
		Stun = 1,
		Freeze,
		Muted,
		MJJKLPMAHOE
	}
}
