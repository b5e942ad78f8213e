/*
 * Defines a level-up object for a world asset: it hands its storage manager, asset and condition
 * to the LevelUpObject base class, together with a fixed string produced when the type is loaded.
 * It also exposes a list of star level-ups through many accessors. Each accessor returns the same
 * field, so all of them hand back one shared list instance rather than separate copies.
 */
using System;
using System.Collections.Generic;

namespace Defense.LevelUp
{
public class WorldLevelUp : Telravo.LevelUp.LevelUpObject {
    /// <summary>
    /// Computed once when the type is initialized and shared by every instance; the constructor
    /// passes it to the base class as the final argument.
    /// </summary>
    public readonly static string DecryptedLiteral = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 125, 104, 89, 193, 243, 115, 195, 0, 83, 20, 124, 84, 141, 31, 111, 206, 6, 178, 231, 100, 116, 124, 52, 222, 232, 246, 113, 198, 174, 195, 58, 158, 83, 68, 51, 44, 171, 112, 134, 195, 116, 247, 236, 4, 76, 55, 27, 208, 240, 158, 21, 126, 210, 168, 135, 164, 207, 44, 225, 170, 206, 165, 207, 124, 70, 123, 247, 202, 240, 111, 95, 53, 55, 85, 135, 236, 208, 199, 168, 84, 146, 15, 10, 119, 198, 80, 87, 85, 58, 149, 159, 85, 41, 253, 157, 6, 199, 111, 109, 62, 161, 54, 88, 193, 241, 51, 55, 63, 52, 161, 76, 3, 205, 92, 136, 127, 16, 156, 116, 55, 232, 188, 24, 245, 214, 241, 243, 51}, true);
    /// <summary>
    /// Serializers that honor this attribute skip the field, so the list is not saved or restored
    /// with the object's serialized state.
    /// </summary>
    [NonSerialized]
    private List<StarLevelUp> starLevelUps;
    /// <summary>
    /// Returns the field's reference itself, so a caller that adds or removes entries changes the
    /// list every other accessor returns; it yields null while the field is unassigned.
    /// </summary>
    public List<StarLevelUp> QueueDeferredEventCopy() {
        return starLevelUps;
    }
    public List<StarLevelUp> OnDatabaseLost() {
        return starLevelUps;
    }
    public List<StarLevelUp> OnDispose() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList4() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList11() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList12() {
        return starLevelUps;
    }
    public List<StarLevelUp> SaveToCache() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetValueText() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList26() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetNewState() {
        return starLevelUps;
    }
    /// <summary>
    /// Like each accessor here, this applies no copying or filtering before returning the list.
    /// </summary>
    public List<StarLevelUp> QueueDeferredEvent() {
        return starLevelUps;
    }
    public List<StarLevelUp> ClearSnapshot() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList20() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList21() {
        return starLevelUps;
    }
    public List<StarLevelUp> SaveToPersistedValue() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList2() {
        return starLevelUps;
    }
    public List<StarLevelUp> MarkIncompleteAndNotify() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetLocalJson() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList3() {
        return starLevelUps;
    }
    public List<StarLevelUp> ReapplyNewAndRefresh() {
        return starLevelUps;
    }
    public List<StarLevelUp> MarkNotNew() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList16() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetGateValue() {
        return starLevelUps;
    }
    public List<StarLevelUp> ReapplyNew() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList13() {
        return starLevelUps;
    }
    public List<StarLevelUp> GetItemList7() {
        return starLevelUps;
    }
    /// <summary>
    /// Adds no logic of its own; the storage manager, world asset and condition go straight to the
    /// base constructor along with DecryptedLiteral.
    /// </summary>
    public WorldLevelUp(Telravo.Soomla.StorageManager storageManager, Defense.Core.Assets.WorldAsset worldAsset, Telravo.LevelUp.ObjectGroupCondition condition) : base(storageManager, worldAsset, condition, DecryptedLiteral) {}
}
}
