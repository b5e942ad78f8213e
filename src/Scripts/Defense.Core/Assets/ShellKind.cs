/*
 * Names the nine shell kinds; MaskAsset has a pair of damage fields for each one.
 */
namespace Defense.Core.Assets
{
	public enum ShellKind
	{
		Unit,
		Skill,
		Ballistic,
		Crossbow,
		Wand,
		Fire,
		Ice,
		Light,
		Poison
	}
}
