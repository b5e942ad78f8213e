/*
 * Tracks a serialized item count for one item asset and saves it after each change. Add methods
 * raise the count and then fire the static ValueChanged event, which all instances share. TrySpend
 * methods lower it only when the result stays at or above a floor, 0 or 1 depending on the method,
 * and they fire no event. Every change goes through one of nine private setters that differ only
 * in which base save they call. The read methods return the count unless PlayerStateChecks reports
 * the AssetDataBaseManager level-0 trigger as pending, in which case they return a fixed 0 or 1.
 */
using Telravo.LevelUp;
using UnityEngine;
namespace Defense.LevelUp
{
	public class ItemLevelUp : LevelUpObject
	{
		/// <summary>
		/// Written only by the private SetCount methods, and each write is followed by a save.
		/// </summary>
		[SerializeField]
		private int count;
		public bool TrySpendNinthUnflagged(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountNinth(num);
				return false;
			}
			return false;
		}
		/// <summary>
		/// Adds without a bound check, so a negative amount lowers the count, and a sum past
		/// int.MaxValue wraps unless the build enables checked arithmetic.
		/// </summary>
		public void AddFirst(int amount)
		{
			SetCountFirst(count + amount);
			ValueChanged.Invoke();
		}
		/// <summary>
		/// Returns 1 while the trigger is pending, whatever the stored count. For example, a count
		/// of 7 reads as 1 then, and as 7 once the trigger is no longer pending.
		/// </summary>
		public int GetCountOrOne1()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		public int GetCountOrOne2()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		public void AddFifth(int amount)
		{
			SetCountFifth(count + amount);
			ValueChanged.Invoke();
		}
		/// <summary>
		/// Zero variant: while the trigger is pending, callers see 0 items whatever is stored.
		/// </summary>
		public int GetCountOrZero1()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		/// <summary>
		/// Keeps at least one item. With count 5, spending 4 leaves 1 and succeeds, but spending 5
		/// would leave 0 and fails without touching the count.
		/// </summary>
		public bool TrySpendKeepingOneFifth(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountFifth(num);
				return true;
			}
			return false;
		}
		public int OnInitialize()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		public bool TrySpendKeepingOneSeventhFlag(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountSeventh(num);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Lets the count reach zero. With count 3, amount 3 gives 0 and returns true, while amount
		/// 4 gives -1 and returns false with the count unchanged. A negative amount passes the
		/// check and raises the count.
		/// </summary>
		public bool TrySpendNinthFlag(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountNinth(num);
				return true;
			}
			return false;
		}
		public void AddEighth(int amount)
		{
			SetCountEighth(count + amount);
			ValueChanged.Invoke();
		}
		public bool TrySpendKeepingOneEighthInverted(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountEighth(num);
				return true;
			}
			return false;
		}
		public void AddNinth(int amount)
		{
			SetCountNinth(count + amount);
			ValueChanged.Invoke();
		}
		public bool TrySpendFourthUnflagged(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountFourth(num);
				return false;
			}
			return false;
		}
		/// <summary>
		/// LookupKey is static and so already set when it is passed to the base. The condition is
		/// built after the base constructor has run, using this instance.
		/// </summary>
		public ItemLevelUp(Telravo.Soomla.StorageManager storageManager, Defense.Core.Assets.ItemAsset asset)
			: base(storageManager, asset, null, LookupKey)
		{
			gate = new ObjectCondition(this);
		}
		public void AddFourth(int amount)
		{
			SetCountFourth(count + amount);
			ValueChanged.Invoke();
		}
		/// <summary>
		/// The count is updated before the save call runs. The other setters follow the same order.
		/// </summary>
		private void SetCountFirst(int value)
		{
			count = value;
			SaveToNew();
		}
		public void AddThird(int amount)
		{
			SetCountThird(count + amount);
			ValueChanged.Invoke();
		}
		public void AddSixth(int amount)
		{
			SetCountSixth(count + amount);
			ValueChanged.Invoke();
		}
		public int CaptureSnapshot()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		/// <summary>
		/// Shares SaveToSource with the fourth, sixth and seventh setters.
		/// </summary>
		private void SetCountSecond(int value)
		{
			count = value;
			SaveToSource();
		}
		public void AddSecond(int amount)
		{
			SetCountSecond(count + amount);
			ValueChanged.Invoke();
		}
		/// <summary>
		/// Shares SaveToPersistedValue with SetCountFifth.
		/// </summary>
		private void SetCountThird(int value)
		{
			count = value;
			SaveToPersistedValue();
		}
		public bool TrySpendFirstFlag(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountFirst(num);
				return true;
			}
			return false;
		}
		public bool TrySpendSecondInverted(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountSecond(num);
				return true;
			}
			return false;
		}
		public bool TrySpendKeepingOneThird(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountThird(num);
				return true;
			}
			return false;
		}
		public bool TrySpendSeventhInverted(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountSeventh(num);
				return true;
			}
			return false;
		}
		public int GetCountOrOne4()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		public void AddSixth2(int amount)
		{
			SetCountSixth(count + amount);
			ValueChanged.Invoke();
		}
		public int GetCountOrOne5()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		public void AddSeventh(int amount)
		{
			SetCountSeventh(count + amount);
			ValueChanged.Invoke();
		}
		private void SetCountFourth(int value)
		{
			count = value;
			SaveToSource();
		}
		private void SetCountFifth(int value)
		{
			count = value;
			SaveToPersistedValue();
		}
		private void SetCountSixth(int value)
		{
			count = value;
			SaveToSource();
		}
		public bool TrySpendKeepingOneFirstInverted(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountFirst(num);
				return true;
			}
			return false;
		}
		public int CloneSnapshot()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		/// <summary>
		/// Decrypted once when the class is first used and passed to the base by the constructor.
		/// It is the same for all instances.
		/// </summary>
		public static readonly string LookupKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
		{
			141, 127, 94, 235, 110, 119, 191, 239, 68, 7,
			81, 156, 148, 224, 247, 161, 235, 226, 139, 194,
			33, 135, 217, 253, 195, 215, 146, 155, 94, 252,
			62, 111, 108, 208, 93, 34, 69, 65, 115, 165,
			245, 45, 171, 204, 60, 140, 50, 180, 154, 67,
			245, 10, 237, 246, 180, 130, 246, 19, 185, 35,
			20, 176, 151, 119, 15, 64, 117, 103, 211, 97,
			114, 65, 184, 130, 215, 215, 214, 222, 61, 251,
			186, 165, 41, 162, 182, 183, 228, 219, 200, 141,
			226, 29, 114, 167, 156, 236, 137, 109, 118, 54,
			216, 29, 236, 132, 116, 34, 55, 39, 40, 245,
			42, 79, 53, 154, 204, 195, 44, 200, 30, 86,
			145, 245, 133, 209, 165, 225, 103, 29
		}, true);
		/// <summary>
		/// Static, so a listener hears changes from every ItemLevelUp instance and cannot tell
		/// which one changed. Only the Add methods invoke it.
		/// </summary>
		public static Telravo.NoArgEvent ValueChanged = new Telravo.NoArgEvent();
		public int GetCachedValue()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		public int GetCountOrZero5()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		private void SetCountSeventh(int value)
		{
			count = value;
			SaveToSource();
		}
		public bool TrySpendSecondFlag(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountSecond(num);
				return true;
			}
			return false;
		}
		public void AddNinth2(int amount)
		{
			SetCountNinth(count + amount);
			ValueChanged.Invoke();
		}
		public int GetLocalJson()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		public bool TrySpendKeepingOneFifthFlag(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountFifth(num);
				return true;
			}
			return false;
		}
		public void AddFifth2(int amount)
		{
			SetCountFifth(count + amount);
			ValueChanged.Invoke();
		}
		public void AddSecond2(int amount)
		{
			SetCountSecond(count + amount);
			ValueChanged.Invoke();
		}
		public void AddFifth3(int amount)
		{
			SetCountFifth(count + amount);
			ValueChanged.Invoke();
		}
		/// <summary>
		/// The only setter that saves through SaveToCurrent.
		/// </summary>
		private void SetCountEighth(int value)
		{
			count = value;
			SaveToCurrent();
		}
		public int GetCountOrZero7()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		/// <summary>
		/// The only setter that saves through SaveToLocalCache. It is used by AddNinth, AddNinth2
		/// and the ninth TrySpend methods.
		/// </summary>
		private void SetCountNinth(int value)
		{
			count = value;
			SaveToLocalCache();
		}
		public bool TrySpendKeepingOneFourthUnflagged(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountFourth(num);
				return false;
			}
			return false;
		}
		public void AddThird2(int amount)
		{
			SetCountThird(count + amount);
			ValueChanged.Invoke();
		}
		/// <summary>
		/// Only reads: 1 while the trigger is pending, otherwise the count, with nothing updated.
		/// </summary>
		public int OnDatabaseLost()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		public bool TrySpendFirst(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountFirst(num);
				return true;
			}
			return false;
		}
		public void AddFirst2(int amount)
		{
			SetCountFirst(count + amount);
			ValueChanged.Invoke();
		}
		public bool TrySpendSixthUnflagged(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountSixth(num);
				return false;
			}
			return false;
		}
		public int GetCountOrOne7()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 1;
			}
			return count;
		}
		public bool TrySpendKeepingOneThirdAlt(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountThird(num);
				return true;
			}
			return false;
		}
		public bool TrySpendKeepingOneEighthFlag(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountEighth(num);
				return true;
			}
			return false;
		}
		public bool TrySpendKeepingOneFifthUnflagged(int amount)
		{
			int num = count - amount;
			if (num >= 1)
			{
				SetCountFifth(num);
				return false;
			}
			return false;
		}
		/// <summary>
		/// Reads 0 while the trigger is pending and the count otherwise. Nothing is updated.
		/// </summary>
		public int OnUpdateRequested()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
		public bool TrySpendFourth(int amount)
		{
			int num = count - amount;
			if (num >= 0)
			{
				SetCountFourth(num);
				return true;
			}
			return false;
		}
		/// <summary>
		/// GetCountOrZero1, OnInitialize, CloneSnapshot, GetCachedValue, GetCountOrZero5,
		/// GetLocalJson, GetCountOrZero7 and OnUpdateRequested return the same value as this
		/// method.
		/// </summary>
		public int GetCountOrZero9()
		{
			if (PlayerStateChecks.IsTriggerPending(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
			{
				return 0;
			}
			return count;
		}
	}
}
