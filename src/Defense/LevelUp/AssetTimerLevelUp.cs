/*
 * Keeps two serialized values for a timed level-up object, an asset id and a got flag, on top of
 * the LevelUpTimerObject base it extends. Each Assign, Grant or Revoke method changes one field
 * and then calls one of the base class's save methods. The variants differ only in which save they
 * call. The Read methods and the two properties return the fields unchanged. The constructor
 * passes LookupKey to the base, so every instance shares that one key.
 */
using System;
using Telravo.LevelUp;
using UnityEngine;
namespace Defense.LevelUp
{
	public class AssetTimerLevelUp : LevelUpTimerObject
	{
		/// <summary>
		/// Serialized with the object and written only by the Grant and Revoke methods, each of
		/// which saves right after the change.
		/// </summary>
		[SerializeField]
		private bool wasGet;
		[SerializeField]
		private string assetid;
		public string AssetId
		{
			get
			{
				return assetid;
			}
		}
		public bool WasGet
		{
			get
			{
				return wasGet;
			}
		}
		/// <summary>
		/// Decrypted once when the class is first used. Because it is static, it is set before any
		/// constructor passes it to the base.
		/// </summary>
		public static readonly string LookupKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
		{
			82, 245, 90, 101, 99, 205, 8, 96, 173, 174,
			244, 63, 26, 40, 48, 202, 144, 98, 100, 227,
			210, 214, 150, 203, 120, 45, 163, 238, 8, 65,
			86, 196, 102, 50, 85, 151, 163, 79, 100, 186,
			137, 245, 185, 73, 119, 51, 234, 29, 182, 186,
			32, 93, 236, 186, 70, 254, 93, 173, 59, 245,
			12, 23, 154, 79, 113, 232, 51, 248, 67, 161,
			53, 236, 84, 229, 178, 235, 186, 182, 197, 77,
			220, 115, 63, 225, 117, 193, 126, 118, 110, 43,
			192, 29, 130, 147, 57, 84, 69, 254, 74, 176,
			176, 126, 195, 21, 186, 6, 141, 169, 107, 27,
			69, 10, 209, 229, 132, 249, 116, 183, 237, 207,
			211, 111, 40, 134, 225, 113, 8, 38
		}, true);
		// the key's timer done: the map shows its key node (LevelUpManager.ChapterUnlocked)
		protected override void OnCompleteStarted()
		{
			MarkCompleteAndNotify();
		}
		/// <summary>
		/// Sets the id and saves at once. The other Assign methods do the same assignment and
		/// differ only in the base save method they call, so the caller picks the save path by
		/// picking the method.
		/// </summary>
		public void AssignAssetIdFirst(string assetId)
		{
			assetid = assetId;
			SaveToStorage();
		}
		/// <summary>
		/// The asset and duration go straight to the base, together with the shared LookupKey, null
		/// and an empty string.
		/// </summary>
		public AssetTimerLevelUp(Telravo.Soomla.StorageManager storageManager, Defense.Core.Assets.EventSettingAsset asset, TimeSpan duration)
			: base(storageManager, asset, duration, LookupKey, null, string.Empty)
		{
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet1()
		{
			return wasGet;
		}
		public void AssignAssetIdSecond(string assetId)
		{
			assetid = assetId;
			SaveToPersisted();
		}
		/// <summary>
		/// Clears the flag and saves through SaveToSource, the same path GrantWasGet and
		/// GrantWasGet2 use, so a grant and a later revoke write through the same save call.
		/// </summary>
		public void RevokeWasGet()
		{
			wasGet = false;
			SaveToSource();
		}
		public void AssignAssetIdThird(string assetId)
		{
			assetid = assetId;
			SaveToCurrent();
		}
		public void AssignAssetIdSecond2(string assetId)
		{
			assetid = assetId;
			SaveToPersisted();
		}
		public void AssignAssetIdFourth(string assetId)
		{
			assetid = assetId;
			SaveToLocal();
		}
		public void AssignAssetIdFifth(string assetId)
		{
			assetid = assetId;
			SaveToNew();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet2()
		{
			return wasGet;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet3()
		{
			return wasGet;
		}
		public void AssignAssetIdSixth(string assetId)
		{
			assetid = assetId;
			SaveToLocalCache();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet4()
		{
			return wasGet;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet5()
		{
			return wasGet;
		}
		public void GrantWasGet()
		{
			wasGet = true;
			SaveToSource();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string ReadAssetId1()
		{
			return assetid;
		}
		public void AssignAssetIdSixth2(string assetId)
		{
			assetid = assetId;
			SaveToLocalCache();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string ReadAssetId2()
		{
			return assetid;
		}
		/// <summary>
		/// Same flag change as GrantWasGet but saved through SaveToNew, the path AssignAssetIdFifth
		/// also uses.
		/// </summary>
		public void GrantWasGetThenRefresh()
		{
			wasGet = true;
			SaveToNew();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet6()
		{
			return wasGet;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet7()
		{
			return wasGet;
		}
		public void AssignAssetIdFourth2(string assetId)
		{
			assetid = assetId;
			SaveToLocal();
		}
		/// <summary>
		/// Sets the flag and saves through SaveToCurrent, the path AssignAssetIdThird also uses.
		/// </summary>
		public void GrantWasGetThenApply()
		{
			wasGet = true;
			SaveToCurrent();
		}
		public void GrantWasGet2()
		{
			wasGet = true;
			SaveToSource();
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string ReadAssetId3()
		{
			return assetid;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public string ReadAssetId4()
		{
			return assetid;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool ReadWasGet8()
		{
			return wasGet;
		}
		/// <summary>
		/// Sets the flag and saves through SaveToStorage, the path AssignAssetIdFirst also uses.
		/// </summary>
		public void GrantWasGetThenRecord()
		{
			wasGet = true;
			SaveToStorage();
		}
	}
}
