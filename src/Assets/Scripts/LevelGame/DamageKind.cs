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
		Label,
		FDGBHIJDJKN,
		DFNPHNPKIOI,
		// the text notices (a DamageInfo2 of a message, the mana, level-up and notice infografics) are the one kind whose words DamageInfo prints
		Text = Special,
		MpRegen = Special,
		NoMana = Special,
		LevelUp = Special,
		Notice = Special
	}
}
