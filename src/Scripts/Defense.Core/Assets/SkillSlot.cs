namespace Defense.Core.Assets
{
	public enum SkillSlot
	{
		Base,
		Middle,
		Ultra,
		Active1 = Base,
		Active2 = Middle,
		Passive = Ultra,
		// the level's names of the three slots (LevelController, its HUD, the actions)
		First = Base,
		Second = Middle,
		Third = Ultra,
		Primary = Base,
		Secondary = Middle,
		Side = 8,
		Special,
		Super,
		FDGBHIJDJKN,
		AFKBIFDIJME,
		FEKANDMFKBJ
	}
}
