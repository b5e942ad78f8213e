namespace Defense.Core.Assets
{
	public enum ConditionKind
	{
		Stun = 1,
		Freeze,
		// the stun's end, as the hero's and the units' mechanics check it when a mask goes
		Muted = Stun,
		MJJKLPMAHOE = Stun
	}
}
