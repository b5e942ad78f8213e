/*
 * Weapon kinds numbered 0 to 10 in declaration order, starting with None.
 */
namespace Defense.Core.Assets
{
	public enum WeaponType
	{
		None,
		Default,
		Onehand,
		Twohand,
		Shield,
		Bow,
		Wand,
		Axe,
		Spear,
		Firearm,
		AssaultRifle
	}
}
