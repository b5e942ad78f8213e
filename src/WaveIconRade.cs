/*
 * Toggles one Image between two sprites set in the inspector. All 26 SetIconSprite methods have
 * the same body, so any of them shows ActiveSprite for true and InactiveSprite for false on the
 * same IconImage. The number in a method's name does not change which image or sprites are used.
 * Nothing else is stored, so whichever call runs last decides the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class WaveIconRade : MonoBehaviour
	{
		/// <summary>
		/// Assigned when a setter receives true; if left empty, the image is given a null sprite.
		/// </summary>
		public Sprite ActiveSprite;
		/// <summary>
		/// Assigned when a setter receives false.
		/// </summary>
		public Sprite InactiveSprite;

		/// <summary>
		/// The single Image every setter writes to; it must be set before any call, or the
		/// assignment throws.
		/// </summary>
		public Image IconImage;
		
		/// <summary>
		/// Example: SetIconSprite01(true) shows ActiveSprite, and a later SetIconSprite02(false)
		/// replaces it with InactiveSprite.
		/// </summary>
		internal void SetIconSprite01(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite02(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite03(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite04(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite05(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite06(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite07(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite08(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite09(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		/// <summary>
		/// Gives the same result as SetIconSprite01; being internal, it can only be called from
		/// this assembly.
		/// </summary>
		internal void SetIconSprite10(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite11(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite12(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite13(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite14(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite15(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		/// <summary>
		/// Calling this twice with the same value leaves the sprite unchanged.
		/// </summary>
		internal void SetIconSprite16(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite17(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite18(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite19(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite20(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite21(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite22(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite23(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite24(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite25(bool isActive)
		{
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}

		internal void SetIconSprite26(bool isActive)
		{
			// Shares IconImage with the other setters, so calling it overrides any earlier call to
			// 01 through 25.
			IconImage.sprite = isActive ? ActiveSprite : InactiveSprite;
		}
	}
}
