/*
 * Names ten card choose types, Primary 0 through NoDetails 9, reported by WeaponAsset.
 */
namespace Defense.Core.Assets
{
	public enum CardChooseType
	{
		Primary,
		Secondary,
		TypeOne,
		TypeTwo,
		TypeThree,
		Free,
		Coin,
		DEFINITE,
		RATE,
		NoDetails
	}
}
