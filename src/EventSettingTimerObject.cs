/*
 * Defines a level-up timer object with a fixed decrypted key. It is built from a storage manager
 * and an event settings asset, and hands both to the LevelUpTimerObject base with a zero time
 * span.
 */
using UnityEngine;
using System;
using Telravo.Serialized;
using Telravo.Soomla;
using Defense.Core;
using Defense.Core.Assets;

using Telravo.LevelUp;

namespace Defense.LevelUp
{
  /// <summary>
  /// 쿨다운 관계로도 [Lock, Unlock] 이 되는
  /// 현재 사용 가능한지 알려주는 클래스. 
  /// </summary>
  public class EventSettingTimerObject : global::Telravo.LevelUp.LevelUpTimerObject
  {
    /// <summary>
    /// The key is produced once, when the type is initialized, by decrypting the byte literal. The
    /// constructor hands it to the base as the object's key, so every instance shares the same key.
    /// </summary>
    public static readonly string ObjectId = LiteralDecryptor.Decrypt.DecryptLiteral ( new byte [] { 2, 14, 227, 204, 140, 7, 37, 82, 253, 161, 192, 85, 242, 239, 109, 31, 214, 20, 119, 136, 60, 197, 127, 27, 212, 245, 57, 42, 241, 215, 235, 122, 32, 88, 34, 59, 120, 65, 82, 119, 211, 75, 74, 67, 107, 179, 111, 172, 17, 41, 205, 61, 122, 212, 112, 164, 86, 212, 32, 189, 168, 184, 125, 19, 157, 193, 163, 124, 238, 63, 217, 154, 219, 38, 255, 235, 219, 13, 111, 207, 157, 61, 172, 70, 219, 221, 238, 70, 74, 152, 83, 24, 107, 162, 238, 215, 170, 223, 30, 51, 236, 249, 193, 158, 112, 186, 98, 41, 52, 41, 226, 35, 246, 53, 231, 149, 150, 32, 57, 138, 167, 9, 152, 144, 80, 245, 130, 1 }, true );


    /// <summary>
    /// Passes TimeSpan.Zero in the slot where ItemAdsTimerObject passes the asset's itemAdsTimer
    /// duration, and null and an empty string for the last two arguments; the body adds nothing.
    /// </summary>
    public EventSettingTimerObject ( 
    StorageManager storageManager,
    EventSettingAsset asset
    )
    : base ( storageManager,
            asset,
            TimeSpan.Zero, /* 시작할 때 쿨타임 적용. */
            ObjectId, /* key */
            null,
            string.Empty
            )
    {
    }
    
  }
}
