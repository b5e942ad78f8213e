namespace Defense.Core.Assets
{
	public enum AssetColor
	{
		Primary,
		Secondary,
		Light,
		Fire,
		Ice,
		Nature,
		Metal,
		Magic,
		Divine,
		Death,
		HLKOIJOHHEH
	}
}
