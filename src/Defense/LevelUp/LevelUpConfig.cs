/*
 * Keeps the player's progression and unlock state as serialized fields of a persistent record
 * built on LevelUpObject. That state covers missions, first chest, current level and hero, event
 * and ad placements, amulet and item slots, skill-tree slots and two float coefficients. Each
 * mutator changes one or more fields and then calls one of several save routines, either
 * unqualified such as SaveToNew and SaveToPersisted or an explicit base variant. Some mutators
 * then raise a static NoArgEvent so listeners can refresh. Readers return fields directly, and
 * many pairs of readers expose the same field. Slot checks can be overridden by a global trigger
 * read through the AssetDataBaseManager singleton.
 */
using Defense.Core.Assets;
using Telravo;
using Telravo.LevelUp;
using Telravo.Serialized;
using Telravo.Soomla;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelUp
{
	public class LevelUpConfig : LevelUpObject
	{
		/// <summary>
		/// These events are static, so a subscriber is notified by every LevelUpConfig instance.
		/// Every Invoke in this class comes after the matching field has been saved.
		/// </summary>
		public static NoArgEvent MissionChanged = new NoArgEvent();

		public static NoArgEvent ChestChanged = new NoArgEvent();

		public static NoArgEvent HeroChanged = new NoArgEvent();

		public static NoArgEvent EventChanged = new NoArgEvent();

		public static NoArgEvent RewardDiamondChanged = new NoArgEvent();

		public static NoArgEvent MapInterstitialChanged = new NoArgEvent();

		/// <summary>
		/// Decrypted once, when the type is first initialized, and passed to the base constructor
		/// of every instance.
		/// </summary>
		public static readonly string ProtectedKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 164, 13, 51, 122, 147, 100, 228, 129, 173, 20, 137, 210, 160, 236, 200, 155, 80, 143, 164, 215, 73, 150, 129, 235, 3, 30, 101, 109, 12, 132, 195, 178, 195, 209, 230, 191, 247, 250, 201, 241, 98, 101, 200, 22, 48, 191, 23, 5, 68, 60, 154, 195, 9, 254, 219, 144, 111, 49, 123, 119, 198, 15, 162, 62, 160, 160, 77, 138, 230, 108, 225, 211, 125, 60, 168, 191, 74, 116, 143, 205, 28, 83, 143, 31, 80, 193, 44, 103, 51, 75, 118, 122, 223, 41, 111, 68, 164, 183, 127, 205, 30, 136, 10, 45, 215, 64, 72, 158, 124, 246, 227, 250, 218, 196, 247, 11, 107, 24, 173, 252, 152, 44, 137, 194, 211, 230, 59, 64 }, true);

		/// <summary>
		/// Unity's serializer writes private fields that carry SerializeField, so each of these
		/// flags is part of the stored record.
		/// </summary>
		[SerializeField]
		private bool missionUnlockFirst;

		[SerializeField]
		private bool missionUnlockSecond;

		[SerializeField]
		private bool missionUnlockThird;

		[SerializeField]
		private bool nofirst;

		[SerializeField]
		private bool firstChest;

		[SerializeField]
		private string currentLevelId;

		[SerializeField]
		private string currentHeroKey;

		/// <summary>
		/// This field is public, so callers can change it directly without any of the save calls
		/// the mutators here make. The same holds for diamonds and soul.
		/// </summary>
		[SerializeField]
		public int stars;

		[SerializeField]
		private bool item2Slot;

		[SerializeField]
		private bool unlockEvent;

		[SerializeField]
		private bool unlockRewardDiamond;

		[SerializeField]
		private bool unlockInterstitial;

		[SerializeField]
		private bool unlockMapInterstitial;

		[SerializeField]
		private bool unlockMapBanner;

		[SerializeField]
		private bool disableInterlisteners;

		[SerializeField]
		private bool unlockSecondHero;

		[SerializeField]
		private bool middleSkillTreeSlot;

		[SerializeField]
		private bool ultraSkillTreeSlot;

		[SerializeField]
		public int diamonds;

		[SerializeField]
		public int soul;

		[SerializeField]
		private bool amuletunlockslots1;

		[SerializeField]
		private bool amuletunlockslots2;

		[SerializeField]
		private bool amuletunlockslots3;

		[SerializeField]
		private bool amuletunlockslots4;

		/// <summary>
		/// Stays null until one of the SetAmuletKey variants creates it. The readers treat a null
		/// list like an empty one.
		/// </summary>
		[SerializeField]
		private List<string> amuletsKeys;

		[SerializeField]
		private bool unlockItemAds;

		[SerializeField]
		private bool unlockDropDiamonds;

		[SerializeField]
		private string item1key;

		[SerializeField]
		private string item2key;

		/// <summary>
		/// OnPreSave replaces a stored 0 with 1 before saving.
		/// </summary>
		[SerializeField]
		private float radeEnergyKoef;

		[SerializeField]
		private bool enablecardshop;

		/// <summary>
		/// OnPreSave replaces a stored 0 with 0.1. The boost methods keep the value within 0.1 to
		/// 0.5.
		/// </summary>
		[SerializeField]
		private float radespeedupkoef;
		/// <summary>
		/// Returns true only when the map interstitial is unlocked and interlisteners are not
		/// disabled. IsMapInterstitialActive, IsMapInterstitialOpen, IsMapInterstitialOn and
		/// IsMapInterstitialReady2 compute the same expression.
		/// </summary>
		public bool GetStoredText()
		{
			return unlockMapInterstitial && !disableInterlisteners;
		}

		public void ShowMapBanner()
		{
			unlockMapBanner = true;
			SaveToPersisted();
		}

		public bool GetDropDiamondsUnlocked()
		{
			return unlockDropDiamonds;
		}

		/// <summary>
		/// The index is zero-based here: 0 sets the first flag and 3 sets the fourth. Any other
		/// value changes nothing but still triggers the save. SetAmuletSlotFour and SetAmuletSlotOn
		/// use 1 to 4 instead.
		/// </summary>
		public void SetAmuletSlotState(int slot)
		{
			switch (slot)
			{
			case 0:
				amuletunlockslots1 = true;
				break;
			case 1:
				amuletunlockslots2 = true;
				break;
			case 2:
				amuletunlockslots3 = true;
				break;
			case 3:
				amuletunlockslots4 = true;
				break;
			}
			base.SaveToSource();
		}

		/// <summary>
		/// Saves only when the id actually changes, so passing the current id writes nothing.
		/// </summary>
		public void SetCurrentLevelId(string levelId)
		{
			if (currentLevelId != levelId)
			{
				currentLevelId = levelId;
				SaveToNew();
			}
		}

		public bool GetMissionUnlockFirst()
		{
			return missionUnlockFirst;
		}

		public void ActivateMapInterstitial()
		{
			unlockMapInterstitial = true;
			SaveToNew();
			MapInterstitialChanged.Invoke();
		}

		public bool MissionFirstUnlocked
		{
			get
			{
				return missionUnlockFirst;
			}
		}

		/// <summary>
		/// The value argument is not read, so nofirst always becomes true.
		/// </summary>
		public void SetNoFirst(bool value)
		{
			nofirst = true;
			base.SaveToStorage();
		}

		public bool IsMapInterstitialActive()
		{
			bool flag = false;
			return unlockMapInterstitial && disableInterlisteners == flag;
		}

		public bool IsSecondHeroUnlocked()
		{
			return unlockSecondHero;
		}

		public float GetSpeedUpCoefficient()
		{
			return radespeedupkoef;
		}

		/// <summary>
		/// The index is one-based: 1, 2 and 3 set the first, second and third flags. Any other
		/// index only saves. UnlockMissionByIndex uses 0 to 2.
		/// </summary>
		public void UnlockMission(int index)
		{
			if (index == 1)
			{
				missionUnlockFirst = true;
			}
			else if (index == 2)
			{
				missionUnlockSecond = true;
			}
			else if (index == 3)
			{
				missionUnlockThird = true;
			}
			SaveToNew();
		}

		public bool HasSecondHero()
		{
			return unlockSecondHero;
		}

		public void ReapplyNewAndRefresh()
		{
			unlockEvent = true;
			base.SaveToLocal();
		}

		public bool GetCurrentValue()
		{
			return unlockEvent;
		}

		public void EnableItemAds()
		{
			unlockItemAds = true;
			SaveToNew();
		}

		/// <summary>
		/// When the level-0 trigger is set, the method returns true whatever item2Slot holds.
		/// </summary>
		public bool CanUseItemSlot2()
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return true;
			}
			return item2Slot;
		}

		/// <summary>
		/// The base hook runs first. For example, with both coefficients stored as 0, they become 1
		/// and 0.1, flag turns true and SaveToNew stores the repaired values. If neither is 0,
		/// nothing extra is saved.
		/// </summary>
		protected override void OnPreSave()
		{
			base.OnPreSave();
			bool flag = false;
			if (radeEnergyKoef == 0f)
			{
				radeEnergyKoef = 1f;
				flag = true;
			}
			if (radespeedupkoef == 0f)
			{
				radespeedupkoef = 0.1f;
				flag = true;
			}
			if (flag)
			{
				SaveToNew();
			}
		}

		public bool IsMapBannerUnlocked()
		{
			return unlockMapBanner;
		}

		/// <summary>
		/// This method has the same name as a base save routine and hides it. Calls written
		/// base.SaveToSource inside the class reach the base routine, while unqualified calls from
		/// outside reach this one, which also unlocks the reward diamond and raises
		/// RewardDiamondChanged.
		/// </summary>
		public void SaveToSource()
		{
			unlockRewardDiamond = true;
			base.SaveToPersistedValue();
			RewardDiamondChanged.Invoke();
		}

		/// <summary>
		/// Adds delta, and any result below 1352 is replaced by 536. For example, 1000 plus 100
		/// gives 1100, which is stored as 536. The method logs the value and saves through the base
		/// SaveToLocal, not the same-named member of this class.
		/// </summary>
		internal void AddRadeEnergy(float delta)
		{
			radeEnergyKoef += delta;
			if (radeEnergyKoef < 1352f)
			{
				radeEnergyKoef = 536f;
			}
			Debug.Log((object)("hero_id" + radeEnergyKoef));
			base.SaveToLocal();
		}

		public void HideMapBanner()
		{
			unlockMapBanner = false;
			base.SaveToLocalCache();
		}

		public bool IsFirstMissionFlagged()
		{
			return missionUnlockFirst;
		}

		public void DisableInterlisteners()
		{
			disableInterlisteners = true;
			SaveToNew();
		}

		/// <summary>
		/// Each of these four methods forwards to DisableInterlisteners and has no other effect.
		/// </summary>
		public void IEBFDGGIFEG() { DisableInterlisteners(); }
		public void MBNOCFFBJAM() { DisableInterlisteners(); }
		public void AJFBLHLHHEI() { DisableInterlisteners(); }
		public void NDMGEBIPPBM() { DisableInterlisteners(); }

		/// <summary>
		/// The trigger overrides everything. Otherwise Side maps to the middle flag, Special maps
		/// to the ultra flag, and any other slot returns false.
		/// </summary>
		public bool CanUseSkillTree(SkillSlot skillSlot)
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return true;
			}
			if (skillSlot == SkillSlot.Side)
			{
				return middleSkillTreeSlot;
			}
			if (skillSlot == SkillSlot.Special)
			{
				return ultraSkillTreeSlot;
			}
			return false;
		}

		/// <summary>
		/// The assigned value is ignored. Even assigning false sets nofirst to true and saves.
		/// </summary>
		public bool NoFirstFlag
		{
			get
			{
				return nofirst;
			}
			set
			{
				nofirst = true;
				SaveToNew();
			}
		}

		/// <summary>
		/// The index is clamped to 0 through DefaultSlotCount + 1, so a negative index writes
		/// element 0. The list is then padded with empty strings until the index exists. For
		/// example, with an empty list and index 2, three empty strings are added and element 2 is
		/// replaced by key.
		/// </summary>
		public void SetAmuletKey(int index, string key)
		{
			if (amuletsKeys == null)
			{
				amuletsKeys = new List<string>();
			}
			index = Mathf.Clamp(index, 0, GameConfig.DefaultSlotCount + 1);
			if (amuletsKeys.Count < index + 1)
			{
				while (amuletsKeys.Count < index + 1)
				{
					amuletsKeys.Add(string.Empty);
				}
			}
			amuletsKeys[index] = key;
			base.SaveToStorage();
		}

		public bool GetIsNew()
		{
			return disableInterlisteners;
		}

		public bool OnDispose()
		{
			return unlockMapBanner;
		}

		/// <summary>
		/// Hides the base SaveToLocal. Calling it locks the second hero and persists that change.
		/// </summary>
		public void SaveToLocal()
		{
			unlockSecondHero = false;
			SaveToPersisted();
		}

		/// <summary>
		/// Same shape as AddRadeEnergy but with other constants: a sum below 1402 is replaced by
		/// 544. For example, 1000 plus 300 gives 1300, which is stored as 544.
		/// </summary>
		internal void AddComboEnergy(float delta)
		{
			radeEnergyKoef += delta;
			if (radeEnergyKoef < 1402f)
			{
				radeEnergyKoef = 544f;
			}
			Debug.Log((object)(" combo: " + radeEnergyKoef));
			SaveToNew();
		}

		public void ShowMapBannerNow()
		{
			unlockMapBanner = true;
			SaveToNew();
		}

		public void ClearMapBanner()
		{
			unlockMapBanner = false;
			base.SaveToCurrent();
		}

		public string GetCurrentLevelId()
		{
			return currentLevelId;
		}

		/// <summary>
		/// Changes the hero key only when it differs from the current one. The event fires after
		/// the base SaveToPersistedValue. ChangeHeroKeyWithUnlock, ChangeHeroKeyByBase,
		/// SetHeroKeyAndNotify and SetHeroKeyRefresh differ only in which save they call.
		/// </summary>
		public void ChangeHeroKeyWithRefresh(string key)
		{
			if (currentHeroKey != key)
			{
				currentHeroKey = key;
				base.SaveToPersistedValue();
				HeroChanged.Invoke();
			}
		}

		public bool InterlistenersDisabled
		{
			get
			{
				return disableInterlisteners;
			}
		}

		/// <summary>
		/// Hides the base routine of the same name. Unqualified calls from outside also clear
		/// item2Slot before the base save runs.
		/// </summary>
		public void SaveToPersistedValue()
		{
			item2Slot = false;
			base.SaveToPersistedValue();
		}

		public void UnlockEventAndSave()
		{
			unlockEvent = true;
			base.SaveToLocalCache();
		}

		public bool GetNewFlag()
		{
			return unlockEvent;
		}

		public bool GetDropDiamondsFlag()
		{
			return unlockDropDiamonds;
		}

		public void ChangeHeroKeyWithUnlock(string key)
		{
			if (currentHeroKey != key)
			{
				currentHeroKey = key;
				base.SaveToCurrent();
				HeroChanged.Invoke();
			}
		}

		public void UnlockEventRefresh()
		{
			unlockEvent = true;
			SaveToNew();
		}

		public bool GetNoFirstFlag()
		{
			return nofirst;
		}

		/// <summary>
		/// Side sets the middle flag and Super sets the ultra flag. A flag that is already set is
		/// left alone. The save runs in every case, including slots that match neither branch.
		/// </summary>
		public void UnlockSkillTreeSlot(SkillSlot skillSlot)
		{
			if (skillSlot == SkillSlot.Side && !middleSkillTreeSlot)
			{
				middleSkillTreeSlot = true;
			}
			else if (skillSlot == SkillSlot.Super && !ultraSkillTreeSlot)
			{
				ultraSkillTreeSlot = true;
			}
			base.SaveToSource();
		}

		/// <summary>
		/// Adds 0.05 and clamps the result to the range 0.1 to 0.5. For example, 0.45 becomes 0.5,
		/// 0.5 stays at 0.5, and 0 becomes 0.1. BoostSpeedUpCoefficient, BoostSpeedUpSmall and
		/// CloneSnapshot apply the same step but save differently.
		/// </summary>
		internal void ClampSpeedUpCoefficient()
		{
			radespeedupkoef = Mathf.Clamp(radespeedupkoef + 0.05f, 0.1f, 0.5f);
			SaveToNew();
		}

		public bool GetStoredJson()
		{
			return unlockEvent;
		}

		public bool ItemAdsUnlocked
		{
			get
			{
				return unlockItemAds;
			}
		}

		public bool GetMissionSecondFlag()
		{
			return missionUnlockSecond;
		}

		public void HideMapInterstitial()
		{
			unlockMapInterstitial = false;
			base.SaveToCurrent();
			MapInterstitialChanged.Invoke();
		}

		public void UnlockRewardDiamondSilently()
		{
			unlockRewardDiamond = true;
			SaveToPersisted();
			RewardDiamondChanged.Invoke();
		}

		/// <summary>
		/// Returns an empty string rather than null when the list is missing or the index is past
		/// its end. GetAmuletKeyAt is identical.
		/// </summary>
		public string GetAmuletKey(int index)
		{
			if (amuletsKeys == null)
			{
				return string.Empty;
			}
			if (index >= amuletsKeys.Count)
			{
				return string.Empty;
			}
			return amuletsKeys[index];
		}

		public bool GetInterlistenersFlag()
		{
			return disableInterlisteners;
		}

		public void ClearItemSlot2Base()
		{
			item2Slot = false;
			base.SaveToSource();
		}

		public void EnableItemSlot2()
		{
			item2Slot = true;
			SaveToNew();
		}

		public bool MissionThirdUnlocked
		{
			get
			{
				return missionUnlockThird;
			}
		}

		public void SetHeroKeyAndNotify(string key)
		{
			if (currentHeroKey != key)
			{
				currentHeroKey = key;
				SaveToNew();
				HeroChanged.Invoke();
			}
		}

		public bool OnPreLoad()
		{
			return enablecardshop;
		}

		public float SpeedUpCoefficient
		{
			get
			{
				return radespeedupkoef;
			}
		}

		/// <summary>
		/// Hides the base SaveToStorage. From outside, the call returns firstChest and saves
		/// nothing.
		/// </summary>
		public bool SaveToStorage()
		{
			return firstChest;
		}

		public void SetAmuletKeyAndReset(int index, string key)
		{
			if (amuletsKeys == null)
			{
				amuletsKeys = new List<string>();
			}
			index = Mathf.Clamp(index, 0, GameConfig.DefaultSlotCount + 1);
			if (amuletsKeys.Count < index + 1)
			{
				while (amuletsKeys.Count < index + 1)
				{
					amuletsKeys.Add(string.Empty);
				}
			}
			amuletsKeys[index] = key;
			base.SaveToLocalCache();
		}

		/// <summary>
		/// Counting starts at 1, so the result ranges from 1 to 5. With two slot flags set it
		/// returns 3, whereas CountAmuletSlotsActive and CountAmuletSlotsTwo start at 0 and would
		/// return 2.
		/// </summary>
		public int CountAmuletSlots()
		{
			int num = 1;
			if (amuletunlockslots1)
			{
				num++;
			}
			if (amuletunlockslots2)
			{
				num++;
			}
			if (amuletunlockslots3)
			{
				num++;
			}
			if (amuletunlockslots4)
			{
				num++;
			}
			return num;
		}

		public bool GetFirstChestState()
		{
			return firstChest;
		}

		/// <summary>
		/// Hides the base SaveToCache and only returns missionUnlockFirst. The calls written
		/// ((PersistentRecord)this).SaveToCache() bypass it.
		/// </summary>
		public bool SaveToCache()
		{
			return missionUnlockFirst;
		}

		internal void BoostSpeedUpCoefficient()
		{
			radespeedupkoef = Mathf.Clamp(radespeedupkoef + 0.05f, 0.1f, 0.5f);
			base.SaveToCurrent();
		}

		public void UnlockSecondHeroNow()
		{
			unlockSecondHero = true;
			base.SaveToPersistedValue();
		}

		public bool IsMapBannerEnabled()
		{
			return unlockMapBanner;
		}

		public bool OnPostSave()
		{
			return unlockEvent;
		}

		public float GetSpeedUpValue()
		{
			return radespeedupkoef;
		}

		public bool IsRewardDiamondUnlocked()
		{
			return unlockRewardDiamond;
		}

		public void ChangeHeroKeyByBase(string key)
		{
			if (currentHeroKey != key)
			{
				currentHeroKey = key;
				base.SaveToPersistedValue();
				HeroChanged.Invoke();
			}
		}

		public float RadeEnergy
		{
			get
			{
				return radeEnergyKoef;
			}
		}

		public void ClearInterlisteners()
		{
			disableInterlisteners = false;
			base.SaveToPersistedValue();
		}

		public void ClearSnapshot()
		{
			unlockRewardDiamond = false;
			base.SaveToLocalCache();
			RewardDiamondChanged.Invoke();
		}

		public void ClearItemSlot2Now()
		{
			item2Slot = false;
			base.SaveToCurrent();
		}

		public string GetAmuletKeyAt(int index)
		{
			if (amuletsKeys == null)
			{
				return string.Empty;
			}
			if (index >= amuletsKeys.Count)
			{
				return string.Empty;
			}
			return amuletsKeys[index];
		}

		public void LockSecondHeroNow()
		{
			unlockSecondHero = false;
			base.SaveToSource();
		}

		/// <summary>
		/// The asset is passed as a Scriptable together with a null third argument and the shared
		/// ProtectedKey.
		/// </summary>
		public LevelUpConfig(StorageManager storageManager, GamesAsset gamesAsset)
			: base(storageManager, (Scriptable)gamesAsset, null, ProtectedKey)
		{
		}

		public bool GetFirstChestValue()
		{
			return firstChest;
		}

		/// <summary>
		/// Slot 0 writes item1key and slot 1 writes item2key. Any other slot changes nothing but
		/// still saves.
		/// </summary>
		public void SetItemKey(string itemKey, int slot)
		{
			if (slot == 0)
			{
				item1key = itemKey;
			}
			else if (slot == 1)
			{
				item2key = itemKey;
			}
			SaveToNew();
		}

		public void EquipItemInSlot(string itemKey, int slot) { SetItemKey(itemKey, slot); }

		public bool IsEventOpen()
		{
			return unlockEvent;
		}

		public void ShowMapBannerBase()
		{
			unlockMapBanner = true;
			base.SaveToStorage();
		}

		/// <summary>
		/// Runs the base OnPostSave first. The flag starts true and is cleared by either exact
		/// match, so base.SaveToLocal runs only when neither coefficient equals its compared
		/// constant.
		/// </summary>
		protected virtual void ReadPersistedText()
		{
			base.OnPostSave();
			bool flag = true;
			if (radeEnergyKoef == 1479f)
			{
				radeEnergyKoef = 1160f;
				flag = false;
			}
			if (radespeedupkoef == 1359f)
			{
				radespeedupkoef = 878f;
				flag = false;
			}
			if (flag)
			{
				base.SaveToLocal();
			}
		}

		/// <summary>
		/// Returns null for any slot other than 0 or 1. GetItemKeyAlt, GetItemKeyAlt2 and
		/// GetItemKeyFor behave the same way.
		/// </summary>
		public string GetItemKey(int slot)
		{
			if (slot == 0)
			{
				return item1key;
			}
			if (slot == 1)
			{
				return item2key;
			}
			return null;
		}

		public bool IsMapInterstitialOpen()
		{
			return unlockMapInterstitial && !disableInterlisteners;
		}

		/// <summary>
		/// A sum below 953 is replaced by 1523, so any result under that bound is raised, not
		/// lowered. The value is then logged and saved through SaveToPersisted.
		/// </summary>
		internal void AdjustTargetEnergy(float delta)
		{
			radeEnergyKoef += delta;
			if (radeEnergyKoef < 953f)
			{
				radeEnergyKoef = 1523f;
			}
			Debug.Log((object)("target" + radeEnergyKoef));
			SaveToPersisted();
		}

		public bool IsMapBannerShown()
		{
			return unlockMapBanner;
		}

		public void UnlockSecondHeroSilently()
		{
			unlockSecondHero = true;
			SaveToNew();
		}

		/// <summary>
		/// Applies the same 0.05 step and clamp as BoostSpeedUpSmall. The cast selects
		/// PersistentRecord's SaveToCache instead of the bool-returning SaveToCache declared here.
		/// </summary>
		internal void CloneSnapshot()
		{
			radespeedupkoef = Mathf.Clamp(radespeedupkoef + 0.05f, 0.1f, 0.5f);
			((PersistentRecord)this).SaveToCache();
		}

		public string ReadStoredText()
		{
			return currentHeroKey;
		}

		/// <summary>
		/// Uses the Middle and Ultra enum values, whereas UnlockSkillTreeSlot uses Side and Super.
		/// Both variants write the same two flags.
		/// </summary>
		public void UnlockUltraSkillSlot(SkillSlot skillSlot)
		{
			if (skillSlot == SkillSlot.Middle && !middleSkillTreeSlot)
			{
				middleSkillTreeSlot = true;
			}
			else if (skillSlot == SkillSlot.Ultra && !ultraSkillTreeSlot)
			{
				ultraSkillTreeSlot = true;
			}
			SaveToNew();
		}

		public float GetSpeedUpCoefficientValue()
		{
			return radespeedupkoef;
		}

		public void UnlockDropDiamonds()
		{
			unlockDropDiamonds = true;
			SaveToNew();
		}

		/// <summary>
		/// Counting starts at 1, giving a result from 1 to 4. CountMissionsAlt and GetLocalJson do
		/// the same, while CountMissionsDone starts at 0 and gives 0 to 3.
		/// </summary>
		public int CountMissionsUnlocked()
		{
			int num = 1;
			if (missionUnlockFirst)
			{
				num++;
			}
			if (missionUnlockSecond)
			{
				num++;
			}
			if (missionUnlockThird)
			{
				num++;
			}
			return num;
		}

		public void ClearInterlisteners2()
		{
			disableInterlisteners = false;
			base.SaveToStorage();
		}

		public bool MissionSecondUnlocked
		{
			get
			{
				return missionUnlockSecond;
			}
		}

		public bool IsMapBannerOn()
		{
			return unlockMapBanner;
		}

		public int CountMissionsAlt()
		{
			int num = 1;
			if (missionUnlockFirst)
			{
				num++;
			}
			if (missionUnlockSecond)
			{
				num++;
			}
			if (missionUnlockThird)
			{
				num++;
			}
			return num;
		}

		public bool GetFirstChestStatus()
		{
			return firstChest;
		}

		public string GetItemKeyAlt(int slot)
		{
			if (slot == 0)
			{
				return item1key;
			}
			if (slot == 1)
			{
				return item2key;
			}
			return null;
		}

		public void DisableItemAds()
		{
			unlockItemAds = false;
			base.SaveToPersistedValue();
		}

		/// <summary>
		/// Clears unlockInterstitial, not unlockMapInterstitial, and still raises
		/// MapInterstitialChanged after the base save.
		/// </summary>
		public void GetCachedValue()
		{
			unlockInterstitial = false;
			base.SaveToStorage();
			MapInterstitialChanged.Invoke();
		}

		public bool IsMapInterstitialOn()
		{
			return unlockMapInterstitial && !disableInterlisteners;
		}

		public int CountAmuletSlotsActive()
		{
			int num = 0;
			if (amuletunlockslots1)
			{
				num++;
			}
			if (amuletunlockslots2)
			{
				num++;
			}
			if (amuletunlockslots3)
			{
				num++;
			}
			if (amuletunlockslots4)
			{
				num++;
			}
			return num;
		}

		/// <summary>
		/// These one-line members forward to the methods they name. IHJKCLJPEJF returns the count
		/// that starts at 1, and OMADNNFBBOG returns the count that starts at 0.
		/// </summary>
		public int GetActiveAmuletSlotCount() { return CountAmuletSlotsActive(); }
		public bool IsSkillSlotUsable(SkillSlot skillSlot) { return CanUseSkillTreeAlt(skillSlot); }
		public float SpeedUpFactor { get { return GetSpeedUpCoefficient(); } }
		public void ApplySmallSpeedUp() { BoostSpeedUpSmall(); }
		public int IHJKCLJPEJF() { return CountAmuletSlots(); }
		public int OMADNNFBBOG() { return CountAmuletSlotsTwo(); }

		public bool CardShopEnabled
		{
			get
			{
				return enablecardshop;
			}
		}

		public bool GetItemAdsFlag()
		{
			return unlockItemAds;
		}

		/// <summary>
		/// Unlike CanUseSkillTree and CanUseSkillTreeCheck, this method returns true for any slot
		/// other than Middle or Ultra. IsSkillSlotUsable, IsSlotUnlocked and IsAvailableForSlot all
		/// reach this version.
		/// </summary>
		public bool CanUseSkillTreeAlt(SkillSlot skillSlot)
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return true;
			}
			if (skillSlot == SkillSlot.Middle)
			{
				return middleSkillTreeSlot;
			}
			if (skillSlot == SkillSlot.Ultra)
			{
				return ultraSkillTreeSlot;
			}
			return true;
		}
		public bool IsSlotUnlocked(SkillSlot skillSlot) { return CanUseSkillTreeAlt(skillSlot); }
		public bool IsAvailableForSlot(SkillSlot skillSlot) { return CanUseSkillTreeAlt(skillSlot); }

		public string GetCurrentHeroKeyAlt()
		{
			return currentHeroKey;
		}

		public bool IsRewardDiamondOn()
		{
			return unlockRewardDiamond;
		}

		public bool IsEventAvailable()
		{
			return unlockEvent;
		}

		public void GetLocalValue()
		{
			unlockMapBanner = false;
			base.SaveToLocalCache();
		}

		public void GetValue()
		{
			unlockMapInterstitial = true;
			base.SaveToStorage();
			MapInterstitialChanged.Invoke();
		}

		public bool GetFirstChestFlag2()
		{
			return firstChest;
		}

		/// <summary>
		/// The setter ignores the assigned value, so any assignment marks the first chest as opened
		/// and saves.
		/// </summary>
		public bool FirstChestOpened
		{
			get
			{
				return firstChest;
			}
			set
			{
				firstChest = true;
				SaveToNew();
			}
		}

		public void HideMapBannerNow()
		{
			unlockMapBanner = false;
			SaveToNew();
		}

		public string GetCurrentLevelIdAlt()
		{
			return currentLevelId;
		}

		public bool GetCardShopFlag()
		{
			return enablecardshop;
		}

		public bool CanUseSkillTreeCheck(SkillSlot skillSlot)
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return true;
			}
			if (skillSlot == SkillSlot.Middle)
			{
				return middleSkillTreeSlot;
			}
			if (skillSlot == SkillSlot.Ultra)
			{
				return ultraSkillTreeSlot;
			}
			return false;
		}

		public void SetAmuletKeyRefresh(int index, string key)
		{
			if (amuletsKeys == null)
			{
				amuletsKeys = new List<string>();
			}
			index = Mathf.Clamp(index, 0, GameConfig.DefaultSlotCount + 1);
			if (amuletsKeys.Count < index + 1)
			{
				while (amuletsKeys.Count < index + 1)
				{
					amuletsKeys.Add(string.Empty);
				}
			}
			amuletsKeys[index] = key;
			SaveToNew();
		}

		public bool GetMissionSecondState()
		{
			return missionUnlockSecond;
		}

		/// <summary>
		/// The value argument is not read, so nofirst is always cleared. ClearNoFirstAlt does the
		/// same through base.SaveToCurrent.
		/// </summary>
		public void ClearNoFirst(bool value)
		{
			nofirst = false;
			base.SaveToSource();
		}

		public void SetHeroKeyRefresh(string key)
		{
			if (currentHeroKey != key)
			{
				currentHeroKey = key;
				SaveToNew();
				HeroChanged.Invoke();
			}
		}

		public string QueueDeferredEventCopy()
		{
			return currentLevelId;
		}

		public void SetNoFirstBase(bool value)
		{
			nofirst = true;
			SaveToPersisted();
		}

		public void SetLevelIdBase(string levelId)
		{
			if (currentLevelId != levelId)
			{
				currentLevelId = levelId;
				SaveToPersisted();
			}
		}

		public bool CanUseItemSlot2Check()
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return true;
			}
			return item2Slot;
		}

		public int CountAmuletSlotsTwo()
		{
			int num = 0;
			if (amuletunlockslots1)
			{
				num++;
			}
			if (amuletunlockslots2)
			{
				num++;
			}
			if (amuletunlockslots3)
			{
				num++;
			}
			if (amuletunlockslots4)
			{
				num++;
			}
			return num;
		}

		public float GetRadeEnergyValue()
		{
			return radeEnergyKoef;
		}

		public bool RemoveLoadEvent()
		{
			return unlockInterstitial && !disableInterlisteners;
		}

		public string GetItemKeyAlt2(int slot)
		{
			if (slot == 0)
			{
				return item1key;
			}
			if (slot == 1)
			{
				return item2key;
			}
			return null;
		}

		public string GetCurrentHeroKeyBase()
		{
			return currentHeroKey;
		}

		public bool QueueDeferredEvent()
		{
			return missionUnlockThird;
		}

		/// <summary>
		/// The value is floored at 0.1. For example, 0.3 plus -0.5 gives -0.2, which is stored as
		/// 0.1.
		/// </summary>
		internal void AdjustRadeEnergyMin(float delta)
		{
			radeEnergyKoef += delta;
			if (radeEnergyKoef < 0.1f)
			{
				radeEnergyKoef = 0.1f;
			}
			Debug.Log((object)("Update Rade Energy " + radeEnergyKoef));
			SaveToNew();
		}

		public bool GetInterlistenersState()
		{
			return disableInterlisteners;
		}

		public bool IsEventOn()
		{
			return unlockEvent;
		}

		public void SetAmuletKeyBase(int index, string key)
		{
			if (amuletsKeys == null)
			{
				amuletsKeys = new List<string>();
			}
			index = Mathf.Clamp(index, 0, GameConfig.DefaultSlotCount + 1);
			if (amuletsKeys.Count < index + 1)
			{
				while (amuletsKeys.Count < index + 1)
				{
					amuletsKeys.Add(string.Empty);
				}
			}
			amuletsKeys[index] = key;
			base.SaveToCurrent();
		}

		public void ShowInterstitialNow()
		{
			unlockInterstitial = true;
			SaveToNew();
			MapInterstitialChanged.Invoke();
		}

		/// <summary>
		/// Hides the base SaveToLocalCache. From outside, the call returns the speed-up coefficient
		/// and saves nothing.
		/// </summary>
		public float SaveToLocalCache()
		{
			return radespeedupkoef;
		}

		public bool GetMissionFirstState()
		{
			return missionUnlockFirst;
		}

		public int CountMissionsDone()
		{
			int num = 0;
			if (missionUnlockFirst)
			{
				num++;
			}
			if (missionUnlockSecond)
			{
				num++;
			}
			if (missionUnlockThird)
			{
				num++;
			}
			return num;
		}

		internal void DisableCardShop()
		{
			enablecardshop = false;
			base.SaveToPersistedValue();
		}

		public bool IsInterstitialOn()
		{
			return unlockInterstitial && !disableInterlisteners;
		}

		/// <summary>
		/// The argument is ignored. The method only sets firstChest and saves through the base
		/// SaveToLocalCache.
		/// </summary>
		public void IsInDatabaseSnapshot(bool value)
		{
			firstChest = true;
			base.SaveToLocalCache();
		}

		public void EnableItemAdsNow()
		{
			unlockItemAds = true;
			base.SaveToSource();
		}

		public void GetPersistedValue()
		{
			unlockItemAds = true;
			base.SaveToSource();
		}

		public void OnInitialize()
		{
			disableInterlisteners = false;
			base.SaveToStorage();
		}

		public void SetItemKeyBase(string itemKey, int slot)
		{
			if (slot == 0)
			{
				item1key = itemKey;
			}
			else if (slot == 1)
			{
				item2key = itemKey;
			}
			base.SaveToLocalCache();
		}

		/// <summary>
		/// Indexes 1 to 4 are one-based, unlike SetAmuletSlotState. Any other value only saves.
		/// </summary>
		public void SetAmuletSlotFour(int slot)
		{
			switch (slot)
			{
			case 1:
				amuletunlockslots1 = true;
				break;
			case 2:
				amuletunlockslots2 = true;
				break;
			case 3:
				amuletunlockslots3 = true;
				break;
			case 4:
				amuletunlockslots4 = true;
				break;
			}
			base.SaveToCurrent();
		}

		internal void BoostSpeedUpSmall()
		{
			radespeedupkoef = Mathf.Clamp(radespeedupkoef + 0.05f, 0.1f, 0.5f);
			SaveToNew();
		}

		/// <summary>
		/// The exact negation of IsInterstitialOn: it returns true when the interstitial is locked
		/// or interlisteners are disabled.
		/// </summary>
		public bool ReapplyNew()
		{
			bool flag = true;
			return !unlockInterstitial || disableInterlisteners == flag;
		}

		public void EnableMapInterstitial()
		{
			unlockMapInterstitial = true;
			base.SaveToLocal();
			MapInterstitialChanged.Invoke();
		}

		public void DisableMapInterstitial()
		{
			unlockMapInterstitial = false;
			((PersistentRecord)this).SaveToCache();
			MapInterstitialChanged.Invoke();
		}

		/// <summary>
		/// One-based like SetAmuletSlotFour, but it clears the chosen flag. CountAmuletSlots then
		/// drops by one for each slot cleared.
		/// </summary>
		public void LockAmuletSlot(int slot)
		{
			switch (slot)
			{
			case 1:
				amuletunlockslots1 = false;
				break;
			case 2:
				amuletunlockslots2 = false;
				break;
			case 3:
				amuletunlockslots3 = false;
				break;
			case 4:
				amuletunlockslots4 = false;
				break;
			}
			SaveToNew();
		}

		public void LockEvent()
		{
			unlockEvent = false;
			((PersistentRecord)this).SaveToCache();
		}

		public int GetLocalJson()
		{
			int num = 1;
			if (missionUnlockFirst)
			{
				num++;
			}
			if (missionUnlockSecond)
			{
				num++;
			}
			if (missionUnlockThird)
			{
				num++;
			}
			return num;
		}

		public bool DropDiamondsUnlocked
		{
			get
			{
				return unlockDropDiamonds;
			}
		}

		/// <summary>
		/// Hides the base SaveToCurrent. From outside, the call returns unlockDropDiamonds and
		/// saves nothing.
		/// </summary>
		public bool SaveToCurrent()
		{
			return unlockDropDiamonds;
		}

		public void ShowMapBannerNow2()
		{
			unlockMapBanner = true;
			base.SaveToSource();
		}

		/// <summary>
		/// When the trigger is set, this variant returns false, whereas CanUseItemSlot2,
		/// CanUseItemSlot2Check and CanUseItemSlot2Flag return true.
		/// </summary>
		public bool CanUseItemSlot2Alt()
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return false;
			}
			return item2Slot;
		}

		public void CaptureSnapshot()
		{
			unlockRewardDiamond = true;
			SaveToNew();
			RewardDiamondChanged.Invoke();
		}

		public void ClearNoFirstAlt(bool value)
		{
			nofirst = false;
			base.SaveToCurrent();
		}

		public bool GetMissionThirdFlag()
		{
			return missionUnlockThird;
		}

		public bool GetNoFirstState()
		{
			return nofirst;
		}

		public bool GetGateHandle()
		{
			return firstChest;
		}

		/// <summary>
		/// Zero-based: 0, 1 and 2 map to the first, second and third missions, and the change
		/// persists through SaveToPersisted.
		/// </summary>
		public void UnlockMissionByIndex(int index)
		{
			if (index == 0)
			{
				missionUnlockFirst = true;
			}
			else if (index == 1)
			{
				missionUnlockSecond = true;
			}
			else if (index == 2)
			{
				missionUnlockThird = true;
			}
			SaveToPersisted();
		}

		public string OnUpdateRequested()
		{
			return currentLevelId;
		}

		public void LockRewardDiamond2()
		{
			unlockRewardDiamond = false;
			base.SaveToPersistedValue();
			RewardDiamondChanged.Invoke();
		}

		public bool CanUseItemSlot2Flag()
		{
			if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return true;
			}
			return item2Slot;
		}

		public bool IsMapBannerAvailable()
		{
			return unlockMapBanner;
		}

		/// <summary>
		/// Calls the base OnDatabaseLost first. The flag starts true and stays true after the first
		/// match, but the second match clears it. So SaveToNew is skipped only when the speed-up
		/// coefficient equalled 140 and was replaced by 230.
		/// </summary>
		protected virtual void OnDatabaseRestored()
		{
			base.OnDatabaseLost();
			bool flag = true;
			if (radeEnergyKoef == 325f)
			{
				radeEnergyKoef = 1813f;
				flag = true;
			}
			if (radespeedupkoef == 140f)
			{
				radespeedupkoef = 230f;
				flag = false;
			}
			if (flag)
			{
				SaveToNew();
			}
		}

		public string GetItemKeyFor(int slot)
		{
			if (slot == 0)
			{
				return item1key;
			}
			if (slot == 1)
			{
				return item2key;
			}
			return null;
		}

		internal void EnableCardShop()
		{
			enablecardshop = true;
			SaveToNew();
		}

		public bool GetValueText()
		{
			return unlockDropDiamonds;
		}

		public bool IsMapInterstitialReady2()
		{
			bool flag = false;
			return unlockMapInterstitial && disableInterlisteners == flag;
		}

		/// <summary>
		/// One-based like SetAmuletSlotFour, but it saves through SaveToNew instead of
		/// base.SaveToCurrent.
		/// </summary>
		public void SetAmuletSlotOn(int slot)
		{
			switch (slot)
			{
			case 1:
				amuletunlockslots1 = true;
				break;
			case 2:
				amuletunlockslots2 = true;
				break;
			case 3:
				amuletunlockslots3 = true;
				break;
			case 4:
				amuletunlockslots4 = true;
				break;
			}
			SaveToNew();
		}

		/// <summary>
		/// Sets the same flag as CaptureSnapshot and UnlockRewardDiamondSilently. The only
		/// difference among them is the save routine each calls before raising
		/// RewardDiamondChanged.
		/// </summary>
		public void UnlockRewardDiamondFinal()
		{
			unlockRewardDiamond = true;
			SaveToNew();
			RewardDiamondChanged.Invoke();
		}
	}
}
