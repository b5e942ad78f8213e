/*
 * Fills a scrolling window with purchasable diamond items from the asset database, leaving out
 * items flagged as offers. When the level tier shows an offer and makes it available, one offer
 * container built from a second prefab is added first. The click handler, which a finished
 * purchase also triggers, closes the window. Closing restores the GUI messenger only in the level
 * scene, then loads the previous scene.
 */
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.IAP;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class DiamondGUIController : ScrollWindows<PuchasedAsset, DiamondContainer>
	{
		public Button ConfirmButton;

		public DiamondContainer ContainerPrefab2;

		protected void Awake()
		{
			this.ConfirmButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.CloseButton));
			// A finished purchase takes the same path as a container click, so the window closes
			// after buying.
			PurchaseManager.PurchaseFinishedEvent.AddListener(new UnityEngine.Events.UnityAction(this.OnPurchaseFinished));
		}

		public override void CloseButton()
		{
			Debug.Log("Close");
			if (Singleton<Loader>.Instance2.CurrentScene == SceneNames.LevelSceneName)
			{
				GuiMessenger.Restore();
			}
			Singleton<Loader>.Instance2.LoadLastSceneNotAcync();
		}

		protected override List<PuchasedAsset> GetScriptableList()
		{
			// Offer items are excluded here because the offer is added on its own in
			// PopulateRoutine.
			return Singleton<AssetDataBaseManager>.Instance2.GetPurchasedAssets().FindAll((PuchasedAsset asset) => !asset.offer);
		}

		protected override IEnumerator PopulateRoutine()
		{
			if (!Singleton<LevelUpManager>.Instance2.Tier.IsOfferHidden(false) && Singleton<LevelUpManager>.Instance2.Tier.IsOfferAvailable())
			{
				DiamondContainer container = Object.Instantiate<DiamondContainer>(this.ContainerPrefab2);
				container.transform.SetParent(this.ContainerRoot, false);
				// Takes the first Android offer, so that list must be non-empty whenever the tier
				// checks pass.
				PuchasedAsset offer = Singleton<AssetDataBaseManager>.Instance2.GetAndroidOffers()[0];
				container.SetSelected(offer);
				container.Clicked.AddListener(new UnityEngine.Events.UnityAction(this.OnContainerClicked));
			}
			// Runs after the offer is added, so the offer container is parented to ContainerRoot
			// before the base routine adds anything.
			yield return base.PopulateRoutine();
			yield break;
		}

		protected override void OnContainerClicked()
		{
			// Base click handling runs before the window closes and the scene changes.
			base.OnContainerClicked();
			this.CloseButton();
		}

		private void OnPurchaseFinished()
		{
			this.OnContainerClicked();
		}
	}
}
