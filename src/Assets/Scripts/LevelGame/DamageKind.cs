namespace Defense.LevelGame
{
	public enum DamageKind
	{
		None,
		Normal,
		Regular,
		Physical,
		Magical,
		Magic,
		Critical,
		Miss,
		Dodge,
		Splash,
		Periodic,
		Special,
		Heal,
		MpRegen,
		NoMana,
		LevelUp,
		Notice,
		Text,
		Label,
		FDGBHIJDJKN,
		DFNPHNPKIOI
	}
}
