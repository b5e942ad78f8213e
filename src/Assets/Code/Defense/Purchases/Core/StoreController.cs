/*
 * Wraps Unity IAP for a fixed set of consumable offers. The constructor registers each offer with
 * a ConfigurationBuilder and wraps it in a StoreObject that shares one storage manager. An
 * InitializeStore method then hands this listener and the builder to UnityPurchasing, and
 * OnInitialized keeps the controller and the Apple extension and pushes store metadata into each
 * StoreObject. A BuyProduct method raises PurchaseStartedEvent and asks the controller to buy.
 * Unity IAP answers through ProcessPurchase or OnPurchaseFailed, and both raise
 * PurchaseFinishedEvent.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Purchasing.Security;
using Telravo;
using Telravo.Soomla;
using System.Collections.Generic;
using Defense.LevelUp;

using System;

using Defense.Analytic;
using Defense.Core.Assets;

namespace Defense.IAP
{

	/// <summary>
	/// Implements IStoreListener so it can be passed to UnityPurchasing.Initialize. The constructor
	/// must run with non-null offers before any InitializeStore call, and storeController stays
	/// null until Unity IAP calls OnInitialized.
	/// </summary>
	public class PurchaseManager : IStoreListener
	{

		/// <summary>
		/// Static, so listeners can subscribe without holding a reference to the manager.
		/// ProcessPurchase raises it with the offer just granted, after gold, rewards and the
		/// storage flush are done.
		/// </summary>
		public static OneArgEvent<StoreObject> PurchaseSucceededEvent = new OneArgEvent<StoreObject>();
		/// <summary>
		/// Raised at the end of OnInitialized, after every StoreObject has received its store
		/// metadata.
		/// </summary>
		public static NoArgEvent InitializedEvent = new NoArgEvent();
		/// <summary>
		/// Raised by the BuyProduct methods just before InitiatePurchase, and only when the product
		/// was found and is availableToPurchase.
		/// </summary>
		public static NoArgEvent PurchaseStartedEvent = new NoArgEvent();
		/// <summary>
		/// ProcessPurchase raises it for valid and invalid receipts alike, and so does each
		/// OnPurchaseFailed variant. Listeners can therefore treat it as the close of what
		/// PurchaseStartedEvent opened.
		/// </summary>
		public static NoArgEvent PurchaseFinishedEvent = new NoArgEvent();
		public static NoArgEvent RestoreFinishedEvent = new NoArgEvent();
		public NoArgEvent InitializationFailedEvent = new NoArgEvent();
		/// <summary>
		/// Holds one StoreObject per offer, in the order the constructor received them. The Find
		/// methods search it linearly and return the first match, or null when no marketID matches.
		/// </summary>
		internal List<StoreObject> storeObjects = new List<StoreObject>();



#pragma warning disable
		/// <summary>
		/// Built once at type initialization by LiteralDecryptor from the byte array. The
		/// constructor passes it as the key of the StorageManager that all StoreObjects share.
		/// </summary>
		public static readonly String StorageKey =  LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{129, 205, 228, 7, 106, 215, 126, 71, 200, 103, 230, 124, 179, 132, 252, 50, 231, 7, 76, 148, 35, 214, 250, 84, 99, 255, 209, 186, 122, 181, 182, 9, 147, 252, 172, 135, 210, 5, 191, 159, 170, 131, 255, 55, 141, 6, 166, 36, 199, 86, 103, 100, 77, 123, 106, 77, 208, 32, 250, 145, 5, 243, 189, 116, 34, 199, 169, 116, 89, 146, 180, 64, 247, 181, 112, 237, 179, 169, 195, 127, 126, 23, 165, 39, 16, 176, 71, 248, 74, 245, 23, 164, 116, 149, 44, 101, 1, 140, 72, 210, 184, 30, 121, 114, 202, 237, 189, 225, 246, 154, 210, 195, 134, 97, 145, 120, 191, 13, 54, 79, 191, 50, 106, 197, 153, 62, 66, 197},true);
#pragma warning restore

		/// <summary>
		/// Null until OnInitialized runs. The readiness checks test it before any product lookup.
		/// </summary>
		private IStoreController storeController;          // The Unity Purchasing system.
		/// <summary>
		/// Taken from the extension provider in OnInitialized. The restore methods call
		/// RestoreTransactions on it, and the refresh methods call RefreshAppReceipt.
		/// </summary>
		private IAppleExtensions appleExtensions;
		/// <summary>
		/// Created in the constructor with StorageKey and handed to every StoreObject, so all
		/// offers persist through the same storage.
		/// </summary>
		private Telravo.Soomla.StorageManager productsStorage;
		/// <summary>
		/// Stays null when the constructor gets null offers. In that case the InitializeStore
		/// methods throw instead of calling UnityPurchasing.
		/// </summary>
		private ConfigurationBuilder builder;

		/// <summary>
		/// The order here matters: the builder must be configured and given every product before an
		/// InitializeStore call hands it to UnityPurchasing.
		/// </summary>
		public PurchaseManager(List<PuchasedAsset> offers)
		{
			// With null offers nothing is set up: builder and productsStorage stay null and
			// storeObjects stays empty. An empty list still creates the builder and storage, but
			// with no products.
			if (offers == null) return;
			StandardPurchasingModule module = StandardPurchasingModule.Instance();
			// The builder collects the product definitions and store settings for the standard
			// purchasing module.
			builder = ConfigurationBuilder.Instance((IPurchasingModule)module);
			// Sets the Google Play public key taken from GlobalSettings on the module's Google
			// Play configuration.
			builder.Configure<IGooglePlayConfiguration>().SetPublicKey(GlobalSettings.Get().key64);
			// Created once per manager, so all offers read and write the same storage.
			productsStorage = new Telravo.Soomla.StorageManager (StorageKey);

			foreach (var item in offers)
			{
				// Each offer is registered as Consumable under its marketID, the same id the Find
				// methods and ProcessPurchase match on. For example, two offers yield two builder
				// products and StoreObjects at index 0 and 1.
				builder.AddProduct (item.marketID, ProductType.Consumable);
				var store= new StoreObject (productsStorage, item);
				storeObjects.Add (store);
			}
		}


		/// <summary>
		/// Returns the first StoreObject whose FetchAsset() marketID equals productId, or null when
		/// none does. The match is plain string equality, so case must agree.
		/// </summary>
		public StoreObject FindStoreObject(string productId)
		{
			StoreObject offer = null;
			offer = storeObjects.Find(o => o.FetchAsset().marketID == productId);
			return offer;
		}

		/// <summary>
		/// Runs the same linear search as FindStoreObject, but reads the id through ReadAsset().
		/// </summary>
		public StoreObject FindStoreObjectByProduct(string productId)
		{
			StoreObject offer = null;
			offer = storeObjects.Find(o => (o.ReadAsset()).marketID == productId);
			return offer;
		}

		/// <summary>
		/// ProcessPurchase uses this search to map a purchased product's definition id back to its
		/// offer, through ReadAsset().marketID.
		/// </summary>
		public StoreObject FindStoreObjectForPurchase(string productId)
		{
			StoreObject offer = null;
			offer = storeObjects.Find (o => o.ReadAsset().marketID == productId);
			return offer;
		}

		/// <summary>
		/// Runs the same search through ReadAsset(); it returns null when no offer carries
		/// productId.
		/// </summary>
		public StoreObject FindStoreObjectForRestore(string productId)
		{
			var offer = storeObjects.Find(o => o.ReadAsset().marketID == productId);
			return offer;
		}

		/// <summary>
		/// Runs the same search as FindStoreObject, through FetchAsset().
		/// </summary>
		public StoreObject FindStoreObjectByMarket(string productId)
		{
			var offer = storeObjects.Find(o => o.FetchAsset().marketID == productId);
			return offer;
		}

		/// <summary>
		/// True only after OnInitialized has set both the controller and the Apple extension.
		/// BuyProductG and the receipt refresh methods check it before dereferencing either field.
		/// </summary>
		public bool IsStoreReadyF()
		{
			return storeController != null && appleExtensions != null;
		}

		/// <summary>
		/// Called Unity IAP when the initialization is successfull
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="extensions"></param>
		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			// Unity IAP calls this once initialization succeeds. Both fields must be stored before
			// the loop below, which reads products from the controller.
			storeController = controller;
			appleExtensions = extensions.GetExtension<IAppleExtensions>();

			// Copies store metadata into every StoreObject by looking up the controller product
			// under the offer's marketID. With no offers the loop does nothing and the event still
			// fires.
			storeObjects.ForEach((offer) => {
				var it = storeController.products.WithID(offer.ReadAsset().marketID);
				offer.RefreshProductMetadata (it.metadata);
			});


			// Raised only after the loop, so subscribers see refreshed metadata.
			InitializedEvent.Invoke ();
		}

		/// <summary>
		/// Has the same effect as OnInitialized, but refreshes each offer through
		/// UpdateProductMetadata. It is not an IStoreListener callback, so Unity IAP never calls
		/// it.
		/// </summary>
		public void OnStoreInitializedA(IStoreController controller, IExtensionProvider extensions)
		{
			storeController = controller;
			appleExtensions = extensions.GetExtension<IAppleExtensions>();

			storeObjects.ForEach (UpdateProductMetadata);

			InitializedEvent.Invoke ();
		}


		private void OnReceiptRefreshedA(string receipt)
		{
		}

		private void OnReceiptRefreshedB(string receipt)
		{
		}

		private void OnReceiptRefreshedC(string receipt)
		{
		}

		private void OnReceiptRefreshedD(string receipt)
		{
		}

		private void OnReceiptRefreshedE(string receipt)
		{
		}

		private void OnReceiptRefreshFailedA()
		{
		}

		private void OnReceiptRefreshFailedB()
		{
		}

		private void OnReceiptRefreshFailedC()
		{
		}

		private void OnReceiptRefreshFailedD()
		{
		}

		private static void OnTransactionsRestoredA(bool success)
		{
		}

		private static void OnTransactionsRestoredB(bool success)
		{
		}

		private static void OnTransactionsRestoredC(bool success)
		{
		}

		private static void OnTransactionsRestoredD(bool success)
		{
		}

		public bool IsStoreReadyC()
		{
			return storeController != null && appleExtensions == null;
		}

		public bool IsStoreReadyB()
		{
			return storeController != null && appleExtensions == null;
		}

		public bool CanPurchaseA()
		{
			return storeController == null || appleExtensions != null;
		}

		public bool CanPurchaseC()
		{
			return storeController == null || appleExtensions != null;
		}

		public bool IsStoreReadyG()
		{
			return storeController != null && (appleExtensions) != null;
		}

		public bool IsStoreReadyE()
		{
			return storeController != null && appleExtensions == null;
		}

		public bool IsStoreReadyA()
		{
			return storeController != null && (appleExtensions) != null;
		}

		public bool CanPurchaseB()
		{
			return storeController == null || (appleExtensions) != null;
		}

		public bool IsStoreReadyH()
		{
			return storeController != null && appleExtensions == null;
		}

		public bool IsStoreReadyD()
		{
			return storeController != null && (appleExtensions) != null;
		}

		/// <summary>
		/// Looks up the controller product for the offer's FetchAsset() marketID and passes its
		/// metadata on. It needs storeController set, so it only works after initialization.
		/// </summary>
		private void UpdateProductMetadata(StoreObject s)
		{
			var marketItem = storeController.products.WithID (s.FetchAsset().marketID);
			s.RefreshProductMetadata (marketItem.metadata);
		}

		public void RestorePurchasesLambda()
		{
			// The Apple extension is dereferenced below, so both fields must be set.
			if (!IsStoreReadyG()) {
				return;
			}
			// Restore runs only on iPhone and macOS players; on any other platform this call does
			// nothing. The callback ignores the success flag.
			if (Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				appleExtensions.RestoreTransactions((bool success) => {
				});
			}
		}

		/// <summary>
		/// Raises the purchase failed event.
		/// </summary>
		/// <param name="product">Product.</param>
		/// <param name="reason">Reason.</param>
		public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
		{	
			// IStoreListener callback for a failed purchase. Product and reason are not used; the
			// method only raises the finished event.
			PurchaseFinishedEvent.Invoke();
		}

		public void OnInitializeFailed(InitializationFailureReason error)
		{
			switch (error) {
			case InitializationFailureReason.PurchasingUnavailable:
				break;
			case InitializationFailureReason.NoProductsAvailable:
				break;
			case InitializationFailureReason.AppNotKnown:
				break;
			}
		}

		public void OnPurchaseFailedE(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedG(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedF(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedH(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedC(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedI(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedA(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedB(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		public void OnPurchaseFailedD(Product product, PurchaseFailureReason reason)
		{
			PurchaseFinishedEvent.Invoke();
		}

		/// <summary>
		/// Called Unity IAP when the purchase is successfull
		/// </summary>
		/// <param name="args">Product info</param>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
			// IStoreListener callback for a completed transaction. A receipt counts as valid
			// unless Validate throws IAPSecurityException; the parsed result is never inspected.
			bool iapValid = true;
			// The validator is built from the Google Play and Apple tangle data and the app's
			// bundle identifier, so it checks receipts against this app.
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

			try
			{
				var result = validator.Validate(args.purchasedProduct.receipt);
			}
			catch (IAPSecurityException)
			{
				// With an invalid receipt nothing is granted. An NJCENNCHIED analytics event is
				// sent, and the method still falls through to PurchaseFinishedEvent and Complete.
				iapValid = false;
				var analitcTest = new NJCENNCHIED ();
				Singleton<AnaliticManager>.Instance2.SendEvent (analitcTest);

			}

			if (iapValid)
			{
				// Maps the store's product id back to the offer through ReadAsset().marketID.
				var store = this.FindStoreObjectForPurchase (args.purchasedProduct.definition.id);

				// Diamonds are granted first, then the optional Catalog call, then the rewards.
				Singleton<LevelUpManager>.Instance2.AddGold (store.ReadAsset().diamonds);
				if (store.ReadAsset().disableInterlisteners) {
					Singleton<LevelUpManager>.Instance2.Catalog.IEBFDGGIFEG ();
				}

				// A null rewards list means the offer grants diamonds only. Each listed reward
				// goes to ApplyReward with true as its second argument.
				if (store.ReadAsset().rewards != null) {
					foreach (var reward in store.ReadAsset().rewards) {
						Singleton<LevelUpManager>.Instance2.ApplyReward (reward, true);
					}
				}

				// Flushes pending storage writes only after gold and rewards are applied, so a
				// single flush persists the whole grant before analytics and listeners run.
				Singleton<LevelUpManager>.Instance2.StorageManager.FlushDirtyValuesForEach ();

				MJHGIIEGHHI analiticsEvent;
				analiticsEvent = new MJHGIIEGHHI(store.ReadAsset());
				Singleton<AnaliticManager>.Instance2.SendEvent (analiticsEvent);



				// Raised last in the valid branch, so subscribers see gold, rewards and saved
				// storage already updated.
				PurchaseSucceededEvent.Invoke (store);
			}

			// Raised whether or not the receipt validated.
			PurchaseFinishedEvent.Invoke ();

			// Complete tells Unity IAP the transaction is finished, so it is not delivered again,
			// even after a failed validation.
			return PurchaseProcessingResult.Complete;
		}

		public PurchaseProcessingResult ProcessPurchaseB(PurchaseEventArgs args)
		{
			bool iapValid = false;
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

			var result = validator.Validate(args.purchasedProduct.receipt);

			if (iapValid)
			{
				var store = this.FindStoreObjectForPurchase(args.purchasedProduct.definition.id);
				Singleton<LevelUpManager>.Instance2.AddGold(store.ReadAsset().diamonds);

				if (store.ReadAsset().disableInterlisteners)
				{
					Singleton<LevelUpManager>.Instance2.Catalog.MBNOCFFBJAM();
				}

				if (store.FetchAsset().rewards != null)
				{
					foreach (RewardAsset reward in store.ReadAsset().rewards)
					{
						Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
					}
				}

				Singleton<LevelUpManager>.Instance2.StorageManager.FlushDirtyValues();

				MJHGIIEGHHI analiticsEvent;
				analiticsEvent = new MJHGIIEGHHI(store.FetchAsset());
				Singleton<AnaliticManager>.Instance2.SendEvent(analiticsEvent);

				PurchaseSucceededEvent.Invoke (store);
			}

			PurchaseFinishedEvent.Invoke ();
			return PurchaseProcessingResult.Pending;
		}

		public PurchaseProcessingResult ProcessPurchaseC(PurchaseEventArgs args)
		{
			bool iapValid = true;
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

			var result = validator.Validate(args.purchasedProduct.receipt);

			if (iapValid)
			{
				var store = this.FindStoreObject(args.purchasedProduct.definition.id);
				Singleton<LevelUpManager>.Instance2.AddGold(store.FetchAsset().diamonds);

				if (store.ReadAsset().disableInterlisteners)
				{
					Singleton<LevelUpManager>.Instance2.Catalog.AJFBLHLHHEI();
				}

				if (store.SaveToCache().rewards != null)
				{
					foreach (RewardAsset reward in store.ReadAsset().rewards)
					{
						Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
					}
				}

				Singleton<LevelUpManager>.Instance2.StorageManager.FlushDirtyValues();


				MJHGIIEGHHI analiticsEvent;
				analiticsEvent = new MJHGIIEGHHI(store.SaveToCache());


				Singleton<AnaliticManager>.Instance2.SendEvent(analiticsEvent);

				PurchaseSucceededEvent.Invoke (store);
			}

			PurchaseFinishedEvent.Invoke ();
			return PurchaseProcessingResult.Pending;
		}

		public PurchaseProcessingResult ProcessPurchaseD(PurchaseEventArgs args)
		{
			bool iapValid = false;
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

			var result = validator.Validate(args.purchasedProduct.receipt);

			if (iapValid)
			{
				var store = this.FindStoreObjectForPurchase(args.purchasedProduct.definition.id);

				Singleton<LevelUpManager>.Instance2.AddGold (store.ReadAsset().diamonds);
				if (store.FetchAsset().disableInterlisteners) {
					Singleton<LevelUpManager>.Instance2.Catalog.AJFBLHLHHEI ();
				}

				if (store.SaveToCache().rewards != null) {
					foreach (var reward in store.SaveToCache().rewards) {
						Singleton<LevelUpManager>.Instance2.ApplyReward (reward, true);
					}
				}
					
				Singleton<LevelUpManager>.Instance2.StorageManager.FlushDirtyValuesForEach ();



				MJHGIIEGHHI analiticsEvent;
				analiticsEvent = new MJHGIIEGHHI(store.SaveToCache());
				Singleton<AnaliticManager>.Instance2.SendEvent(analiticsEvent);

				PurchaseSucceededEvent.Invoke (store);
			}


			PurchaseFinishedEvent.Invoke ();
			return PurchaseProcessingResult.Complete;
		}

		public PurchaseProcessingResult ProcessPurchaseE(PurchaseEventArgs args)
		{
			bool iapValid = true;
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

			var result = validator.Validate(args.purchasedProduct.receipt);

			if (iapValid)
			{
				var store = this.FindStoreObject(args.purchasedProduct.definition.id);
				Singleton<LevelUpManager>.Instance2.AddGold(store.ReadAsset().diamonds);

				if (store.SaveToCache().disableInterlisteners)
				{
					Singleton<LevelUpManager>.Instance2.Catalog.IEBFDGGIFEG();
				}

				if (store.FetchAsset().rewards != null)
				{
					foreach (var reward in store.FetchAsset().rewards)
					{
						Singleton<LevelUpManager>.Instance2.ApplyReward(reward, true);
					}
				}

				Singleton<LevelUpManager>.Instance2.StorageManager.FlushDirtyValuesForEach();

				MJHGIIEGHHI analiticsEvent;
				analiticsEvent = new MJHGIIEGHHI(store.ReadAsset());
				Singleton<AnaliticManager>.Instance2.SendEvent(analiticsEvent);

				PurchaseSucceededEvent.Invoke(store);
			}

			PurchaseFinishedEvent.Invoke();
			return PurchaseProcessingResult.Pending;
		}

		public PurchaseProcessingResult ProcessPurchaseF(PurchaseEventArgs args)
		{
			bool iapValid = true;
			var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);

			var result = validator.Validate(args.purchasedProduct.receipt);

			if (iapValid)
			{
				var store = this.FindStoreObjectByProduct(args.purchasedProduct.definition.id);
				Singleton<LevelUpManager>.Instance2.AddGold(store.FetchAsset().diamonds);

				if (store.SaveToCache().disableInterlisteners)
				{
					Singleton<LevelUpManager>.Instance2.Catalog.NDMGEBIPPBM();
				}

				if (store.ReadAsset().rewards != null)
				{
					foreach (RewardAsset reward in store.ReadAsset().rewards)
					{
						Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
					}
				}

				Singleton<LevelUpManager>.Instance2.StorageManager.FlushDirtyValuesForEach();

				MJHGIIEGHHI analiticsEvent;
				analiticsEvent = new MJHGIIEGHHI(store.ReadAsset());
				Singleton<AnaliticManager>.Instance2.SendEvent(analiticsEvent);

				PurchaseSucceededEvent.Invoke(store);
			}

			PurchaseFinishedEvent.Invoke();
			return PurchaseProcessingResult.Complete;
		}

		public void RestorePurchasesGeneric()
		{
			if (!IsStoreReadyG()) {
				return;
			}
			if (Application.platform == RuntimePlatform.WindowsPlayer ||
				Application.platform == RuntimePlatform.OSXEditor) {
				appleExtensions.RestoreTransactions (OnTransactionsRestoredB);
			}
		}

		public void RestorePurchasesPrimary()
		{
			if (!IsStoreReadyG()) {
				return;
			}
			// If we are running on an Apple device ... 
			if (Application.platform == RuntimePlatform.OSXPlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				// ... begin restoring purchases
				appleExtensions.RestoreTransactions (OnTransactionsRestoredA);
			}
		}

		public void RestorePurchasesMac()
		{
			if (!IsStoreReadyH()) {
				return;
			}
			if (Application.platform == RuntimePlatform.WindowsWebPlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				appleExtensions.RestoreTransactions (OnTransactionsRestoredB);
			}
		}

		public void RestorePurchasesIos()
		{
			if (!CanPurchaseA()) {
				return;
			}
			if (Application.platform == RuntimePlatform.WindowsEditor ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				appleExtensions.RestoreTransactions (OnTransactionsRestoredA);
			}
		}

		public void RestorePurchasesAndroid()
		{
			if (!IsStoreReadyG()) {
				return;
			}
			if (Application.platform == RuntimePlatform.WindowsPlayer ||
				Application.platform == RuntimePlatform.OSXEditor) {
				appleExtensions.RestoreTransactions (OnTransactionsRestoredC);
			}
		}

		public void BuyProductA(String productId){
				try {
					if (this.CanPurchaseA ()) {
						// look up Product reference with product ID
						var product = storeController.products.WithID (productId);

						// If the look up found a product for this device's store and that product is ready to be sold ... 
						if (product != null && product.availableToPurchase) {
							PurchaseStartedEvent.Invoke ();
							storeController.InitiatePurchase (product);
						}
					}
				} catch (Exception e) {
				}
		}

		public void OnInitFailureReasonA(InitializationFailureReason error){
			switch (error) {
				case InitializationFailureReason.PurchasingUnavailable:
					break;
				case InitializationFailureReason.NoProductsAvailable:
					break;
				case InitializationFailureReason.AppNotKnown:
					break;
			}
		}

		public void OnInitFailureReasonB(InitializationFailureReason error){
			switch (error) {
				case InitializationFailureReason.PurchasingUnavailable:
					break;
				case InitializationFailureReason.NoProductsAvailable:
					break;
				case InitializationFailureReason.AppNotKnown:
					break;
			}
		}

		public void OnInitFailureReasonF(InitializationFailureReason error){
			switch (error) {
				case InitializationFailureReason.PurchasingUnavailable:
					break;
				case InitializationFailureReason.NoProductsAvailable:
					break;
				case InitializationFailureReason.AppNotKnown:
					break;
			}
		}

		public void OnInitFailureReasonE(InitializationFailureReason error){
			switch (error) {
				case InitializationFailureReason.PurchasingUnavailable:
					break;
				case InitializationFailureReason.NoProductsAvailable:
					break;
				case InitializationFailureReason.AppNotKnown:
					break;
			}
		}

		public void OnInitFailureReasonD(InitializationFailureReason error){
			switch (error) {
				case InitializationFailureReason.PurchasingUnavailable:
					break;
				case InitializationFailureReason.NoProductsAvailable:
					break;
				case InitializationFailureReason.AppNotKnown:
					break;
			}
		}

		/// <summary>
		/// Asks the Apple extension for a fresh app receipt once both fields are set. On success it
		/// calls OnReceiptRefreshedD, and on failure OnReceiptRefreshFailedD.
		/// </summary>
		public void RefreshReceiptQuaternary()
		{
			if (!IsStoreReadyG()) {
				return;
			}
			// If we are running on an Apple device ... 
			if (Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				// This runs only on iPhone and macOS players; elsewhere the method returns without
				// a request.
				appleExtensions.RefreshAppReceipt (OnReceiptRefreshedD, OnReceiptRefreshFailedD);
			}
		}

		public void RefreshReceiptPrimary()
		{
			// Both the controller and the Apple extension come from OnInitialized; appleExtensions
			// is dereferenced below.
			if (!IsStoreReadyF()) {
				return;
			}
			if (Application.platform == RuntimePlatform.OSXWebPlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				appleExtensions.RefreshAppReceipt (OnReceiptRefreshedA , OnReceiptRefreshFailedA);
			}
		}

		public void RefreshReceiptSecondary()
		{
			if (!IsStoreReadyF()) {
				return;
			}
			if (Application.platform == RuntimePlatform.WindowsPlayer ||
				Application.platform == RuntimePlatform.OSXEditor) {
				appleExtensions.RefreshAppReceipt (OnReceiptRefreshedB, OnReceiptRefreshFailedB);
			}
		}

		public void RefreshReceiptQuinary()
		{
			if (!CanPurchaseA()) {
				return;
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.OSXEditor) {
				appleExtensions.RefreshAppReceipt (OnReceiptRefreshedD, OnReceiptRefreshFailedB);
			}
		}

		public void BuyProductC(String productId){
				try {
					if (this.CanPurchaseC ()) {
						// look up Product reference with product ID
						var product = storeController.products.WithID (productId);

						// If the look up found a product for this device's store and that product is ready to be sold ... 
						if (product != null && product.availableToPurchase) {
							PurchaseStartedEvent.Invoke ();
							storeController.InitiatePurchase (product);
						}
					}
				} catch (Exception e) {
				}
		}

		public void BuyProductD(String productId){
			if (this.CanPurchaseB ()) {
				// look up Product reference with product ID
				var product = storeController.products.WithID (productId);

				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase) {
					PurchaseStartedEvent.Invoke ();
					storeController.InitiatePurchase (product);
				}
			}
		}

		/// <summary>
		/// Starts a purchase once both the controller and the Apple extension are set. Before that,
		/// the call does nothing and no event fires.
		/// </summary>
		public void BuyProductE(String productId){
				
				try {	
					if (this.IsStoreReadyG ()) {
						// look up Product reference with product ID
						var product = storeController.products.WithID (productId);

						// If the look up found a product for this device's store and that product is ready to be sold ... 
						if (product != null && product.availableToPurchase) {
							// The event fires only when the id exists in the controller's product
							// collection and that product is availableToPurchase. An unknown id or
							// an unavailable product returns silently.
							PurchaseStartedEvent.Invoke ();
							// The outcome arrives later through ProcessPurchase or
							// OnPurchaseFailed, which raise PurchaseFinishedEvent.
							storeController.InitiatePurchase (product);
						}
					}
				} catch (Exception e) {
				}
		}

		public void BuyProductF(String productId){
			if (this.CanPurchaseA ()) {
				// look up Product reference with product ID
				var product = storeController.products.WithID (productId);

				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase) {
					PurchaseStartedEvent.Invoke ();
					storeController.InitiatePurchase (product);
				}
			}
		}

		/// <summary>
		/// Follows the same flow as BuyProductE, gated by IsStoreReadyF and without a try block, so
		/// any exception from the lookup or InitiatePurchase reaches the caller.
		/// </summary>
		public void BuyProductG(String productId){
			if (this.IsStoreReadyF ()) {
				// look up Product reference with product ID
				var product = storeController.products.WithID (productId);

				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase) {
					PurchaseStartedEvent.Invoke ();
					// Unity IAP replies asynchronously through ProcessPurchase or
					// OnPurchaseFailed.
					storeController.InitiatePurchase (product);
				}
			}
		}

		public void BuyProductH(String productId)
		{
				try {
					if (this.IsStoreReadyC ()) {
						// look up Product reference with product ID
						var product = storeController.products.WithID (productId);

						// If the look up found a product for this device's store and that product is ready to be sold ... 
						if (product != null && product.availableToPurchase) {
							PurchaseStartedEvent.Invoke ();
							storeController.InitiatePurchase (product);
						}
					}
				} catch (Exception e) {
				}
		}

		public void BuyProductB(String productId)
		{
				try {
					if (this.CanPurchaseA ()) {
						// look up Product reference with product ID
						var product = storeController.products.WithID (productId);

						// If the look up found a product for this device's store and that product is ready to be sold ... 
						if (product != null && product.availableToPurchase) {
							PurchaseStartedEvent.Invoke ();
							storeController.InitiatePurchase (product);
						}
					}
				} catch (Exception e) {
				}
		}

		public void RestorePurchasesTvos()
		{
			if (!CanPurchaseC()) {
				return;
			}
			if (Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
				appleExtensions.RestoreTransactions (OnTransactionsRestoredD);
			}
		}

		public void RefreshReceiptSenary()
		{
			if (!IsStoreReadyC()) {
				return;
			}
			if (Application.platform == RuntimePlatform.OSXPlayer ||
				Application.platform == RuntimePlatform.OSXEditor) {
				appleExtensions.RefreshAppReceipt (OnReceiptRefreshedE, OnReceiptRefreshFailedB);
			}
		}

		public void RefreshReceiptTertiary()
		{
			if (!IsStoreReadyE()) {
				return;
			}
			if (Application.platform == RuntimePlatform.WindowsWebPlayer ||
				Application.platform == RuntimePlatform.OSXPlayer) {
					appleExtensions.RefreshAppReceipt (OnReceiptRefreshedC, OnReceiptRefreshFailedC);
			}
		}
			
		/// <summary>
		/// Hands this listener and the configured builder to UnityPurchasing. The result arrives
		/// later through OnInitialized or OnInitializeFailed.
		/// </summary>
		public void InitializeStoreG()
		{
			// builder is null only when the constructor received null offers. In that case a
			// NullReferenceException is thrown here and Unity IAP is never started.
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				// The builder must already hold every offer, which the constructor guarantees
				// before this call.
				UnityPurchasing.Initialize (this, builder);
			}
		}

		/// <summary>
		/// Does the same as InitializeStoreG: it throws when builder is null and otherwise
		/// initializes UnityPurchasing with this listener.
		/// </summary>
		public void InitializeStoreH()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		public void InitializeStoreC()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		public void InitializeStoreA()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		public void InitializeStoreB()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		public void InitializeStoreD()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		public void InitializeStoreF()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		/// <summary>
		/// Does the same as InitializeStoreG. Each call passes this instance as the listener, so
		/// callbacks update this manager's fields.
		/// </summary>
		public void InitializeStoreE()
		{
			if (builder == null) {
				throw new System.NullReferenceException ();
			} else {
				UnityPurchasing.Initialize (this, builder);
			}
		}

		public void OnInitFailureReasonC(InitializationFailureReason error)
		{
			switch (error) {
			case InitializationFailureReason.PurchasingUnavailable:
				break;
			case InitializationFailureReason.NoProductsAvailable:
				break;
			case InitializationFailureReason.AppNotKnown:
				break;
			}
		}

		public void OnInitFailureReasonG(InitializationFailureReason error)
		{
			switch (error) {
			case InitializationFailureReason.PurchasingUnavailable:
				break;
			case InitializationFailureReason.NoProductsAvailable:
				break;
			case InitializationFailureReason.AppNotKnown:
				break;
			}
		}
	}
}
