/*
 * A Unity UI component that shows one labelled, optionally iconed entry and maps ContentPreset
 * values to integer indices. The static side is GetPresetByContentPreset plus a set of
 * ContentFlagRule aliases that all forward to it, so every alias returns the same 0 or 1. The
 * instance side is Repaint plus a set of ApplyPresetContent aliases that all forward to it,
 * driving the three inspector-assigned references.
 */
using UnityEngine;
using UnityEngine.UI;

using Telravo;
using Telravo.Serialized;

using Defense.Core.Assets;



namespace Defense.GUI
{
	public class PresetContentController : MonoBehaviour 
	{
		/// <summary>
		/// IconImage, LabelText and ContentRoot are dereferenced in Repaint without null checks, so
		/// each must be assigned before Repaint or any alias runs, or it throws
		/// NullReferenceException.
		/// </summary>
		public Image IconImage;
		public Text LabelText;
		public GameObject ContentRoot;
		
		
		
		/// <summary>
		/// Maps KDGHEFLAAPL to 0 and EJHECAKFEKJ to 1. Any other value also gives 0, so the result
		/// is always 0 or 1.
		/// </summary>
		public static int GetPresetByContentPreset(ContentPreset preset) {
			switch (preset) {
			case ContentPreset.KDGHEFLAAPL:
				return 0;
			case ContentPreset.EJHECAKFEKJ:
				return 1;
			// This fallback makes an unlisted preset indistinguishable from KDGHEFLAAPL, since
			// both return 0.
			default:
				return 0;
			}
		}
		
		/// <summary>
		/// Each alias from here to ContentFlagRule52 returns exactly what GetPresetByContentPreset
		/// returns. Changing the mapping there changes every alias at once.
		/// </summary>
		public static int ContentFlagRule02(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule04(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule06(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule07(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule14(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule20(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule21(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule23(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule29(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule31(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule38(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule39(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule40(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule41(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule43(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule44(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule46(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule47(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		public static int ContentFlagRule52(ContentPreset preset) { return GetPresetByContentPreset(preset); }
		
		/// <summary>
		/// Shows or hides the whole entry, writes the localized label, then sets or hides the icon.
		/// The label text is written even when showContent is false, so it is already current when
		/// the entry is shown later.
		/// </summary>
		public void Repaint(StringLocalizationAsset label, Sprite icon, bool showContent) {
			this.ContentRoot.SetActive(showContent);
			// The label text comes from LocalizationManager.GetTextByTag, passing false as its
			// second argument.
			LabelText.text = LocalizationManager.GetTextByTag(label, false);
			// A null icon hides the Image by disabling it and leaves the previous sprite assigned.
			// A non-null icon only swaps the sprite and does not change the Image's enabled flag.
			if (icon != null) {
				this.IconImage.sprite = icon;
			} else {
				this.IconImage.enabled = false;
			}
		}
		
		/// <summary>
		/// Each ApplyPresetContent method down to ApplyPresetContent41 forwards its arguments
		/// unchanged to Repaint, so all of them paint the same way.
		/// </summary>
		public void ApplyPresetContent02(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent05(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent06(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent07(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent09(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent11(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent13(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent17(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent21(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent23(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent29(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent32(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent33(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent38(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent40(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
		public void ApplyPresetContent41(StringLocalizationAsset label, Sprite icon, bool showContent) { Repaint(label, icon, showContent); }
	}
}
