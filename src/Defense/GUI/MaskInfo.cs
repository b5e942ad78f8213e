/*
 * Turns a mask asset into a shown icon. A null asset hides the whole object; any other asset shows
 * it and takes the asset's icon126 sprite. Every other public method here hands its asset to
 * SetAsset unchanged.
 */
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	// A mask's (status effect's) icon: on a character's progress bar and in the weapon screens' mask slots.
	public class MaskInfo : MonoBehaviour
	{
		public Image Icon;

		public void SetAsset(MaskAsset asset)
		{
			// This runs before the Image lookup, so a null asset still hides the object when no
			// Image is found.
			gameObject.SetActive(asset != null);
			// Falls back to an Image on the same object, and keeps the one found in the field for
			// later calls.
			if (Icon == null)
				Icon = GetComponent<Image>();
			// An asset without icon126 keeps whatever sprite the Image already had.
			if (asset != null && Icon != null && asset.icon126 != null)
				Icon.sprite = asset.icon126.Value;
		}

		public void SetInfo(MaskAsset asset) { SetAsset(asset); }
		public void SetMask(MaskAsset asset) { SetAsset(asset); }
		public void ApplyMask(MaskAsset asset) { SetAsset(asset); }
		public void ShowMask(MaskAsset asset) { SetAsset(asset); }
		public void SetAssetIcon(MaskAsset asset) { SetAsset(asset); }
		public void SetAssetPreview(MaskAsset asset) { SetAsset(asset); }
		public void SetAssetWithAnimation(MaskAsset asset) { SetAsset(asset); }
		public void SetDroppedAsset(MaskAsset asset) { SetAsset(asset); }
		public void KECALJNJIGA(MaskAsset asset) { SetAsset(asset); }
		public void FCDLHHCLMDP(MaskAsset asset) { SetAsset(asset); }
		public void JFFDDAFCBJL(MaskAsset asset) { SetAsset(asset); }
		public void SetMaskAsset(MaskAsset asset) { SetAsset(asset); }
		public void DisplayMask(MaskAsset asset) { SetAsset(asset); }
	}
}
