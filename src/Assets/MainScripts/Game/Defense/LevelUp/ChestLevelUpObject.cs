/*
 * Defines the chest level-up object, which hands a ChestAsset and a fixed key to the LevelUpObject
 * base and then gives itself an ObjectCondition gate.
 */
using Telravo.Soomla;
using Telravo.LevelUp;
using Defense.Core.Assets;

namespace Defense.LevelUp {
	public class ChestLevelUpObject : LevelUpObject
	{
		public static readonly string ObjectKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] {148, 234, 123, 175, 222}, true);

		public ChestLevelUpObject (StorageManager storageManager, ChestAsset asset) :  base (storageManager, asset, null, ObjectKey) {
			// This is set after base construction because C# forbids using this in a base
			// initializer, so the base receives null in its condition slot.
			gate = new ObjectCondition (this);
		}
	}
}
