/*
 * Keeps a short list of card key strings for a timed card shop and turns it into CardUpgrade
 * objects on request. Each Load method keeps the stored list when it already has that method's
 * size, otherwise redraws every key from LevelUpManager.PickRandomSkill. It then maps each key
 * through FindSkillByName, with null for a blank slot, sets or clears the displayed flag and calls
 * one of the base timer's save methods. Refresh methods redraw non-blank slots, Clear methods
 * blank the slot holding a card's key, and the check methods look for blank or filled slots. All
 * Load methods share the one list, and the Refresh, Clear and check methods need that list, so a
 * Load call must come first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Defense.Core.Assets;
using Telravo;
using Telravo.Soomla;
using Telravo.LevelUp;
using Debug = UnityEngine.Debug;

namespace Defense.LevelUp
{
	/// <summary>
	/// Derives from LevelUpTimerObject, giving the base constructor its period and storage key;
	/// cardIds and wasDisplay are the state added on top.
	/// </summary>
	public class CardShopTimer : LevelUpTimerObject
	{
		/// <summary>
		/// Built once at type initialization by LiteralDecryptor, so every instance passes the same
		/// key to the base timer.
		/// </summary>
		public static readonly string StorageKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{68,137,77,122,200,50,219,200,249,218,21,40,137,183,47,230,243,66,201,196,95,240,200,169,126,70,31,203,162,216,178,204,253,34,43,92,250,96,169,100,79,34,250,23,243,113,177,146,27,15,60,243,178,180,73,227,150,231,137,154,33,248,78,147,35,136,116,164,249,198,195,128,158,27,193,88,114,60,56,234,77,185,245,27,124,174,8,182,4,119,102,56,108,180,228,135,250,172,241,140,235,217,99,167,180,34,213,91,170,161,137,189,222,158,65,12,81,212,31,35,200,55,145,207,248,172,164,17}, true);
		/// <summary>
		/// One key per slot: a blank string marks a cleared slot, and null means no list has been
		/// built yet. SerializeField lets Unity's serializer include this private field.
		/// </summary>
		[SerializeField]
		private List<string> cardIds;
		/// <summary>
		/// Each Load method sets or clears this, and OnReset2 clears it; IsDisplayed and its
		/// equivalent accessors read it.
		/// </summary>
		[SerializeField]
		private bool wasDisplay;
		
		public bool IsDisplayed
		{
			get { return this.wasDisplay; }
		}
		
		/// <summary>
		/// The period comes from eventSettings.cardShopUpdateTimer through ToTimeSpan, so
		/// eventSettings must not be null. The last two base arguments are null and string.Empty.
		/// </summary>
		public CardShopTimer(StorageManager storageManager, EventSettingAsset eventSettings)
			:base(storageManager, eventSettings, eventSettings.cardShopUpdateTimer.ToTimeSpan(), CardShopTimer.StorageKey, null, string.Empty)
		{
			
		}
		
		/// <summary>
		/// Example: a stored list of eight keys with slot 2 blank is kept, and the result holds
		/// FindSkillByName results with null at index 2. A stored list of seven keys is thrown
		/// away, and eight fresh keys are drawn.
		/// </summary>
		internal List<CardUpgrade> LoadEightCards()
		{
			// Any count other than exactly 8, and also null, causes a full redraw. Blank slots
			// survive only when the length already matches.
			if(cardIds == null || cardIds.Count != 8)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 8; i++)
				{
					// Each draw is separate, and nothing here stops the same key from landing in
					// two slots.
					string id = this.GetRandomCardKey();
					Debug.Log("&body=" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			// The result keeps the order and length of cardIds, so callers can match returned
			// cards to slots by index.
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					// A blank slot yields null instead of being skipped, which keeps the indices
					// aligned.
					cardData.Add(null);
				}
			});
			
			// The flag is set before the save call, so that call sees the new value.
			this.wasDisplay = true;
			this.SaveToPersistedValue();
			return cardData;
		}
		
		/// <summary>
		/// True when at least one slot is blank. Cleared slots hold string.Empty, so Find returns a
		/// non-null empty string. When nothing matches, Find returns null.
		/// </summary>
		internal bool HasEmptyEntry()
		{
			return cardIds.Find((string id) =>
		        {
		                return string.IsNullOrEmpty(id);
		        }
		        ) != null;
		}
		
		/// <summary>
		/// Redraws every non-blank slot from index 1 on with GetRandomCardLabelKey; slot 0 and
		/// blank slots are left alone. Example: ["a","b","","d"] becomes ["a",x,"",y].
		/// </summary>
		internal void RefreshLabelsFromOne()
		{
			for(int i = 1; i < cardIds.Count; i++)
			{
				if(string.IsNullOrEmpty(cardIds[i]))
				{
					continue;
				}
				this.cardIds[i] = this.GetRandomCardLabelKey();
			}
			this.SaveToPersistedValue();
		}
		
		/// <summary>
		/// True when some slot holds a non-empty key, because Find then returns that key and it is
		/// never null.
		/// </summary>
		internal bool HasNonEmptyEntry()
		{
			return cardIds.Find((string id) =>
		        {
		                return !string.IsNullOrEmpty(id);
		        }
		        ) != null;
		}
		
		/// <summary>
		/// Like RefreshLabelsFromOne, but it starts at slot 0 and saves through SaveToStorage.
		/// </summary>
		internal void RefreshLabels()
		{
			for(int i = 0; i < cardIds.Count; i++)
			{
				if(string.IsNullOrEmpty(cardIds[i]))
				{
					continue;
				}
				this.cardIds[i] = this.GetRandomCardLabelKey();
			}
			this.SaveToStorage();
		}
		
		/// <summary>
		/// Eight-slot variant keyed by PBGOLBOAEBP. It clears the flag and saves through
		/// SaveToCurrent.
		/// </summary>
		internal List<CardUpgrade> LoadEightGraphCards()
		{
			if(cardIds == null || cardIds.Count != 8)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 8; i++)
				{
					string id = this.GetRandomCardGraphKey();
					Debug.Log("TIme Graf: Unit {0} Line {1} Position {2}" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = false;
			this.SaveToCurrent();
			return cardData;
		}
		
		/// <summary>
		/// The opposite of HasEmptyEntry. An empty list also returns true.
		/// </summary>
		internal bool AllSlotsFilled()
		{
			return cardIds.Find((string id) =>
		        {
		                return string.IsNullOrEmpty(id);
		        }
		        ) == null;
		}
		
		/// <summary>
		/// Redraws non-blank slots with GetRandomCardKey and saves through SaveToNew;
		/// RefreshCardKeys forwards here.
		/// </summary>
		internal void RefreshCurrentKeys()
		{
			for(int i = 0; i < cardIds.Count; i++)
			{
				if(string.IsNullOrEmpty(cardIds[i]))
				{
					continue;
				}
				this.cardIds[i] = this.GetRandomCardKey();
			}
			this.SaveToNew();
		}
		
		/// <summary>
		/// Five-slot variant keyed by JKPLNDJDLEF; it clears the flag and calls SaveToLocal.
		/// </summary>
		internal List<CardUpgrade> LoadFiveStarCards()
		{
			if(cardIds == null || cardIds.Count != 5)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 5; i++)
				{
					string id = this.GetRandomCardRankKey();
					Debug.Log("stars" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = false;
			this.SaveToLocal();
			return cardData;
		}
		
		/// <summary>
		/// Uses the same key form as LoadFiveStarCards. Because both share cardIds, calling one
		/// after the other always redraws, since the size check fails.
		/// </summary>
		internal List<CardUpgrade> LoadFourTowerCards()
		{
			if(cardIds == null || cardIds.Count != 4)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 4; i++)
				{
					string id = this.GetRandomCardRankKey();
					Debug.Log("Tower" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = true;
			this.SaveToLocal();
			return cardData;
		}
		
		/// <summary>
		/// Seven-slot variant using Asset.Key. LoadSevenCards has the same size but another key
		/// form, so a list built by one is reused as is by the other.
		/// </summary>
		internal List<CardUpgrade> LoadSevenSkillCards()
		{
			if(cardIds == null || cardIds.Count != 7)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 7; i++)
				{
					string id = this.GetRandomCardKey();
					Debug.Log("skill_" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = true;
			this.SaveToStorage();
			return cardData;
		}
		
		/// <summary>
		/// True when every slot is blank, and also for an empty list.
		/// </summary>
		internal bool NoNonEmptyEntries()
		{
			return cardIds.Find((string id) =>
		        {
		                return !string.IsNullOrEmpty(id);
		        }
		        ) == null;
		}
		
		/// <summary>
		/// Blanks the first slot whose key equals the card's PGNOONMLFJJ value. If the key is
		/// missing, IndexOf gives -1 and the indexer throws ArgumentOutOfRangeException before any
		/// save.
		/// </summary>
		internal void ClearCardByPathAndReset(CardUpgrade card)
		{
			string key = card.Asset.PGNOONMLFJJ();
			int index = cardIds.IndexOf(key);
			// The slot is set to string.Empty instead of being removed. This keeps the list length
			// and the other positions fixed, so the next Load call reuses the list.
			cardIds[index] = string.Empty;
			this.SaveToNew();
		}
		
		/// <summary>
		/// Four-slot variant drawn with Asset.Key; it sets the flag and saves with SaveToNew.
		/// GetNewCards forwards here.
		/// </summary>
		internal List<CardUpgrade> LoadFourNewCards()
		{
			if(cardIds == null || cardIds.Count != 4)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < GameConfig.MaxPartyMembers; i++)
				{
					string id = this.GetRandomCardKey();
					Debug.Log("New Card id " + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(string.IsNullOrEmpty(id))
				{
					cardData.Add(null);
				}
				else
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
			});
			
			this.wasDisplay = true;
			this.SaveToNew();
			return cardData;
		}
		
		/// <summary>
		/// Four-slot variant with PBGOLBOAEBP keys, saving through SaveToStorage.
		/// </summary>
		internal List<CardUpgrade> LoadFourReferenceCards()
		{
			if(cardIds == null || cardIds.Count != 4)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < GameConfig.MaxPartyMembers; i++)
				{
					string id = this.GetRandomCardReferenceKey();
					Debug.Log("reference" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(string.IsNullOrEmpty(id))
				{
					cardData.Add(null);
				}
				else
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
			});
			
			this.wasDisplay = true;
			this.SaveToStorage();
			return cardData;
		}
		
		/// <summary>
		/// Same blanking step, matched on KAMCCKDCOAP and saved via SaveToPersisted.
		/// </summary>
		internal void ClearCardByCode(CardUpgrade card)
		{
			string key = card.Asset.KAMCCKDCOAP();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToPersisted();
		}
		
		/// <summary>
		/// Matches on Asset.Key and saves via SaveToPersistedValue.
		/// </summary>
		internal void ClearCardByKeyAndNotify(CardUpgrade card)
		{
			string key = card.Asset.Key;
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToPersistedValue();
		}
		
		/// <summary>
		/// Redraws non-blank slots from index 1 with GetRandomCardHitKey and saves via
		/// SaveToLocalCache.
		/// </summary>
		internal void RefreshHitCards()
		{
			for(int i = 1; i < cardIds.Count; i++)
			{
				if(string.IsNullOrEmpty(cardIds[i]))
				{
					continue;
				}
				this.cardIds[i] = this.GetRandomCardHitKey();
			}
			this.SaveToLocalCache();
		}
		
		/// <summary>
		/// Two-slot variant keyed with GetAssetKey; it clears the flag and saves via SaveToStorage.
		/// </summary>
		internal List<CardUpgrade> LoadTwoHitCards()
		{
			if(cardIds == null || cardIds.Count != 2)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 2; i++)
				{
					string id = this.GetRandomCardHitKey();
					Debug.Log("hit" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(string.IsNullOrEmpty(id))
				{
					cardData.Add(null);
				}
				else
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
			});
			
			this.wasDisplay = false;
			this.SaveToStorage();
			return cardData;
		}
		
		/// <summary>
		/// Comparing IsNullOrEmpty with a local true is the same as testing it directly, so this
		/// matches AllSlotsFilled.
		/// </summary>
		internal bool NoEmptyEntries()
		{
			return cardIds.Find((string id) =>
		        {
					bool result = true;
		                return string.IsNullOrEmpty(id) == result;
		        }
		        ) == null;
		}
		
		/// <summary>
		/// Redraws non-blank slots from index 1 with GetRandomCardPathKey and saves via
		/// SaveToCurrent.
		/// </summary>
		internal void RefreshCardsFromOne()
		{
			for(int i = 1; i < cardIds.Count; i++)
			{
				if(string.IsNullOrEmpty(cardIds[i]))
				{
					continue;
				}
				this.cardIds[i] = this.GetRandomCardPathKey();
			}
			this.SaveToCurrent();
		}
		
		/// <summary>
		/// After LoadTwoHitCards the count is already 2, so the keys that method drew are reused
		/// here.
		/// </summary>
		internal List<CardUpgrade> LoadTwoLevelCards()
		{
			if(cardIds == null || cardIds.Count != 2)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 2; i++)
				{
					string id = this.GetRandomLevelCardKey();
					Debug.Log("level" + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = false;
			this.SaveToCurrent();
			return cardData;
		}
		
		/// <summary>
		/// Same test as HasEmptyEntry.
		/// </summary>
		internal bool HasEmptySlot()
		{
			return cardIds.Find((string id) =>
		        {
					bool result = true;
		                return string.IsNullOrEmpty(id) == result;
		        }
		        ) != null;
		}
		
		/// <summary>
		/// Three-slot variant with PBGOLBOAEBP keys; it sets the flag and saves via SaveToSource.
		/// </summary>
		internal List<CardUpgrade> LoadThreeCards()
		{
			if(cardIds == null || cardIds.Count != 3)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 3; i++)
				{
					string id = this.GetRandomCardReferenceKey();
					Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{25,72,151,95,19,172,233,189,63,227,188,217,129,25,25,228,215,228,203,176,106,161,148,207,103,34,95,90,167,225,240,12,231,254,74,68,173,51,181,90,247,161,101,176,15,15,24,130,106,113,69,162,185,133,173,23,169,180,37,98,146,204,191,161,83,247,60,120,112,173,172,114,109,247,46,211,228,172,248,114,81,71,89,109,51,218,254,9,26,56,97,137,123,212,84,207,60,161,189,112,225,199,166,36,120,144,203,198,154,227,101,161,223,24,19,105,170,92,121,51,207,175,183,133,79,119,242,180}, true) + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = true;
			this.SaveToSource();
			return cardData;
		}
		
		/// <summary>
		/// One-slot variant keyed by JKPLNDJDLEF; it saves via SaveToCache. Example: a stored [""]
		/// is kept and returns one null.
		/// </summary>
		internal List<CardUpgrade> LoadSingleCard()
		{
			if(cardIds == null || cardIds.Count != 1)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 1; i++)
				{
					string id = this.GetRandomCardRankKey();
					Debug.Log(string.Concat("search?game_id=30974&filter={\"metadata.level\":\"", id));
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = false;
			this.SaveToCache();
			return cardData;
		}
		
		/// <summary>
		/// Matches on GetStorageKey and saves via SaveToCache.
		/// </summary>
		internal void ClearCardAndCheck(CardUpgrade card)
		{
			string key = card.Asset.GetStorageKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToCache();
		}
		
		/// <summary>
		/// Same test as HasNonEmptyEntry.
		/// </summary>
		internal bool HasNonEmptyValue()
		{
			return cardIds.Find((string id) =>
		        {
		                return !string.IsNullOrEmpty(id);
		        }
		        ) != null;
		}
		
		/// <summary>
		/// Seven-slot variant drawing PGNOONMLFJJ keys; it clears the flag and saves via SaveToNew.
		/// </summary>
		internal List<CardUpgrade> LoadSevenCards()
		{
			if(cardIds == null || cardIds.Count != 7)
			{
				this.cardIds = new List<string>();
				for(int i = 0; i < 7; i++)
				{
					string id = this.GetRandomCardPathKey();
					Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{40,132,91,43,24,238,59,213,76,207,145,243,206,94,71,12,7,203,75,176,135,245,47,108,184,3,57,12,133,85,100,176,190,90,82,251,195,105,232,126,100,155,112,241,72,144,7,49,229,212,120,3,9,172,191,223,41,240,94,247,227,235,247,141,194,72,70,15,109,144,195,78,139,59,66,187,34,132,190,131,139,91,22,113,206,138,123,141,231,227,250,245,185,83,233,168,63,218,246,148,101,207,125,28,80,170,183,166,223,81,156,14,94,114,27,121,196,5,45,208,196,167,224,133,44,21,6,9}, true) + id);
					cardIds.Add(id);
				}
			}
			
			List<CardUpgrade> cardData = new List<CardUpgrade>();
			cardIds.ForEach((string id) =>
			{
				if(!string.IsNullOrEmpty(id))
				{
					cardData.Add(Singleton<LevelUpManager>.Instance2.FindSkillByName(id));
				}
				else
				{
					cardData.Add(null);
				}
			});
			
			this.wasDisplay = false;
			this.SaveToNew();
			return cardData;
		}
		
		/// <summary>
		/// Matches on FCDLHHCLMDP, the form GetRandomCardLabelKey stores, and saves via
		/// SaveToPersisted.
		/// </summary>
		internal void ClearCardByLabelAndReset(CardUpgrade card)
		{
			string key = card.Asset.FCDLHHCLMDP();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToPersisted();
		}
		
		public bool IsDisplayedValue()
		{
			return this.wasDisplay;
		}

		/// <summary>
		/// These one-line members pass straight through to another member.
		/// </summary>
		internal bool IsTimerCompleted(bool useSnapshot) { return IsCompletedOrSnapshot(useSnapshot); }
		internal List<CardUpgrade> GetNewCards() { return LoadFourNewCards(); }
		internal bool HasAnyCard() { return HasNonEmptyEntry(); }
		internal void RefreshCardKeys() { RefreshCurrentKeys(); }
		/// <summary>
		/// Does no more than ClearCardByKey: it blanks the slot with the card's Asset.Key and calls
		/// SaveToNew.
		/// </summary>
		internal void SaveUpgrade(CardUpgrade card) { ClearCardByKey(card); }

		/// <summary>
		/// Dropping the list makes the next Load call of any size build a new one. Until that
		/// happens, the Refresh, Clear and check methods have no list to work on.
		/// </summary>
		public override void OnReset2()
		{
			this.cardIds = null;
			this.wasDisplay = false;
			base.OnReset2();
		}

		#region Card Operations
		
		/// <summary>
		/// The methods in this region differ only in which asset accessor supplies the key and
		/// which base save they call. This one uses FCDLHHCLMDP and SaveToLocal.
		/// </summary>
		internal void ClearCardByLabel(CardUpgrade card)
		{
			string key = card.Asset.FCDLHHCLMDP();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToLocal();
		}
		
		/// <summary>
		/// Uses PGNOONMLFJJ with SaveToPersisted; ClearCardAndReset does the same.
		/// </summary>
		internal void ClearCardByPath(CardUpgrade card)
		{
			string key = card.Asset.PGNOONMLFJJ();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToPersisted();
		}
		
		internal void ClearCardAndReset(CardUpgrade card)
		{
			string key = card.Asset.PGNOONMLFJJ();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToPersisted();
		}
		
		/// <summary>
		/// Uses GetStorageKey with SaveToLocal.
		/// </summary>
		internal void ClearCardAndSync(CardUpgrade card)
		{
			string key = card.Asset.GetStorageKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToLocal();
		}
		
		/// <summary>
		/// Uses GetEntryKey with SaveToLocal.
		/// </summary>
		internal void ClearCardAndUpdate(CardUpgrade card)
		{
			string key = card.Asset.GetEntryKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToLocal();
		}
		
		/// <summary>
		/// Uses GetRecordKey with SaveToLocalCache.
		/// </summary>
		internal void ClearCardByTag(CardUpgrade card)
		{
			string key = card.Asset.GetRecordKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToLocalCache();
		}
		
		/// <summary>
		/// Uses JKPLNDJDLEF, the form GetRandomCardRankKey stores, with SaveToNew.
		/// </summary>
		internal void ClearCardByRank(CardUpgrade card)
		{
			string key = card.Asset.JKPLNDJDLEF();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToNew();
		}
		
		/// <summary>
		/// Uses GetEntryKey with SaveToLocalCache.
		/// </summary>
		internal void ClearCardByIdAndRefresh(CardUpgrade card)
		{
			string key = card.Asset.GetEntryKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToLocalCache();
		}
		
		/// <summary>
		/// Uses GetStorageKey with SaveToStorage.
		/// </summary>
		internal void ClearCardByOrder(CardUpgrade card)
		{
			string key = card.Asset.GetStorageKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToStorage();
		}
		
		/// <summary>
		/// Uses GetAssetKey, the form GetRandomCardHitKey stores, with SaveToNew.
		/// </summary>
		internal void ClearCardByHitKey(CardUpgrade card)
		{
			string key = card.Asset.GetAssetKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToNew();
		}
		
		/// <summary>
		/// Uses Asset.Key with SaveToNew, the same effect as ClearCardByKey.
		/// </summary>
		internal void ClearCardByKeyAndSync(CardUpgrade card)
		{
			string key = card.Asset.Key;
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToNew();
		}
		
		/// <summary>
		/// Same test as AllSlotsFilled.
		/// </summary>
		internal bool HasNoEmptySlot()
		{
			return cardIds.Find((string id) =>
		        {
					bool result = true;
		                return string.IsNullOrEmpty(id) == result;
		        }
		        ) == null;
		}
		
		/// <summary>
		/// Uses PGNOONMLFJJ with SaveToPersistedValue.
		/// </summary>
		internal void ClearCardAndNotify(CardUpgrade card)
		{
			string key = card.Asset.PGNOONMLFJJ();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToPersistedValue();
		}
		
		/// <summary>
		/// Example: if the card's key sits in slot 1 of ["a","b","c"], the list becomes
		/// ["a","","c"].
		/// </summary>
		internal void ClearCardByKey(CardUpgrade card)
		{
			string key = card.Asset.Key;
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToNew();
		}
		
		/// <summary>
		/// Uses GetStorageKey with SaveToNew.
		/// </summary>
		internal void ClearCardByOrderAndReset(CardUpgrade card)
		{
			string key = card.Asset.GetStorageKey();
			int index = cardIds.IndexOf(key);
			cardIds[index] = string.Empty;
			this.SaveToNew();
		}
		
		/// <summary>
		/// These accessors, like IsDisplayed, return wasDisplay unchanged.
		/// </summary>
		public bool IsDisplayedCheck()
		{
			return this.wasDisplay;
		}
		
		public bool IsDisplayedState()
		{
			return this.wasDisplay;
		}
		
		public bool IsDisplayedStatus()
		{
			return this.wasDisplay;
		}
		
		#endregion
		

		/// <summary>
		/// Each helper asks PickRandomSkill for one skill and returns a string from its asset. They
		/// differ only in the accessor; this one and GetRandomLevelCardKey return Asset.Key.
		/// </summary>
		private string GetRandomCardKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.Key;
		}
		
		/// <summary>
		/// GetAssetKey form, used by the hit-card methods.
		/// </summary>
		private string GetRandomCardHitKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.GetAssetKey();
		}
		
		/// <summary>
		/// PBGOLBOAEBP form; GetRandomCardReferenceKey returns the same.
		/// </summary>
		private string GetRandomCardGraphKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.PBGOLBOAEBP();
		}
		
		private string GetRandomCardPathKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.PGNOONMLFJJ();
		}
		
		/// <summary>
		/// JKPLNDJDLEF form, used by the five-, four- and one-slot rank loads.
		/// </summary>
		private string GetRandomCardRankKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.JKPLNDJDLEF();
		}
		
		private string GetRandomLevelCardKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.Key;
		}
		
		private string GetRandomCardReferenceKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.PBGOLBOAEBP();
		}
		
		/// <summary>
		/// FCDLHHCLMDP form, used by the label refresh methods.
		/// </summary>
		private string GetRandomCardLabelKey()
		{
			return Singleton<LevelUpManager>.Instance2.PickRandomSkill().Asset.FCDLHHCLMDP();
		}
	}
}
