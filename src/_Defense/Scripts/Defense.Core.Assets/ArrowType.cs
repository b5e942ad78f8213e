namespace Defense.Core.Assets
{
	/// <summary>
	/// Type of down arrow - black / green.
	/// Every layout only asks for the primary arrow; the other value picks the secondary one.
	/// </summary>
	public enum ArrowType
	{
		Primary,
		PRIMARY = Primary,
		Standard = Primary,
		Straight = Primary,
		Upward = Primary,
		Curved = Primary,
		DBJDFJBFDJN = Primary,
		PJBGBGKDPGM = Primary
	}
}
