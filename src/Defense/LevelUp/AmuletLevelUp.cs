using System;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Telravo.LevelUp;
using Telravo.Soomla;
using Defense.Core.Assets;
namespace Defense.LevelUp {
	public class AmuletLevelUp : CardUpgrade {
		#region const, readonly, static
		public static readonly string LevelUpKey = LiteralDecryptor.Decrypt.DecryptLiteral (new byte[] {
			142, 152, 121, 185, 35, 250, 21, 180, 210, 217, 75, 215, 104, 161, 6, 165,
			46, 5, 199, 170, 83, 126, 4, 108, 169, 107, 66, 145, 159, 65, 233, 28,
			115, 227, 121, 193, 113, 217, 31, 87, 243, 183, 90, 3, 222, 103, 0, 192,
			124, 208, 234, 60, 34, 204, 3, 247, 231, 243, 198, 250, 254, 16, 136, 80,
			1, 144, 102, 196, 136, 72, 185, 136, 60, 146, 23, 31, 100, 131, 19, 46,
			114, 56, 125, 2, 17, 152, 176, 10, 181, 225, 220, 164, 168, 159, 36, 81,
			205, 76, 61, 91, 88, 50, 35, 43, 78, 232, 150, 175, 23, 217, 51, 103,
			236, 80, 207, 45, 200, 170, 180, 28, 16, 9, 63, 106, 149, 68, 23, 211
		}, true);
		#endregion

		[SerializeField]
		string completeDate;
		internal NoArgEvent CompletedSignal = new NoArgEvent ();
		List<AmuletLevelUpTimer> slots = new List<AmuletLevelUpTimer> ();
		TimeSpan levelUpDuration;

		public AmuletLevelUp (StorageManager storage, AmuletAsset asset, TimeSpan duration) : base (storage, asset, null, LevelUpKey) {
			this.levelUpDuration = duration;
			gate = new ObjectCondition (this);
			for (int i = 0; i < GameConfig.MaxUpgradeLevel; i++) {
				var slot = new AmuletLevelUpTimer (storage, asset, i);
				slot.OnComplete.AddListener (OnSlotComplete);
				slots.Add (slot);
			}
		}

		void OnSlotComplete () {
			CompletedSignal.Invoke ();
		}

		internal void GetNewState () {
			var shift = new {
				Offset = ReapplyNew ().GetTimeLeft ()
			};
			GetEndAsset ().ReapplyNew ();
			SaveToCache ().ForEach (slot => slot.StartTimer (slot.GetTimeLeft () - shift.Offset));
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				completeDate = (date - shift.Offset).ToString ();
			}
			SaveToPersisted ();
		}

