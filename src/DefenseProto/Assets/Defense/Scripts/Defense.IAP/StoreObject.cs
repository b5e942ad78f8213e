/*
 * Holds a store product's localized title, description, currency code and prices, copied from
 * Unity IAP ProductMetadata, as a PersistentRecord keyed by the product asset's marketID. Three
 * methods copy the same five fields and differ only in which base save method they call afterward.
 * The asset reference is kept alongside but is not serialized with the fields.
 */
using System;
using Telravo.Soomla;
using UnityEngine;
using UnityEngine.Purchasing;
using Defense.Core.Assets;

namespace Defense.IAP {
	[System.Serializable]
	public class StoreObject : PersistentRecord {
		[SerializeField]
		private string localizedTitle;
		[SerializeField]
		private string localizedDescription;
		[SerializeField]
		private string isoCurrencyCode;
		[SerializeField]
		private string localizedPrice;
		[SerializeField]
		private string localizedPriceString;

		/// <summary>
		/// Excluded from serialization, so after loading it holds only what the constructor set.
		/// </summary>
		[NonSerialized]
		private PuchasedAsset asset;

		public string LocalizedTitle {
			get {
				return localizedTitle;
			}
		}

		public string LocalizedDescription {
			get {
				return localizedDescription;
			}
		}

		public string IsoCurrencyCode {
			get {
				return isoCurrencyCode;
			}
		}

		public string LocalizedPrice {
			get {
				return localizedPrice;
			}
		}

		public string LocalizedPriceString {
			get {
				return localizedPriceString;
			}
		}

		/// <summary>
		/// Reading marketID throws if purchasedAsset is null, before the base constructor runs.
		/// </summary>
		public StoreObject(StorageManager storageManager, PuchasedAsset purchasedAsset) : base(storageManager, purchasedAsset.marketID) {
			asset = purchasedAsset;
		}
		
		public void ApplyProductMetadata(ProductMetadata metadata) {
			localizedTitle = metadata.localizedTitle;
			localizedDescription = metadata.localizedDescription;
			isoCurrencyCode = metadata.isoCurrencyCode;
			// decimal.ToString() without a format uses the current culture, so 4.99 may be stored
			// as "4,99".
			localizedPrice = metadata.localizedPrice.ToString();
			localizedPriceString = metadata.localizedPriceString;
			
			SaveToSource();
		}

		public void SyncProductMetadata(ProductMetadata metadata) {
			localizedTitle = metadata.localizedTitle;
			localizedDescription = metadata.localizedDescription;
			isoCurrencyCode = metadata.isoCurrencyCode;
			localizedPrice = metadata.localizedPrice.ToString();
			localizedPriceString = metadata.localizedPriceString;
			
			SaveToLocal();
		}

		public void RefreshProductMetadata(ProductMetadata metadata) {
			localizedTitle = metadata.localizedTitle;
			localizedDescription = metadata.localizedDescription;
			isoCurrencyCode = metadata.isoCurrencyCode;
			localizedPrice = metadata.localizedPrice.ToString();
			localizedPriceString = metadata.localizedPriceString;
			
			SaveToNew();
		}

		/// <summary>
		/// All three asset methods return the same reference and have no side effects.
		/// </summary>
		public PuchasedAsset SaveToCache() {
			return asset;
		}

		public PuchasedAsset FetchAsset() {
			return asset;
		}

		public PuchasedAsset ReadAsset() {
			return asset;
		}
	}
}
