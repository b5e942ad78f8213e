/*
 * Defines two saved upgrade records, one for a weapon tree and one for a single weapon. Each is
 * built from the storage manager, its asset, a null third argument and its own fixed key. Each
 * then sets the inherited gate to an ObjectCondition bound to itself, so the gate exists once
 * construction returns.
 */
using LiteralDecryptor;
using Defense.Core.Assets;
using Telravo;
using Telravo.Soomla;
using Telravo.LevelUp;
using UnityEngine;
namespace Defense.LevelUp
{
    public class WeaponTreeLevelUp : LevelUpObject
    {
        /// <summary>
        /// Computed once at type initialization and passed to the base constructor for every
        /// instance.
        /// </summary>
        public static readonly string WeaponTreeLevelUpKey = Decrypt.DecryptLiteral ( new byte[] { 8, 101, 254, 143, 226, 201, 37, 168, 77, 74, 4, 119, 62, 236, 187, 78, 160, 123, 111, 84, 39, 183, 81, 219, 223, 203, 149, 246, 224, 193, 168, 166, 124, 100, 173, 63, 0, 205, 81, 45, 221, 67, 13, 97, 122, 236, 68, 27, 255, 103, 119, 93, 130, 202, 58, 129, 134, 215, 81, 144, 158, 9, 222, 75, 48, 142, 119, 169, 72, 108, 118, 17, 171, 244, 252, 110, 93, 158, 41, 59, 199, 83, 216, 246, 165, 162, 251, 54, 126, 24, 61, 50, 185, 238, 164, 214, 207, 34, 227, 233, 8, 104, 111, 72, 121, 253, 50, 226, 208, 242, 234, 181, 9, 94, 187, 74, 181, 192, 247, 25, 216, 24, 131, 135, 11, 218, 246, 1 }, true );
        public WeaponTreeLevelUp ( StorageManager storage, WeaponTreeAsset asset ) : base ( storage, asset, null, WeaponTreeLevelUpKey )
        {
            // The base constructor has already run at this point, so the gate is null during that
            // call.
            gate = new ObjectCondition ( this );
        }
    }
	/// <summary>
	/// Unlike the tree record, this derives from CardUpgrade, but it is built the same way: null
	/// third argument, a class-wide key and a self-bound gate.
	/// </summary>
	public class WeaponLevelUp : CardUpgrade
	{
		public static readonly string WeaponLevelUpKey = Decrypt.DecryptLiteral ( new byte[] { 105, 183, 167, 5, 193, 180, 231, 148, 226, 161, 188, 3, 16, 231, 194, 57, 132, 80, 250, 146, 243, 34, 44, 205, 100, 155, 124, 55, 210, 245, 138, 85, 115, 57, 184, 208, 172, 162, 218, 157, 180, 171, 19, 14, 29, 138, 56, 119, 209, 197, 89, 195, 165, 203, 165, 195, 250, 46, 11, 183, 82, 123, 12, 199, 179, 115, 226, 175, 147, 116, 225, 26, 62, 137, 59, 16, 162, 101, 71, 121, 84, 100, 48, 108, 250, 114, 19, 120, 23, 85, 130, 170, 105, 54, 168, 89, 242, 90, 131, 30, 230, 205, 144, 100, 124, 223, 3, 111, 197, 174, 45, 100, 83, 37, 108, 110, 52, 255, 73, 110, 37, 215, 147, 223, 56, 150, 115, 174 },true );
		/// <summary>
		/// Every WeaponLevelUp is built against the same WeaponLevelUpKey.
		/// </summary>
		public WeaponLevelUp(StorageManager storage, WeaponAsset asset) : base(storage, asset, null, WeaponLevelUpKey)
		{
			// Assigned after the base constructor returns, so the gate is not yet set while that
			// constructor runs.
			gate = new ObjectCondition(this);
		}
	}
}
