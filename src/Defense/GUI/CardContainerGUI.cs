/*
 * Shows one card upgrade as a clickable UI card: SetAsset fills the image, localized name and the
 * badge matching its choose type, and a click plays the reveal animation with a sound.
 */
using Defense;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace Defense.GUI
{
	public class CardContainerGUI : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
	{
		public bool IsInteractable;

		public Image CardImage;

		public Text DescriptionText;

		public Animator CardAnimator;

		public GameObject TypeOneBadge;

		public GameObject TypeTwoBadge;

		public GameObject TypeThreeBadge;

		private CardUpgrade cardUpgrade;

		public void SetAsset(CardUpgrade arg)
		{
			cardUpgrade = arg;
			AssetBase asset = arg.GetCardAssetOrNull();
			// With no asset, only cardUpgrade changes; the image, text and badges keep what they
			// showed before.
			if (asset != null)
			{
				CardImage.sprite = asset.GetIcon().Value;
				// Resizes the image to the new sprite's own pixel size so icons of different sizes
				// are not stretched.
				CardImage.SetNativeSize();
				DescriptionText.text = LocalizationManager.GetTextByTag(asset.GetNameTag(), false);
				TypeOneBadge.SetActive(asset.GetCardChooseType() == CardChooseType.TypeOne);
				TypeTwoBadge.SetActive(asset.GetCardChooseType() == CardChooseType.TypeTwo);
				TypeThreeBadge.SetActive(asset.GetCardChooseType() == CardChooseType.TypeThree);
			}
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			// "Show" must name a trigger parameter in the animator controller; each click sets it
			// again.
			CardAnimator.SetTrigger("Show");
			Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().cardOpen, false);
		}
	}
}
