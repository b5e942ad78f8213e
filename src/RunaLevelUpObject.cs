/*
 * Defines the Runa level-up object. It passes a storage manager, a RunaAsset, null and a fixed
 * decrypted key to the LevelUpObject base, then gives itself an ObjectCondition as its gate.
 */
using UnityEngine;
using Telravo.Serialized;
using Telravo.Soomla;
using Defense.Core;
using Defense.Core.Assets;

using Telravo.LevelUp;


namespace Defense.LevelUp
{
  public class RunaLevelUpObject : global::Telravo.LevelUp.LevelUpObject
  {
    /// <summary>
    /// Decrypted once at type initialization; every instance uses it as its key.
    /// </summary>
    public static readonly string ObjectId = LiteralDecryptor.Decrypt.DecryptLiteral ( new byte [] { 69, 245, 24,13, 30, 246, 201, 170, 87, 250, 16, 231, 90, 176, 75, 158, 116, 167, 180, 221, 52, 142, 186, 161, 200, 213, 176, 43, 103, 164, 144, 99, 205, 156, 199, 202, 66, 166, 192, 201, 71, 179, 57, 85, 221, 25, 186, 53, 127, 132, 45, 145, 171, 78, 139, 20, 154, 47, 74, 164, 133, 244, 182, 52, 69, 156, 154, 111, 253, 35, 2, 46, 110, 79, 117, 23, 160, 143, 88, 189, 121, 43, 98, 5, 17, 159, 135, 150, 2, 22, 126, 45, 149, 199, 241, 249, 17, 85, 95, 144, 37, 172, 144, 28, 249, 75, 159, 115, 73, 193, 194, 205, 214, 159, 218, 21, 195, 117, 212, 101, 94, 179, 135, 209, 6, 103, 104, 123 }, true );

    public RunaLevelUpObject ( StorageManager storageManager, RunaAsset asset )
    : base ( storageManager, asset, null, ObjectId )
    {
      // Assigned in the body, so the gate is set only after the base constructor has returned. The
      // condition receives this instance.
      gate = new ObjectCondition ( this );
    }
    
  }
}
