/*
 * Keeps one weapon tree key and three slot-indexed skill ids on a LevelUpObject. Unity serializes
 * them as private fields. Every read method hands back a field unchanged. Every write method first
 * sets a field and then calls one inherited save routine, so the save sees the new value. The
 * write methods differ only in which routine they call: SaveToCurrent, SaveToLocal,
 * SaveToLocalCache, SaveToSource, SaveToStorage, SaveToNew, SaveToPersistedValue,
 * base.SaveToPersisted, or SaveToCache through PersistentRecord. Picking a writer therefore means
 * picking a save path. None of these methods checks for null or empty strings.
 */
using System;
using Defense.Core.Assets;
using Telravo.LevelUp;
using Telravo.Soomla;
using UnityEngine;

namespace Defense.LevelUp
{
	/// <summary>
	/// Reading a slot and writing a slot handle unknown values differently. Every slot reader
	/// throws when the slot matches none of Base, Middle or Ultra. Every slot writer skips the
	/// assignment in that case but still runs its save.
	/// </summary>
	public class WeaponTreeSkillUpgrade : LevelUpObject
	{
		/// <summary>
		/// A static readonly field, so the byte table is decrypted once, when the type is
		/// initialized. The resulting string is shared by all instances, and the constructor passes
		/// it to the base class as the key.
		/// </summary>
		public static readonly string LevelUpKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
		{
			16,
			109,
			239,
			163,
			153,
			210,
			88,
			222,
			29,
			119,
			214,
			112,
			249,
			206,
			81,
			100,
			199,
			223,
			105,
			115,
			127,
			67,
			216,
			128,
			68,
			224,
			125,
			237,
			10,
			183,
			31,
			65,
			219,
			67,
			175,
			206,
			183,
			26,
			7,
			141,
			64,
			113,
			157,
			176,
			47,
			74,
			100,
			4,
			47,
			247,
			251,
			12,
			220,
			15,
			53,
			145,
			65,
			229,
			198,
			113,
			25,
			243,
			146,
			235,
			158,
			149,
			133,
			235,
			205,
			109,
			151,
			129,
			219,
			184,
			189,
			100,
			48,
			115,
			90,
			211,
			246,
			214,
			50,
			208,
			38,
			187,
			76,
			230,
			11,
			134,
			116,
			70,
			186,
			207,
			129,
			116,
			162,
			8,
			223,
			127,
			102,
			129,
			221,
			34,
			238,
			187,
			25,
			94,
			172,
			226,
			96,
			76,
			44,
			194,
			42,
			43,
			46,
			43,
			37,
			21,
			174,
			227,
			132,
			248,
			19,
			170,
			151,
			108
		}, true);

		/// <summary>
		/// Passes storageManager and heroesAsset straight to LevelUpObject, with null as the third
		/// argument and the shared LevelUpKey as the key. So every instance is created with the
		/// same key, whichever hero asset it gets.
		/// </summary>
		public WeaponTreeSkillUpgrade(StorageManager storageManager, HeroesAsset heroesAsset)
			: base(storageManager, heroesAsset, null, LevelUpKey)
		{
		}

		/// <summary>
		/// Private but marked SerializeField, so Unity stores and restores it. Dozens of
		/// parameterless readers below return it as is, and the writers replace it just before
		/// saving.
		/// </summary>
		[SerializeField]
		private string weaponTreeKey;

		/// <summary>
		/// Backs SkillSlot.Base in every slot switch in this class.
		/// </summary>
		[SerializeField]
		private string baseSkillId;

		/// <summary>
		/// Backs SkillSlot.Middle in every slot switch in this class.
		/// </summary>
		[SerializeField]
		private string middleSkillId;

		/// <summary>
		/// Backs SkillSlot.Ultra in every slot switch in this class.
		/// </summary>
		[SerializeField]
		private string ultraSkillId;

