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
