namespace Defense.Core.Assets
{
	public enum AssetColor
	{
		Light,
		Fire,
		Ice,
		Nature,
		Metal,
		Magic,
		Divine,
		Death,
		// the tutorial's rune drops name its fire rune and its ice rune
		Primary = Fire,
		Secondary = Ice,
		HLKOIJOHHEH = Fire
	}
}
