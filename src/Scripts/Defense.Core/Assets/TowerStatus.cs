/*
 * Names three tower states; Undecided is 0 and so is the default.
 */
namespace Defense.Core.Assets
{
	public enum TowerStatus
	{
		Undecided,
		Full,
		Half
	}
}
