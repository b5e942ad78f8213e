/*
 * Defines the skill-tree level-up object. The base receives the storage manager, a
 * SkillTreesAsset, null and a fixed decrypted key, and the constructor then installs an
 * ObjectCondition over this instance as its gate.
 */
using UnityEngine;
using Telravo.Serialized;
using Telravo.Soomla;
using Defense.Core;
using Defense.Core.Assets;

using Telravo.LevelUp;


namespace Defense.LevelUp
{
  /// <summary>
  /// 스킬트리 데이터이다.
  /// </summary>
  public class SkillTreesLevelUpObject : global::Telravo.LevelUp.LevelUpObject
  {
    /// <summary>
    /// Decrypted once at type initialization and passed to the base as the key shared by every
    /// instance.
    /// </summary>
    public static readonly string ObjectId = LiteralDecryptor.Decrypt.DecryptLiteral ( new byte [] { 25, 72, 151, 95, 19, 172, 233, 189, 63, 227, 188, 217, 129, 25, 25, 228, 215, 228, 203, 176, 106, 161, 148, 207, 103, 34, 95, 90, 167, 225, 240, 12, 231, 254, 74, 68, 173, 51, 181, 90, 247, 161, 101, 176, 15, 15, 24, 130, 106, 113, 69, 162, 185, 133, 173, 23, 169, 180, 37, 98, 146, 204, 191, 161, 83, 247, 60, 120, 112, 173, 172, 114, 109, 247, 46, 211, 228, 172, 248, 114, 81, 71, 89, 109, 51, 218, 254, 9, 26, 56, 97, 137, 123, 212, 84, 207, 60, 161, 189, 112, 225, 199, 166, 36, 120, 144, 203, 198, 154, 227, 101, 161, 223, 24, 19, 105, 170, 92, 121, 51, 207, 175, 183, 133, 79, 119, 242, 180 }, true );

    /// <summary>
    /// Takes a SkillTreesAsset where RunaLevelUpObject takes a RunaAsset; the third base argument
    /// is null in both.
    /// </summary>
    public SkillTreesLevelUpObject ( 
    StorageManager storageManager, 
    SkillTreesAsset asset )
    : base ( storageManager, asset, null, ObjectId )
    {
      // Runs after the base constructor, so the gate is not yet this ObjectCondition while the
      // base is being built.
      gate = new ObjectCondition ( this );
    }

  }
}
