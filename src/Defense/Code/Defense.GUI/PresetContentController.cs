using UnityEngine;
using UnityEngine.UI;

using Telravo;
using Telravo.Serialized;

using Defense.Core.Assets;



namespace Defense.GUI
{
	public class PresetContentController : MonoBehaviour 
	{
		public Image IconImage;
		public Text LabelText;
		public GameObject ContentRoot;
		
		
		
		public static int GetPresetByContentPreset(ContentPreset preset) {
			switch (preset) {
			case ContentPreset.KDGHEFLAAPL:
				return 0;
			case ContentPreset.EJHECAKFEKJ:
				return 1;
			default:
				return 0;
			}
		}
		
		public void Repaint(StringLocalizationAsset label, Sprite icon, bool showContent) {
			this.ContentRoot.SetActive(showContent);
			LabelText.text = LocalizationManager.GetTextByTag(label, false);
			if (icon != null) {
				this.IconImage.sprite = icon;
			} else {
				this.IconImage.enabled = false;
			}
		}
	}
}
