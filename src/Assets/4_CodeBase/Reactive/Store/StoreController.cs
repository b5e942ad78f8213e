/*
 * Keeps a single store controller alive across scene loads and builds a PurchaseManager from the
 * purchased-asset list that AssetDataBaseManager returns. Start runs a coroutine that assigns
 * ActiveStore at once but calls InitializeStoreC only two frames later. The lookup methods search
 * the manager's storeObjects for an entry whose ReadAsset, SaveToCache or FetchAsset result equals
 * a given PuchasedAsset. The action methods pass the asset's marketID to one of the manager's
 * BuyProduct variants. Every member returns null or does nothing while ActiveStore is unset, which
 * is the case before Start runs.
 */
using UnityEngine.UI;

using Telravo;
using System.Collections;
using Defense.Core.Assets;

namespace Defense.IAP
{
	public class StoreController : Singleton<StoreController>
	{
		// ReSharper disable once InconsistentNaming
		PurchaseManager xl;
		/// <summary>
		/// Wraps the xl field. The setter is private, so only InitializeStore replaces the manager.
		/// </summary>
		public PurchaseManager ActiveStore
		{
			get { return xl; }
			private set { xl = value; }
		}

		void Awake()
		{
			// Keeps this object, and the PurchaseManager it holds, alive when a new scene loads.
			DontDestroyOnLoad(gameObject);
		}

		void Start()
		{
			// Runs as a coroutine because InitializeStore waits across frames between creating and
			// initializing the store.
			base.StartCoroutine(InitializeStore());
		}

		IEnumerator InitializeStore()
		{
			// Assigned during the coroutine's first step, inside Start, so ActiveStore is non-null
			// from then on even though InitializeStoreC has not run yet. For two frames the
			// lookups and actions therefore work against an uninitialized manager.
			ActiveStore = new PurchaseManager(Singleton<AssetDataBaseManager>.Instance2.GetPurchasedAssets());
			// Each yield return null resumes on the next frame. Together the two delay
			// InitializeStoreC by two frames, and removing them would call it within the same
			// frame as Start.
			yield return null;
			yield return null;
			ActiveStore.InitializeStoreC();
		}

		/// <summary>
		/// Find with a predicate returns the first match in list order, or null when nothing
		/// matches. For example, if entries at index 2 and 5 both return the asset from ReadAsset,
		/// the entry at index 2 is returned. ReadAsset is also the key for the Secondary, Tertiary,
		/// Quaternary, Quinary, Septenary and Denary lookups.
		/// </summary>
		internal StoreObject FindItemForAsset(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				// Uses == on the returned value, so the match depends on how PuchasedAsset defines
				// equality.
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		/// <summary>
		/// Same search keyed on SaveToCache, as in the StoreTwo, Primary, Octonary, Undenary and
		/// Duodenary lookups.
		/// </summary>
		internal StoreObject FindItemForAssetInActive(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.SaveToCache() == puchasedAsset);
			}
			return null;
		}

		/// <summary>
		/// Same search keyed on FetchAsset, as in the Backup, Cache, Senary, Nonary, Tredenary and
		/// Quattuordenary lookups.
		/// </summary>
		internal StoreObject FindItemForAssetByHandle(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInStoreTwo(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.SaveToCache() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInBackup(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInCache(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInPrimary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.SaveToCache() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInSecondary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInTertiary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInQuaternary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInQuinary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInSenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInSeptenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInOctonary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.SaveToCache() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInNonary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInDenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.ReadAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInUndenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.SaveToCache() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInDuodenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.SaveToCache() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInTredenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		internal StoreObject FindItemForAssetInQuattuordenary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore != null)
			{
				return ActiveStore.storeObjects.Find((StoreObject storeObject) => storeObject.FetchAsset() == puchasedAsset);
			}
			return null;
		}

		/// <summary>
		/// Forwards only marketID and does not check that the asset has a matching entry in
		/// storeObjects. ConfirmPurchaseOnQuinary, ReleaseAssetOnSecondary and ReleaseAssetOnActive
		/// make the same BuyProductD call.
		/// </summary>
		internal void AcknowledgePurchase(PuchasedAsset puchasedAsset)
		{
			// A call made before Start has run is dropped silently and is neither queued nor
			// retried.
			if (ActiveStore == null) {
				return;
			}
			// puchasedAsset is dereferenced only after the store check, so a null asset throws a
			// NullReferenceException only when a store exists.
			ActiveStore.BuyProductD(puchasedAsset.marketID);
		}

		/// <summary>
		/// Calls BuyProductF, the same call ReleaseAssetOnPrimary makes.
		/// </summary>
		internal void ConsumePurchase(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductF(puchasedAsset.marketID);
		}

		internal void ConfirmPurchaseOnQuinary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductD(puchasedAsset.marketID);
		}

		/// <summary>
		/// Only this method calls BuyProductC.
		/// </summary>
		internal void ConfirmPurchaseOnPrimary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductC(puchasedAsset.marketID);
		}

		/// <summary>
		/// BuyProductE is also used by ConfirmPurchaseOnActive and CompletePurchaseOnTertiary.
		/// </summary>
		internal void RestorePurchaseOnActive(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductE(puchasedAsset.marketID);
		}

		internal void ReleaseAssetOnSecondary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductD(puchasedAsset.marketID);
		}

		/// <summary>
		/// Only this method calls BuyProductG.
		/// </summary>
		internal void CompletePurchaseOnActive(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductG(puchasedAsset.marketID);
		}

		/// <summary>
		/// Calls BuyProductH, as ConfirmPurchaseOnSecondary does.
		/// </summary>
		internal void ReleaseAssetOnTertiary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductH(puchasedAsset.marketID);
		}

		internal void ConfirmPurchaseOnSecondary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductH(puchasedAsset.marketID);
		}

		/// <summary>
		/// BuyProductA is shared with ConfirmPurchaseOnQuaternary and CompletePurchaseOnPrimary.
		/// </summary>
		internal void ConfirmPurchaseOnTertiary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductA(puchasedAsset.marketID);
		}

		internal void ConfirmPurchaseOnQuaternary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductA(puchasedAsset.marketID);
		}

		internal void ConfirmPurchaseOnActive(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductE(puchasedAsset.marketID);
		}

		internal void CompletePurchaseOnPrimary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductA(puchasedAsset.marketID);
		}

		/// <summary>
		/// Only this method calls BuyProductB.
		/// </summary>
		internal void CompletePurchaseOnSecondary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductB(puchasedAsset.marketID);
		}

		internal void CompletePurchaseOnTertiary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductE(puchasedAsset.marketID);
		}

		internal void ReleaseAssetOnActive(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductD(puchasedAsset.marketID);
		}

		/// <summary>
		/// Calls BuyProductF, the same as ConsumePurchase, so both reach the manager identically
		/// for a given marketID.
		/// </summary>
		internal void ReleaseAssetOnPrimary(PuchasedAsset puchasedAsset)
		{
			if (ActiveStore == null) {
				return;
			}
			ActiveStore.BuyProductF(puchasedAsset.marketID);
		}
	}
}
