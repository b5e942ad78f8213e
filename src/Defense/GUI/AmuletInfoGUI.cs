using Defense.Core.Assets;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	// The amulet's card shown while the player holds its slot in the level (AmuletSlotControllerLevel).
	public class AmuletInfoGUI : MonoBehaviour
	{
		public Text TitleText;
		public Text DescriptionText;
		public Image IconImage;

		/// <summary>
		/// asset and its icon145enable must be set. The enabled icon is always used here.
		/// </summary>
		public void SetAsset(AmuletAsset asset)
		{
			TitleText.text = LocalizationManager.GetTextByTag(asset.name_tag, false);
			DescriptionText.text = LocalizationManager.GetTextByTag(asset.description_tag, false);
			IconImage.sprite = asset.icon145enable.Value;
		}

		/// <summary>
		/// ShowAmulet and BAIMFDEPMFF only forward to SetAsset.
		/// </summary>
		public void ShowAmulet(AmuletAsset asset) { SetAsset(asset); }

		public void BAIMFDEPMFF(AmuletAsset asset) { SetAsset(asset); }
	}
}
