namespace Defense.Core.Assets
{
	public enum SkillSlot
	{
		Base,
		Middle,
		Ultra,
		Active1,
		Active2,
		Passive,
		First,
		Second,
		Third,
		Primary,
		Secondary,
		Side,
		Special,
		Super,
		FDGBHIJDJKN,
		AFKBIFDIJME,
		FEKANDMFKBJ
	}
}
