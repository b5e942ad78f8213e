/*
 * Names eleven unit classes; None is 0 and so is the default.
 */
namespace Defense.Core.Assets
{
	public enum UnitClass
	{
		None,
		Simple,
		Small,
		Big,
		Heavy,
		Armored,
		Archer,
		Magic,
		Air,
		Boss,
		GFIKDCHBDJH
	}
}
