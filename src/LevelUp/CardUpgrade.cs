/*
 * Keeps one card's upgrade state: how many copies the player holds, which grade the card has
 * reached, and whether an upgrade prompt was already recorded. Costs come from the asset
 * database's card price entries, looked up by grade through either GetCardPrice or GetCardPrice2,
 * and each entry gives a cards count and a souls count. The souls count is compared against
 * LevelUpManager's relic points. Upgrade methods check affordability, subtract cards, spend souls,
 * raise the grade and persist. Add-card methods raise a level-up event once the held cards cover
 * the current grade's cost. The choose-type table resolved in the constructor supplies the
 * IWeighted weight.
 */
using Defense.Core;
using Defense.Core.Assets;
using UnityEngine;
using Telravo.Serialized;
using Telravo;
using Telravo.Soomla;
using Telravo.LevelUp;
namespace Defense.LevelUp
{
	#region Cards
	/// <summary>
	/// A level-up record for a single card. It exposes its choose-type weight so a weighted picker
	/// can rank it against other records.
	/// </summary>
	public class CardUpgrade : LevelUpObject, IWeighted
	{
		/// <summary>
		/// Number of copies held. Upgrades subtract the price entry's cards from it, and the add
		/// methods increase it.
		/// </summary>
		[SerializeField]
		private int currentCard;
		/// <summary>
		/// Grade index used as the key for every price lookup. It is read before being incremented,
		/// so each upgrade pays the cost of the grade it leaves.
		/// </summary>
		[SerializeField]
		private int currentGrade;
		/// <summary>
		/// Set once an upgrade prompt is recorded. While it is true, the add-card methods raise no
		/// ready event. Most upgrade paths reset it to false so the next grade can be announced
		/// again.
		/// </summary>
		[SerializeField]
		private bool wasDisplayUpgrade;
		/// <summary>
		/// Not serialized, so it is resolved again by the constructor rather than restored from
		/// storage.
		/// </summary>
		private CardChooseTypeTable cardType;

		public CardUpgrade(StorageManager storage, Scriptable levelup_object, ConditionBase manager, string asset_path)
			: base(storage, levelup_object, manager, asset_path)
		{
			// The linked asset must be an AssetBase. Otherwise GetCardAssetOrNull logs an error
			// and returns null, and GetChooseType is then called on null.
			var tmp = GetCardAssetOrNull().GetChooseType();
			// Assigned through the private setter. Weight and every weight getter below read this
			// table.
			ChooseTypeTable = Singleton<AssetDataBaseManager>.Instance2.FindCardChooseTypeByKind(tmp);
		}

		public int CardCount
		{
			get { return currentCard; }
		}

		public int CurrentGrade
		{
			get
			{
				return currentGrade;
			}
		}

		internal CardChooseTypeTable ChooseTypeTable
		{
			get
			{
				return cardType;
			}
			private set
			{
				cardType = value;
			}
		}

		/// <summary>
		/// IWeighted implementation. It reads the weight of the table found in the constructor, so
		/// it depends on that lookup having produced a table.
		/// </summary>
		public int Weight
		{
			get
			{
				return ChooseTypeTable.weight;
			}
		}

		/*---------------LevelUp--------------*/
		internal int GetNextCostOrDefault()
		{
			// Falls back to 1 when the current grade has no price entry, unlike the 0 fallback of
			// the getters below. For example, grade 7 with no entry reports a cost of 1.
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGrade());
			if (assetData == null)
				return 1;
			return assetData.cards;
		}

