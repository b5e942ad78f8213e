/*
 * Defines the item-ads level-up timer object. It converts the event settings asset's itemAdsTimer
 * value to a TimeSpan and hands that, with a fixed decrypted key, to the LevelUpTimerObject base.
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
  /// 쿨다운 관계로도 [Lock, Unlock] 이 되는
  /// 현재 사용 가능한지 알려주는 클래스. 
  /// </summary>
  public class ItemAdsTimerObject : global::Telravo.LevelUp.LevelUpTimerObject
  {
    /// <summary>
    /// Decrypted once at type initialization and passed to the base as the key, so all instances
    /// share it.
    /// </summary>
    public static readonly string ObjectId = LiteralDecryptor.Decrypt.DecryptLiteral ( new byte [] { 164, 22, 0, 186, 201, 38, 175, 254, 105, 105, 29, 237, 118, 2, 9, 210, 154, 36, 95, 77, 184, 198, 117, 75, 9, 132, 7, 104, 230, 139, 116, 121, 66, 254, 14, 237, 244, 71, 34, 105, 244, 93, 247, 71, 216, 134, 158, 10, 187, 107, 98, 185, 149, 10, 102, 2, 13, 24, 3, 141, 41, 204, 10, 132, 158, 121, 139, 243, 218, 107, 222, 207, 107, 53, 69, 204, 85, 229, 10, 88, 39, 204, 170, 188, 17, 111, 171, 29, 63, 200, 88, 237, 61, 115, 206, 207, 53, 103, 221, 178, 190, 175, 139, 88, 165, 87, 58, 45, 105, 98, 123, 96, 247, 45, 112, 68, 29, 238, 164, 13, 7, 145, 72, 60, 100, 217, 41, 36 }, true );


    /// <summary>
    /// asset.itemAdsTimer is read while the base arguments are built, so a null asset throws
    /// NullReferenceException before any base constructor code runs.
    /// </summary>
    public ItemAdsTimerObject ( 
    StorageManager storageManager,
    EventSettingAsset asset
    )
    : base ( storageManager,
            asset,
            asset.itemAdsTimer.ToTimeSpan(), /* 시작할 때 쿨타임 적용. */
            ObjectId, /* key */
            null,
            string.Empty
            )
    {   
    }
    
  }
}
