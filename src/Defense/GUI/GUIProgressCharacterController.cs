/*
 * Drives a world-anchored character widget: four optional bars, a low-value indicator, and a row
 * of mask icons. The public setters are thin aliases that forward to the progress methods.
 * ApplyLayout attaches the widget to its target and sizes the root and bars to one width. Mask
 * icons are tracked in _maskImages and matched by GameObject name, which AddMask sets to the asset
 * id. RemoveMask and ResetMask depend on that naming. Each icon fades to half opacity on add or
 * reset, and fades and shrinks before it is destroyed on removal.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Defense.Core.Assets;
using Telravo.Serialized;

namespace Defense.GUI
{
	public class GUIProgressCharacterController : Infografic
	{
		public float TopFullOffset;
		public float TopBaseOffset;
		public float BottomFullOffset;
		public float BottomBaseOffset;

		public GUIBarController PrimaryBar;
		public GUIBarController SecondaryBar;
		public GUIBarController TopBar;
		public GUIBarController BottomBar;

		public GameObject PrimaryIndicator;
		public GameObject TopContainer;
		public GameObject BottomContainer;

		public MaskController MaskPrefab;
		/// <summary>
		/// Fetched on first use by SetRootWidth and reused after that.
		/// </summary>
		private RectTransform _rect;
		/// <summary>
		/// Entries are dropped here before their GameObject is destroyed, and null entries are
		/// skipped when searching.
		/// </summary>
		private List<Image> _maskImages = new List<Image>();


		internal void SetPrimaryValue(float currentValue, float maxValue) { SetPrimaryProgress (currentValue, maxValue); }

		internal void SetSecondaryLevel(float currentValue, float maxValue) { SetSecondaryProgress (currentValue, maxValue); }

		internal void SetTopBarProgress(float currentValue, float limitValue) { SetTopBarLevel (currentValue, limitValue); }

		internal void SetTopBarValue(float currentValue, float limitValue) { SetTopBarLevel (currentValue, limitValue); }

		internal void SetBottomBarLevel(float currentValue, float limitValue) { SetBottomBarProgress (currentValue, limitValue); }

		internal void SetBottomBarValue(float currentValue, float limitValue) { SetBottomBarProgress (currentValue, limitValue); }

		internal void SetSecondaryProgress(float currentValue, float maxValue)
		{
			if (SecondaryBar != null)
			{
				SecondaryBar.SetBarValue (currentValue, maxValue);
			}
		}

		internal void ApplyLayout(Transform target, Vector3 offset, float width)
		{
			base.SetFollowTarget (target, offset);
			SetRootWidth (width);

			if (PrimaryBar != null)
			{
				PrimaryBar.RealignBarPosition (width, 100f);
			}

			if (SecondaryBar != null)
			{
				SecondaryBar.RealignBarPosition (width, 100f);
			}

			if (TopBar != null)
			{
				TopBar.RealignBarPosition (width, 0.001f);
			}

			if (BottomBar != null)
			{
				BottomBar.RealignBarPosition (width, 0.001f);
			}
		}

		internal void SetRootWidth(float width)
		{
			if (_rect == null)
			{
				_rect = GetComponent<RectTransform>();
			}
			
			// Only the width changes; the current height is carried over.
			_rect.sizeDelta = new Vector2 (width, _rect.sizeDelta.y);
		}

		internal void SetPrimaryProgress(float currentValue, float maxValue)
		{
			if (PrimaryBar != null)
			{
				PrimaryBar.SetBarValue (currentValue, maxValue);
			}

			// Shown for values strictly below 10: 9.5 shows it, while 10 hides it.
			PrimaryIndicator.SetActive (currentValue < 10);
		}

		internal void RemoveMask(MaskAsset assetMask)
		{
			if (assetMask.icon126 == null)
			{
				return;
			}
			
			Image findMask = _maskImages.Find (
				x => x != null && x.gameObject.name == assetMask.id);

			if (findMask == null)
			{
				return;
			}

			_maskImages.Remove (findMask);

			// Coroutines cannot run on an inactive object, so in that case the icon is destroyed
			// at once instead of being animated away.
			if (isActiveAndEnabled)
			{
				StartCoroutine (ShrinkMaskImage (findMask));
			}
			else
			{
				Destroy (findMask.gameObject);
			}
		}

		internal void AddMask(MaskAsset assetMask)
		{
			if (TopContainer == null)
			{
				return;
			}

			if (assetMask.icon126 == null || assetMask.icon126.Value == null)
			{
				return;
			}

			MaskController mask = Instantiate (MaskPrefab);
			// Passing false keeps the prefab's local layout instead of its world position.
			mask.transform.SetParent (TopContainer.transform, false);
			// The asset id becomes the lookup key used by RemoveMask and ResetMask.
			mask.gameObject.name = assetMask.id;

			// Progress starts only for a positive time; a zero or negative time skips it.
			if (assetMask.time > 0)
			{
				mask.StartProgress (assetMask.time);
			}
			Image image = mask.GetComponent<Image>();
			
			_maskImages.Add(image);
			// The object is activated first because StartCoroutine needs an active object.
			if (!isActiveAndEnabled)
			{
				gameObject.SetActive(true);
			}
			
			StartCoroutine(FadeMaskImage(image));

			MaskInfo maskInfo = mask.gameObject.AddComponent<MaskInfo> ();
			maskInfo.SetAsset(assetMask);
		}

		internal void SetBottomBarProgress(float currentValue, float limitValue)
		{
			if (BottomBar != null)
			{
				BottomBar.SetBarValue (currentValue, 0);
				BottomBar.SetCachedRectMax (limitValue);
			}
			
			RectTransform bottomRect = BottomContainer.GetComponent<RectTransform> ();
			// A limit of exactly 0 selects the full offset, and any other limit selects the base
			// offset.
			bottomRect.offsetMin = new Vector2 (bottomRect.offsetMin.x, limitValue == 0 ? BottomFullOffset : BottomBaseOffset);
		}

		internal void SetTopBarLevel(float currentValue, float limitValue)
		{
			if (TopBar != null)
			{
				TopBar.SetBarValue (currentValue, 0);
				TopBar.SetCachedRectMax (limitValue);
			}
			
			RectTransform topRect = TopContainer.GetComponent<RectTransform> ();
			// Same rule as the bottom container: a limit of 0 uses TopFullOffset, otherwise
			// TopBaseOffset.
			topRect.offsetMin = new Vector2 (topRect.offsetMin.x, limitValue == 0 ? TopFullOffset : TopBaseOffset);
		}

		internal void ResetMask(MaskAsset assetMask)
		{
			Image findMask = _maskImages.Find (
				x => x != null && x.gameObject.name == assetMask.id);

			if (findMask != null)
			{
				StopCoroutine (FadeMaskImage (findMask));
				// Full opacity makes the restarted fade run again from 1 down to 0.5.
				findMask.color = new Color (1, 1, 1, 1);

				if (!isActiveAndEnabled)
				{
					gameObject.SetActive (true);
				}

				StartCoroutine (FadeMaskImage (findMask));
			}
		}

		private IEnumerator FadeMaskImage(Image image)
		{
			// At 0.02 alpha per frame, fading from 1 to 0.5 takes 25 frames. The null check ends
			// the loop if the icon is destroyed partway through.
			while (image != null && image.color.a > 0.5f)
			{
				image.color -= new Color (0, 0, 0, 0.02f);
				yield return null;
			}
		}
		
		private IEnumerator ShrinkMaskImage(Image image)
		{
			while (image.color.a > 0 && image.rectTransform.sizeDelta.x > 0)
			{
				// While time is paused the loop still yields each frame but makes no change. At
				// 0.03 per frame, alpha drops from 0.5 to 0 in about 17 frames.
				if (Time.timeScale != 0)
				{
					image.color -= new Color (0, 0, 0, 0.03f);
					image.rectTransform.sizeDelta -= new Vector2 (0.002f, 0.002f);
				}
				yield return null;
			}
			
			Destroy(image.gameObject);
		}
	}
}