		internal void ShiftFromFastest () {
			var shift = new {
				Offset = GetEndAsset ().GetTimeLeft ()
			};
			GetFastestSlot ().SkipTimer ();
			SaveToCache ().ForEach (slot => slot.StartTimer (slot.GetTimeLeft () - shift.Offset));
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				completeDate = (date - shift.Offset).ToString ();
			}
			SaveToPersistedValue ();
		}

		internal void CaptureSnapshot () {
			var shift = new {
				Offset = GetEndAsset ().GetTimeLeft ()
			};
			GetEndAsset ().SkipTimer ();
			GetActiveSlots ().ForEach (slot => slot.StartTimer (slot.GetTimeLeft () - shift.Offset));
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				completeDate = (date - shift.Offset).ToString ();
			}
			SaveToLocalCache ();
		}

		internal void TryUpgradeWithCheck () {
			var shift = new {
				Offset = GetFastestSlot ().GetTimeLeft ()
			};
			GetFastestSlot ().ReapplyNew ();
			GetActiveSlots ().ForEach (slot => slot.StartTimer (slot.GetTimeLeft () - shift.Offset));
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				completeDate = (date - shift.Offset).ToString ();
			}
			SaveToSource ();
		}

		internal void ShiftSlotsFromFirst () {
			var shift = new {
				Offset = GetFastestSlot ().GetTimeLeft ()
			};
			GetFastestSlot ().SkipTimer ();
			GetActiveSlots ().ForEach (slot => slot.StartTimer (slot.GetTimeLeft () - shift.Offset));
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				completeDate = (date - shift.Offset).ToString ();
			}
			SaveToNew ();
		}

		internal void ApplyBonusTime () {
			List<AmuletLevelUpTimer> list = GetIncompleteSlots ();
			if (list.Count == 0) {
				return;
			}
			TimeSpan remaining = TimeSpan.Zero;
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				remaining = date - Singleton<SNTPController>.Instance2.Now;
				if (remaining.TotalSeconds < 0) {
					remaining = TimeSpan.Zero;
				}
			}
			completeDate = (Singleton<SNTPController>.Instance2.Now + remaining + levelUpDuration).ToString ();

			list[0].OnReset2 ();
			list[0].StartTimer (levelUpDuration + remaining);
			SaveToNew ();
		}

		internal TimeSpan ReapplyNewAndRefresh () {
			TimeSpan remaining = TimeSpan.Zero;
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				remaining = date - Singleton<SNTPController>.Instance2.Now;
				if (remaining.TotalSeconds < 0) {
					remaining = TimeSpan.Zero;
				}
			}
			return remaining;
		}

		internal TimeSpan GetRemainingTime () {
			TimeSpan remaining = TimeSpan.Zero;
			if (!string.IsNullOrEmpty (completeDate)) {
				DateTime date = new DateTime ();
				DateTime.TryParse (completeDate, out date);
				remaining = date - Singleton<SNTPController>.Instance2.Now;
				if (remaining.TotalSeconds < 0) {
					remaining = TimeSpan.Zero;
				}
			}
			return remaining;
		}

		internal List<AmuletLevelUpTimer> GetActiveSlots () {
			return slots.FindAll (slot => !slot.IsCompletedOrSnapshot (false) && slot.IsStarted ());
		}
		internal List<AmuletLevelUpTimer> GetIsNew () {
			return slots.FindAll (slot => !slot.IsCompletedSnapshot (false) && slot.IsStarted ());
		}
		internal List<AmuletLevelUpTimer> GetIncompleteSlots () {
			return slots.FindAll (slot => slot.IsCompletedOrSnapshot (false) || !slot.IsStarted ());
		}
		internal List<AmuletLevelUpTimer> SaveToCache () {
			return slots.FindAll (slot => !slot.CheckCompletedState (true) && slot.GFJCBCIJNNJ ());
		}
		internal List<AmuletLevelUpTimer> MarkComplete () {
			return slots.FindAll (slot => {
				bool val = true;
				return slot.IsCompletedOrSnapshot (false) || slot.IsStarted () == val;
			});
		}
		internal int GetGateHandle () {
			return MarkComplete ().Count;
		}
		internal int CountIncomplete () {
			return GetIncompleteSlots ().Count;
		}
		internal AmuletLevelUpTimer GetFastestSlot () {
			AmuletLevelUpTimer ret = null;
			TimeSpan time = TimeSpan.MaxValue;
			foreach (var crystal in GetActiveSlots ()) {
				var newTime = crystal.GetTimeLeft ();
				if (time > newTime) {
					time = newTime;
					ret = crystal;
				}
			}
			return ret;
		}
		internal AmuletLevelUpTimer GetEndAsset () {
			AmuletLevelUpTimer ret = null;
			TimeSpan time = TimeSpan.MaxValue;
			foreach (var crystal in SaveToCache ()) {
				var newTime = crystal.GetTimeLeft ();
				if (time > newTime) {
					time = newTime;
					ret = crystal;
				}
			}
			return ret;
		}
		internal AmuletLevelUpTimer ReapplyNew () {
			AmuletLevelUpTimer ret = null;
			TimeSpan time = TimeSpan.MaxValue;
			foreach (var crystal in SaveToCache ()) {
				var newTime = crystal.GetTimeLeft ();
				if (time > newTime) {
					time = newTime;
					ret = crystal;
				}
			}
			return ret;
		}
	}
}