		/// <summary>
		/// An enum variable can hold an integer outside its named members, such as (SkillSlot)7.
		/// Such a value matches no case and falls through to the throw. A field that was never set
		/// comes back as null, not as an error.
		/// </summary>
		public string GetSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			// Reached only for a slot outside the three cases. The exception has no message, so
			// the failing slot value is not reported.
			throw new Exception();
		}

		public string GetWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Example: SetSkillId(SkillSlot.Middle, "x") sets middleSkillId to "x", leaves the other
		/// two ids as they were, then calls SaveToCurrent. With an unmatched slot, nothing changes
		/// but SaveToCurrent still runs.
		/// </summary>
		public void SetSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			// Comes after the switch, so whatever SaveToCurrent writes already holds the new id.
			SaveToCurrent();
		}

		/// <summary>
		/// Same assignment as SetSkillId. The only difference is that the save goes through
		/// SaveToLocal.
		/// </summary>
		public void AssignSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToLocal();
		}

		/// <summary>
		/// Sets the key, then saves through SaveToLocalCache. StoreWeaponTreeKey and
		/// PersistWeaponTreeKeyAndRefresh do exactly the same.
		/// </summary>
		public void SetWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			SaveToLocalCache();
		}

		/// <summary>
		/// Sets the key, then saves through SaveToSource. The same pair of steps appears in
		/// AssignWeaponTreeKeyAndRefresh, StoreWeaponTreeKeyAndRefresh, SetWeaponTreeKeyAndSave and
		/// WriteWeaponTreeKeyAndSave.
		/// </summary>
		public void AssignWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			SaveToSource();
		}

		/// <summary>
		/// Returns weaponTreeKey with no side effect. The many other parameterless string readers
		/// in this class have identical bodies.
		/// </summary>
		public string ReadWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Same lookup and the same throw for an unmatched slot as GetSkillId.
		/// </summary>
		public string FindSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToLocal, exactly like AssignSkillId and
		/// ChangeSkillIdAndRefresh.
		/// </summary>
		public void UpdateSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToLocal();
		}

		public string FetchWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		public string LookupSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string ResolveSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		/// <summary>
		/// Returns weaponTreeKey. It reads no storage and changes no state.
		/// </summary>
		public string ReadStoredValue()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Sets the key, then saves through SaveToStorage, as do SetWeaponTreeKeyAndRefresh and
		/// WriteWeaponTreeKeyAndRefresh.
		/// </summary>
		public void UpdateWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			SaveToStorage();
		}

		/// <summary>
		/// Sets the slot, then saves through the inherited SaveToPersisted.
		/// </summary>
		public void ChangeSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			// The base prefix is required here. This class declares its own parameterless
			// SaveToPersisted, and an unqualified call would bind to that one instead. That call
			// would return weaponTreeKey and save nothing.
			base.SaveToPersisted();
		}

		public void ReplaceSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToLocalCache();
		}

		public string LoadWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		public string GetCachedValue()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToNew, as do ApplySkillId and
		/// UpdateSkillIdAndRefresh.
		/// </summary>
		public void StoreSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToNew();
		}

		/// <summary>
		/// Only returns weaponTreeKey. Because it has the same name and parameter list as the
		/// inherited save routine, it hides that routine inside this class. Writers reach the
		/// inherited one only by writing base.SaveToPersisted.
		/// </summary>
		public string SaveToPersisted()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Sets the key, then calls SaveToCache through a PersistentRecord-typed reference, so the
		/// call binds to the member that type exposes for this object. Seven other writers here end
		/// with the same cast call.
		/// </summary>
		public void ChangeWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// Returns weaponTreeKey and changes no state.
		/// </summary>
		public string GetIsNew()
		{
			return weaponTreeKey;
		}

		public string LookupWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Same steps as ChangeWeaponTreeKey: set the key, then SaveToCache through
		/// PersistentRecord.
		/// </summary>
		public void ReplaceWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			((PersistentRecord)this).SaveToCache();
		}

		public void StoreWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			SaveToLocalCache();
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToCurrent, exactly like SetSkillId.
		/// </summary>
		public void WriteSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToCurrent();
		}

		public void ApplySkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToNew();
		}

		/// <summary>
		/// Returns weaponTreeKey and sets up nothing. Calling it any number of times has no effect
		/// on the object.
		/// </summary>
		public string OnInitialize()
		{
			return weaponTreeKey;
		}

		public string CurrentWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Sets the key, then saves through SaveToNew, as does UpdateWeaponTreeKeyAndSave.
		/// </summary>
		public void AssignWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			SaveToNew();
		}

		public string ResolveWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		public string SelectWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// The base prefix selects the inherited save, not this class's string-returning
		/// SaveToPersisted, as in ChangeSkillId.
		/// </summary>
		public void WriteWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			base.SaveToPersisted();
		}

		public string ReadSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToPersistedValue, as do SetSkillIdAndRefresh and
		/// CommitSkillIdAndRefresh.
		/// </summary>
		public void CommitSkillId(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToPersistedValue();
		}

		public void PersistSkillId(SkillSlot slot, string skillId)
		{
			// Copying slot into a local changes nothing. Behaviour matches the other slot writers,
			// and the save is SaveToCache through PersistentRecord.
			SkillSlot selectedSlot = slot;
			switch (selectedSlot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// Sets the key, then saves through SaveToLocal.
		/// </summary>
		public void ApplyWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			SaveToLocal();
		}

		public string FetchSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string QuerySkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string PickWeaponTreeKey()
		{
			return weaponTreeKey;
		}

		public string PickSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		/// <summary>
		/// Set the key, then SaveToCache through PersistentRecord, the same as ChangeWeaponTreeKey.
		/// </summary>
		public void CommitWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// Apart from the assignment, the only step is the SaveToPersistedValue call below,
		/// matching CommitSkillId.
		/// </summary>
		public void SetSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToPersistedValue();
		}

		public void AssignSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			// Again base.SaveToPersisted, so the inherited save runs and not the key-returning
			// method of the same name.
			base.SaveToPersisted();
		}

		public void UpdateSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToNew();
		}

		public string SelectSkillId(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		/// <summary>
		/// Sets the key, then saves through SaveToCurrent, like ChangeWeaponTreeKeyAndRefresh and
		/// ReplaceWeaponTreeKeyAndRefresh.
		/// </summary>
		public void PersistWeaponTreeKey(string key)
		{
			weaponTreeKey = key;
			SaveToCurrent();
		}

		public string GetSkillIdForTier(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public void SetWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToStorage();
		}

		public void AssignWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToSource();
		}

		public void ChangeSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToLocal();
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToStorage. This is the only slot writer that uses
		/// that routine.
		/// </summary>
		public void ReplaceSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToStorage();
		}

		public string GetSkillIdForRank(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		/// <summary>
		/// Returns weaponTreeKey. It updates no field and calls no save routine.
		/// </summary>
		public string MarkIncomplete()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Sets the key, then saves through base.SaveToPersisted, as do WriteWeaponTreeKey and
		/// PersistWeaponTreeKeyAndSave.
		/// </summary>
		public void ApplyWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			base.SaveToPersisted();
		}

		public string GetValueText()
		{
			return weaponTreeKey;
		}

		public string GetSkillIdForLevel(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetSkillIdForStage(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetSkillIdForSlot(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public void StoreWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToSource();
		}

		public void WriteWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToStorage();
		}

		/// <summary>
		/// The local copy of slot has no effect. The assignment is followed by SaveToCache through
		/// PersistentRecord, as in PersistSkillId.
		/// </summary>
		public void StoreSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			SkillSlot selectedSlot = slot;
			switch (selectedSlot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// Sets the key, then saves through SaveToPersistedValue, as do
		/// ApplyWeaponTreeKeyAndRefresh and CommitWeaponTreeKeyAndRefresh.
		/// </summary>
		public void UpdateWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToPersistedValue();
		}

		public void ChangeWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToCurrent();
		}

		public string GetSkillIdForGrade(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetSkillIdForClass(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public void ReplaceWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToCurrent();
		}

		/// <summary>
		/// Returns weaponTreeKey and nothing more.
		/// </summary>
		public string GetGateHandle()
		{
			return weaponTreeKey;
		}

		public string GetSkillIdForBranch(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetWeaponTreeKeyCached()
		{
			return weaponTreeKey;
		}

		public void ChangeWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// Returns weaponTreeKey. No field changes, and no other method is called.
		/// </summary>
		public string MarkIncompleteAndNotify()
		{
			return weaponTreeKey;
		}

		public string GetSkillIdForRoute(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetWeaponTreeKeyAsText()
		{
			return weaponTreeKey;
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToCurrent, like SetSkillId and WriteSkillId.
		/// </summary>
		public void AssignSkillIdAndSave(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToCurrent();
		}

		public string GetSkillIdForStep(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public void ApplyWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToPersistedValue();
		}

		public string GetWeaponTreeKeyIdentifier()
		{
			return weaponTreeKey;
		}

		public string GetSkillIdForPath(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetSkillIdForChoice(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetSkillIdForOption(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public void CommitWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToPersistedValue();
		}

		public void PersistWeaponTreeKeyAndRefresh(string key)
		{
			weaponTreeKey = key;
			SaveToLocalCache();
		}

		public string GetWeaponTreeKeyName()
		{
			return weaponTreeKey;
		}

		public string GetSkillIdForVariant(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public void SetWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			SaveToSource();
		}

		/// <summary>
		/// Returns weaponTreeKey immediately. Nothing is queued or deferred.
		/// </summary>
		public string QueueDeferredEvent()
		{
			return weaponTreeKey;
		}

		public void PersistWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			base.SaveToPersisted();
		}

		public string GetSkillIdForKind(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetWeaponTreeKeyLabel()
		{
			return weaponTreeKey;
		}

		public string GetSkillIdForTarget(SkillSlot slot)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				return baseSkillId;
			case SkillSlot.Middle:
				return middleSkillId;
			case SkillSlot.Ultra:
				return ultraSkillId;
			}
			throw new Exception();
		}

		public string GetWeaponTreeKeyCode()
		{
			return weaponTreeKey;
		}

		public void UpdateWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			SaveToNew();
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToSource. ApplySkillIdAndRefresh,
		/// PersistSkillIdAndRefresh and SetSkillIdAndSave do exactly the same.
		/// </summary>
		public void WriteSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToSource();
		}

		public string GetWeaponTreeKeyHandle()
		{
			return weaponTreeKey;
		}

		public void ReplaceWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			((PersistentRecord)this).SaveToCache();
		}

		public void ApplySkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToSource();
		}

		public void StoreWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			((PersistentRecord)this).SaveToCache();
		}

		public void WriteWeaponTreeKeyAndSave(string key)
		{
			weaponTreeKey = key;
			SaveToSource();
		}

		/// <summary>
		/// Sets the slot, then saves through SaveToPersistedValue. An unmatched slot leaves every
		/// id as it was but still triggers the save.
		/// </summary>
		public void CommitSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToPersistedValue();
		}

		public void PersistSkillIdAndRefresh(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToSource();
		}

		public void SetSkillIdAndSave(SkillSlot slot, string skillId)
		{
			switch (slot)
			{
			case SkillSlot.Base:
				baseSkillId = skillId;
				break;
			case SkillSlot.Middle:
				middleSkillId = skillId;
				break;
			case SkillSlot.Ultra:
				ultraSkillId = skillId;
				break;
			}
			SaveToSource();
		}

		/// <summary>
		/// Returns weaponTreeKey as stored, which may be null if it was never assigned or
		/// deserialized.
		/// </summary>
		public string GetWeaponTreeKeyToken()
		{
			return weaponTreeKey;
		}
	}
}
