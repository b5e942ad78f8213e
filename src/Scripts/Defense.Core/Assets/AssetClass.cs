/*
 * Names the five classes that a WeaponAsset's Class field takes, Sword 0 through Wand 4.
 */
namespace Defense.Core.Assets
{
	public enum AssetClass
	{
		Sword,
		Axe,
		Hammer,
		Bow,
		Wand
	}
}