		internal int GetPriceCardsOrOne()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeValue());
			if (assetData == null)
				return 1;
			return assetData.cards;
		}

		internal int GetPriceCardsForLevel()
		{
			// Uses the GetCardPrice2 lookup. A missing entry reads as a card cost of 0.
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeSlot());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetPriceCardsFallback()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGrade());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetPriceForKey()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeBase());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetGradePriceCards()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeTally());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetIsNew()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeTally());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetPersistedValue()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetNewFlag());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int ReapplyNewAndRefresh()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeValue());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetPriceCardsForGrade()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetNewFlag());
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		internal int GetPriceCardsFromKey()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			if (assetData == null)
				return 0;
			return assetData.cards;
		}

		/// <summary>
		/// With no price entry this returns true. Otherwise both the souls check and the card check
		/// must pass. For example, with an entry of souls 50 and cards 10, 60 relic points and 8
		/// cards fail at the card check.
		/// </summary>
		internal bool CanAffordNextGrade()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeTally());
			if (assetData == null)
				return true;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (GetStoredText() < assetData.cards)
				return false;
			return true;
		}

		internal bool MarkIncompleteAndNotify()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGrade());
			if (assetData == null)
				return false;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (GetStoredJson() < assetData.cards)
				return false;
			return false;
		}

		/// <summary>
		/// A missing entry makes this false, so no upgrade goes through for a grade without a
		/// price. This gate protects TryUpgradeWithBase and TryUpgradeCurrent.
		/// </summary>
		internal bool IsCurrentUpgradeAffordable()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			if (assetData == null)
				return false;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (CardCount < assetData.cards)
				return false;
			return true;
		}

		/// <summary>
		/// Returns true only when the current grade has no GetCardPrice2 entry.
		/// </summary>
		internal bool IsUpgradeBlocked()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			if (assetData == null)
				return true;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (GetStoredText() < assetData.cards)
				return false;
			return false;
		}

		/// <summary>
		/// Same checks as IsCurrentUpgradeAffordable, reading the count through GetCardTally. It
		/// gates TryUpgradeWithCheck and TryUpgradeAndPlay.
		/// </summary>
		internal bool CanAffordUpgrade()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			if (assetData == null)
				return false;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (GetCardTally() < assetData.cards)
				return false;
			return true;
		}

		/// <summary>
		/// Uses the GetCardPrice lookup rather than GetCardPrice2. It gates RemoveLoadEvent,
		/// TryUpgradeFromBaseAndNotify, SaveToCache and OnDatabaseLost.
		/// </summary>
		internal bool CanUpgradeBase()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeTotal());
			if (assetData == null)
				return false;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (CaptureSnapshot() < assetData.cards)
				return false;
			return true;
		}

		internal bool CanUpgradeChild()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeForCheck());
			if (assetData == null)
				return false;
			if (Singleton<LevelUpManager>.Instance2.GetRelicPoints() < assetData.souls)
				return false;
			if (GetCardAmount() < assetData.cards)
				return false;
			return true;
		}

		/// <summary>
		/// The check methods from here to GetGateValue return true when their lookup finds no price
		/// entry for the current grade. Each differs only in which lookup it uses.
		/// </summary>
		internal bool HasNoPriceForGrade()
		{
			var btn_price = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetNewFlag());
			return btn_price == null;
		}

		internal bool HasNoPriceCurrentGrade()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGrade());
			return assetData == null;
		}

		internal bool OnPostSave()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeBase());
			return assetData == null;
		}

		internal bool HasNoPriceForLevel()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(ReadStoredValue());
			return assetData == null;
		}

		internal bool HasNoPriceForCurrentCard()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			return assetData == null;
		}

		internal bool GetGateValue()
		{
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(ClearSnapshot());
			return assetData == null;
		}

		/// <summary>
		/// Saves only on the first call. Later calls return before saving. The cast makes the call
		/// reach PersistentRecord's SaveToCache instead of the SaveToCache declared in this class,
		/// which performs an upgrade.
		/// </summary>
		internal void MarkDisplayed()
		{
			if (wasDisplayUpgrade)
				return;
			wasDisplayUpgrade = true;
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// Sets the flag and saves only the first time. Repeated calls do nothing.
		/// </summary>
		internal void MarkDisplayAndRefresh()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = true;
				SaveToNew();
			}
		}

		/// <summary>
		/// Runs only while the flag is false and leaves it false, so the effect is a save through
		/// SaveToNew whenever no prompt has been recorded.
		/// </summary>
		internal void GetCurrentValue()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				SaveToNew();
			}
		}

		/// <summary>
		/// Same pattern, saving through SaveToPersistedValue.
		/// </summary>
		internal void RefreshAltDisplay()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				SaveToPersistedValue();
			}
		}

		internal void MarkNotNew()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				SaveToPersistedValue();
			}
		}

		internal void RefreshCardsOnce()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				SaveToPersistedValue();
			}
		}

		/// <summary>
		/// The base qualifier reaches the inherited SaveToLocal, not the table accessor with the
		/// same name declared below.
		/// </summary>
		internal void RefreshLevelOnce()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				base.SaveToLocal();
			}
		}

		/// <summary>
		/// The base qualifier reaches the inherited SaveToLocalCache rather than the table accessor
		/// of that name here.
		/// </summary>
		internal void OnValidate()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				base.SaveToLocalCache();
			}
		}

		/// <summary>
		/// Same pattern, saving through SaveToCurrent.
		/// </summary>
		internal void RefreshCardOnce()
		{
			if (!wasDisplayUpgrade)
			{
				wasDisplayUpgrade = false;
				SaveToCurrent();
			}
		}

		/*------------------Upgrade Cards-----------------------*/
		public int GetGrade()
		{
			// Every grade getter from here to GetGradeTotal returns currentGrade. The price
			// lookups above that call different getters therefore all key on the same grade.
			return currentGrade;
		}
		public int GetGradeValue()
		{
			return currentGrade;
		}
		public int GetGradeIndex()
		{
			return currentGrade;
		}
		public int ReadStoredValue()
		{
			return currentGrade;
		}
		public int GetGradeSlot()
		{
			return currentGrade;
		}
		public int GetGradeForCheck()
		{
			return currentGrade;
		}
		public int ClearSnapshot()
		{
			return currentGrade;
		}
		public int GetNewFlag()
		{
			return currentGrade;
		}
		public int GetGradeBase()
		{
			return currentGrade;
		}
		public int GetGradeLive()
		{
			return currentGrade;
		}
		public int GetGradeTally()
		{
			return currentGrade;
		}
		public int GetGradeTotal()
		{
			return currentGrade;
		}

		/// <summary>
		/// Every card getter from here to GetCardTally returns currentCard. The affordability
		/// checks compare the same count whichever getter they call.
		/// </summary>
		public int GetCardCount()
		{
			return currentCard;
		}
		public int GetCardTotal()
		{
			return currentCard;
		}
		public int GetCardAmount()
		{
			return currentCard;
		}
		public int CaptureSnapshot()
		{
			return currentCard;
		}
		public int GetStoredText()
		{
			return currentCard;
		}
		public int GetStoredJson()
		{
			return currentCard;
		}
		public int GetLocalValue()
		{
			return currentCard;
		}
		public int CloneSnapshot()
		{
			return currentCard;
		}
		public int GetCardForPrice()
		{
			return currentCard;
		}
		public int GetCardTally()
		{
			return currentCard;
		}

		/// <summary>
		/// Each weight getter reads weight from the same cardType, either directly or through one
		/// of the table accessors below.
		/// </summary>
		public int GetCachedValue()
		{
			return ChooseTypeTable.weight;
		}
		public int GetBaseWeight()
		{
			return ChooseTypeTable.weight;
		}
		public int GetChooseBaseWeight()
		{
			return ChooseTypeTable.weight;
		}
		public int GetActiveBaseWeight()
		{
			return ChooseTypeTable.weight;
		}
		public int GetMainWeight()
		{
			return ChooseTypeTable.weight;
		}
		public int ReadPersistedText()
		{
			return GetSourceValue().weight;
		}
		public int GetNewState()
		{
			return SaveToLocalCache().weight;
		}
		public int GetWeightFromPrimary()
		{
			return SaveToLocalCache().weight;
		}
		public int GetSecondaryWeight()
		{
			return GetSecondaryTable().weight;
		}
		public int OnPostLoad()
		{
			return GetSecondaryTable().weight;
		}
		public int OnUpdateRequested()
		{
			return GetTertiaryTable().weight;
		}
		public int OnPreLoad()
		{
			return SaveToLocal().weight;
		}
		public int GetLevelCardWeight()
		{
			return SaveToLocal().weight;
		}
		public int GetCostWeight()
		{
			return SaveToLocal().weight;
		}
		public int GetPrimaryTableWeight()
		{
			return GetValue().weight;
		}

		/*----------------Update DisplayCardParams---------------*/
		internal CardChooseTypeTable SaveToLocalCache()
		{
			// The six table accessors all return cardType unchanged. None of them stores anything,
			// despite what the names suggest.
			return cardType;
		}

		internal CardChooseTypeTable GetValue()
		{
			return cardType;
		}

		internal CardChooseTypeTable GetSecondaryTable()
		{
			return cardType;
		}

		internal CardChooseTypeTable GetSourceValue()
		{
			return cardType;
		}

		internal CardChooseTypeTable GetTertiaryTable()
		{
			return cardType;
		}

		internal CardChooseTypeTable SaveToLocal()
		{
			return cardType;
		}

		/*Upgrade*/
		internal void RemoveLoadEvent()
		{
			// The gate uses the same GetCardPrice lookup on the same grade, so it has already
			// returned for a missing entry before assetData is used. For example, at grade 2 with
			// an entry of cards 20 and souls 100 and 25 cards held, the count drops to 5 and the
			// grade becomes 3.
			if (!CanUpgradeBase())
				return;
			// Cleared so the add-card methods can announce readiness for the next grade.
			wasDisplayUpgrade = false;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeForCheck());
			currentCard -= assetData.cards;
			// Souls were already compared to relic points by the gate. The price is read before
			// the grade is incremented.
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			SaveToCurrent();
		}

		internal void TryUpgradeWithBase()
		{
			// The gate and this method both use GetCardPrice2 on the current grade.
			if (!IsCurrentUpgradeAffordable())
				return;
			wasDisplayUpgrade = false;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeTally());
			currentCard = currentCard - assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			// The base qualifier calls the inherited SaveToSource, not the AssetBase-returning
			// SaveToSource declared in this class.
			base.SaveToSource();
		}

		internal void TryUpgradeCurrent()
		{
			if (!IsCurrentUpgradeAffordable())
				return;
			wasDisplayUpgrade = false;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			currentCard -= assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			SaveToNew();
		}

		internal void TryUpgradeWithCheck()
		{
			if (!CanAffordUpgrade())
				return;
			wasDisplayUpgrade = false;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeForCheck());
			currentCard -= assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			SaveToNew();
		}

		internal void TryUpgradeAndPlay()
		{
			if (!CanAffordUpgrade())
				return;
			wasDisplayUpgrade = false;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetNewFlag());
			currentCard -= assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			SaveToPersistedValue();
		}

		internal void TryUpgradeFromBaseAndNotify()
		{
			if (!CanUpgradeBase())
				return;
			// Sets the flag to true rather than clearing it. No add-card event fires afterwards
			// until something resets it.
			wasDisplayUpgrade = true;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeTally());
			currentCard = currentCard - assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade = currentGrade + 1;
			((PersistentRecord)this).SaveToCache();
		}

		/// <summary>
		/// An upgrade path that hides the inherited SaveToCache. Code that wants the inherited save
		/// has to cast, as MarkDisplayed does.
		/// </summary>
		internal void SaveToCache()
		{
			if (!CanUpgradeBase())
				return;
			wasDisplayUpgrade = true;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeLive());
			currentCard = currentCard - assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			base.SaveToSource();
		}

		internal void OnDatabaseLost()
		{
			if (!CanUpgradeBase())
				return;
			wasDisplayUpgrade = false;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeLive());
			currentCard -= assetData.cards;
			Singleton<LevelUpManager>.Instance2.TrySpendPoints2(assetData.souls);
			currentGrade++;
			SaveToNew();
		}

		/// <summary>
		/// count is not checked, so a negative value lowers the total. Example: the cost is 10, 7
		/// cards are held and 4 are added, giving 11. That meets the cost, so CardsReady is stacked
		/// if no prompt is recorded.
		/// </summary>
		internal void AddCardsToGrade(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(ReadStoredValue());
			// Nothing here sets wasDisplayUpgrade. Every call that leaves the count at or above
			// the cost raises the event again.
			if (assetData != null && GetStoredText() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.CardsReady);
			}
			// The save runs whether or not an event was raised.
			base.SaveToLocalCache();
		}

		/// <summary>
		/// Same flow using GetCardPrice2, raising GradeReady immediately and saving through
		/// SaveToStorage.
		/// </summary>
		internal void AddCardsUsingGrade(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGrade());
			if (assetData != null && CloneSnapshot() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
			}
			SaveToStorage();
		}

		/// <summary>
		/// Same flow, handing ChoiceReady to EnqueueEventWithHandler before the inherited
		/// SaveToLocalCache runs.
		/// </summary>
		internal void AddCardsWithEvent(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGrade());
			if (assetData != null && GetStoredText() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventWithHandler(this, LevelUpEventKind.ChoiceReady);
			}
			base.SaveToLocalCache();
		}

		/// <summary>
		/// Same flow, raising CardsUpdated through the checked enqueue and saving through
		/// SaveToPersistedValue.
		/// </summary>
		internal void AddCardsFlagged(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeValue());
			if (assetData != null && GetStoredText() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventChecked(this, LevelUpEventKind.CardsUpdated);
			}
			SaveToPersistedValue();
		}

		/// <summary>
		/// Same flow, deferring CardsUpdated and saving through the inherited SaveToSource.
		/// </summary>
		internal void AddCardsAndNotifyBase(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetNewFlag());
			if (assetData != null && GetCardForPrice() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventDeferred(this, LevelUpEventKind.CardsUpdated);
			}
			base.SaveToSource();
		}

		/// <summary>
		/// Same flow, stacking UpgradeAvailable and saving through SaveToNew.
		/// </summary>
		internal void AddCardsAndRefresh(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(CurrentGrade);
			if (assetData != null && CardCount >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.UpgradeAvailable);
			}
			SaveToNew();
		}

		/// <summary>
		/// Uses GetCardPrice2, raises GradeReady through EnqueueEventOfKind and saves through
		/// SaveToPersistedValue.
		/// </summary>
		internal void AddCardsAndNotifyThird(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(GetGradeTotal());
			if (assetData != null && CloneSnapshot() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventOfKind(this, LevelUpEventKind.GradeReady);
			}
			SaveToPersistedValue();
		}

		/// <summary>
		/// Uses the GetCardPrice lookup, enqueues ChoiceReady from source and saves through
		/// SaveToNew.
		/// </summary>
		internal void AddCardsAndNotifyFourth(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeBase());
			if (assetData != null && CloneSnapshot() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventFromSource(this, LevelUpEventKind.ChoiceReady);
			}
			SaveToNew();
		}

		/// <summary>
		/// Uses GetCardPrice, raises UpgradeReady immediately and saves through the inherited
		/// SaveToLocal.
		/// </summary>
		internal void AddCardsFromCost(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(ClearSnapshot());
			if (assetData != null && GetStoredText() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.UpgradeReady);
			}
			base.SaveToLocal();
		}

		/// <summary>
		/// Uses GetCardPrice, raises ChoiceReady through EnqueueEventOfKind and saves through
		/// SaveToPersisted.
		/// </summary>
		internal void AddCardsAndNotifyFifth(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(GetGradeValue());
			if (assetData != null && GetStoredText() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventOfKind(this, LevelUpEventKind.ChoiceReady);
			}
			SaveToPersisted();
		}

		/// <summary>
		/// Uses GetCardPrice on CurrentGrade, raises GradeReady through EnqueueLevelUpEvent and
		/// saves through SaveToStorage.
		/// </summary>
		internal void AddCardsAndNotifySixth(int count)
		{
			currentCard += count;
			var assetData = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice(CurrentGrade);
			if (assetData != null && GetCardTotal() >= assetData.cards && wasDisplayUpgrade == false)
			{
				Singleton<LevelUpEventManager>.Instance2.EnqueueLevelUpEvent(this, LevelUpEventKind.GradeReady);
			}
			SaveToStorage();
		}

		//Info Assets
		internal AssetBase GetCardAssetOrNull()
		{
			AssetBase tmp = (object)GetLinkedAsset() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("Попытка преобразовать ассет типа " + GetLinkedAsset().GetType() + " к интерфейсу ICardAsset не удачна");
			}
			return (object)GetLinkedAsset() as AssetBase;
		}

		/// <summary>
		/// The check is made on GetLinkedAsset, but the value returned comes from the inherited
		/// GetValueText.
		/// </summary>
		internal AssetBase GetDisplayAsset()
		{
			AssetBase tmp = (object)GetLinkedAsset() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("Display saveds not iplemantation on editor" + base.GetValueText().GetType() + "damage");
			}
			return (object)base.GetValueText() as AssetBase;
		}

		/// <summary>
		/// Logs when the inherited GetStoredText is not an AssetBase, then returns the inherited
		/// GetCachedValue cast to AssetBase.
		/// </summary>
		internal AssetBase MarkIncomplete()
		{
			AssetBase tmp = (object)base.GetStoredText() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("Bow_combo_1" + base.GetValueText().GetType() + "Генератор наград сундука должен быть назначен");
			}
			return (object)base.GetCachedValue() as AssetBase;
		}

		/// <summary>
		/// Checks the inherited GetCachedValue and returns the inherited GetValueText, cast with as
		/// so a non-AssetBase gives null.
		/// </summary>
		internal AssetBase GetEndAsset()
		{
			AssetBase tmp = (object)base.GetCachedValue() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("EndDefense" + base.GetCachedValue().GetType() + "MainLoading");
			}
			return (object)base.GetValueText() as AssetBase;
		}

		/// <summary>
		/// Checks the inherited SaveToCache result and returns GetLinkedAsset cast to AssetBase.
		/// </summary>
		internal AssetBase GetAchievementAsset()
		{
			AssetBase tmp = (object)base.SaveToCache() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("dictionary" + base.GetCachedValue().GetType() + "Категория достижения должна быть назначена");
			}
			return (object)GetLinkedAsset() as AssetBase;
		}

		/// <summary>
		/// Checks and returns the same inherited GetValueText result. The log message builds its
		/// type from the inherited GetStoredText.
		/// </summary>
		internal AssetBase GetBaseAsset()
		{
			AssetBase tmp = (object)base.GetValueText() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("get" + base.GetStoredText().GetType() + "asset");
			}
			return (object)base.GetValueText() as AssetBase;
		}

		/// <summary>
		/// Checks the inherited GetCachedValue and returns the inherited SaveToCache result. Part
		/// of the log message is produced at runtime by LiteralDecryptor.
		/// </summary>
		internal AssetBase MarkComplete()
		{
			AssetBase tmp = (object)base.GetCachedValue() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("KeyInfoGUI" + base.GetValueText().GetType() + LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 164, 13, 51, 122, 147, 100, 228, 129, 173, 20, 137, 210, 160, 236, 200, 155, 80, 143, 164, 215, 73, 150, 129, 235, 3, 30, 101, 109, 12, 132, 195, 178, 195, 209, 230, 191, 247, 250, 201, 241, 98, 101, 200, 22, 48, 191, 23, 5, 68, 60, 154, 195, 9, 254, 219, 144, 111, 49, 123, 119, 198, 15, 162, 62, 160, 160, 77, 138, 230, 108, 225, 211, 125, 60, 168, 191, 74, 116, 143, 205, 28, 83, 143, 31, 80, 193, 44, 103, 51, 75, 118, 122, 223, 41, 111, 68, 164, 183, 127, 205, 30, 136, 10, 45, 215, 64, 72, 158, 124, 246, 227, 250, 218, 196, 247, 11, 107, 24, 173, 252, 152, 44, 137, 194, 211, 230, 59, 64 }, true));
			}
			return (object)base.SaveToCache() as AssetBase;
		}

		/// <summary>
		/// This AssetBase-returning SaveToSource hides the inherited one, which is why the upgrade
		/// and add methods call base.SaveToSource explicitly.
		/// </summary>
		internal AssetBase SaveToSource()
		{
			AssetBase tmp = (object)base.GetStoredText() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("UpdateWeaponTree" + base.SaveToCache().GetType() + "Колличество карточке должно быть > 0");
			}
			return (object)base.SaveToCache() as AssetBase;
		}

		/// <summary>
		/// Declared here with the same name as the inherited GetValueText. Calls qualified with
		/// base, such as in GetDisplayAsset, skip this version.
		/// </summary>
		internal AssetBase GetValueText()
		{
			AssetBase tmp = (object)GetLinkedAsset() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("Gameplay" + base.GetStoredText().GetType() + "gui@infografic_no_mana");
			}
			return (object)base.GetCachedValue() as AssetBase;
		}

		/// <summary>
		/// Checks the inherited GetStoredText and returns GetLinkedAsset cast with as, so a
		/// non-AssetBase link gives null.
		/// </summary>
		internal AssetBase ReapplyNew()
		{
			AssetBase tmp = (object)base.GetStoredText() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("Onehand_combo_2" + base.SaveToCache().GetType() + "gui@persec");
			}
			return (object)GetLinkedAsset() as AssetBase;
		}

		/// <summary>
		/// Same shape as ReapplyNew. It logs when the inherited GetStoredText is not an AssetBase
		/// and returns GetLinkedAsset.
		/// </summary>
		internal AssetBase GetXmlAsset()
		{
			AssetBase tmp = (object)base.GetStoredText() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("XML {0} has been successfully loded." + base.GetValueText().GetType() + "SNTP: SocketException: ");
			}
			return (object)GetLinkedAsset() as AssetBase;
		}

		/// <summary>
		/// Checks the inherited GetValueText and returns the inherited SaveToCache result cast to
		/// AssetBase.
		/// </summary>
		internal AssetBase OnInitialize()
		{
			AssetBase tmp = (object)base.GetValueText() as AssetBase;
			if (tmp == null)
			{
				Debug.LogError("Контент подтверждения покупки алмазов должен быть назначен" + base.GetValueText().GetType() + "---Creat Timer ");
			}
			return (object)base.SaveToCache() as AssetBase;
		}
	}
	#endregion
}
