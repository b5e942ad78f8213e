/*
 * Shows a low-durability warning icon driven by the hero ammo-ratio event. It subscribes in Awake
 * and unsubscribes in OnDestroy so the static event keeps no handler on a destroyed icon. Ratios
 * above 0.3 hide the image, and lower bands swap sprites and fire the animator's "Update" trigger
 * only when the sprite changes.
 */
using Defense.Core.Assets;
using Defense.LevelGame;
using Telravo;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class DurabilityIconController : MonoBehaviour
	{
		public Sprite FullSprite;

		public Sprite HalfSprite;

		public Sprite EmptySprite;

		public Image DurabilityImage;

		public Animator IconAnimator;

		private void Awake()
		{
			DCharacterController<HeroesAsset, HeroMechanic>.AmmoRatioChanged.AddListener(OnDurabilityChanged);
		}

		private void OnDestroy()
		{
			DCharacterController<HeroesAsset, HeroMechanic>.AmmoRatioChanged.RemoveListener(OnDurabilityChanged);
		}

		/// <summary>
		/// A ratio of 0.2 shows FullSprite, 0.05 shows HalfSprite, and 0 or below starts the
		/// delayed swap to EmptySprite.
		/// </summary>
		private void OnDurabilityChanged(float health)
		{
			if (health > 0.3f)
			{
				DurabilityImage.enabled = false;
			}
			else if (health > 0.1f)
			{
				DurabilityImage.enabled = true;
				if (DurabilityImage.sprite != FullSprite)
				{
					DurabilityImage.sprite = FullSprite;
					IconAnimator.SetTrigger("Update");
				}
			}
			else if (health > 0f)
			{
				DurabilityImage.enabled = true;
				if (DurabilityImage.sprite != HalfSprite)
				{
					DurabilityImage.sprite = HalfSprite;
					IconAnimator.SetTrigger("Update");
				}
			}
			else
			{
				DurabilityImage.enabled = true;
				if (DurabilityImage.sprite != EmptySprite)
				{
					StartCoroutine(ShowEmptyIcon());
				}
			}
		}

		private IEnumerator ShowEmptyIcon()
		{
			// The empty sprite and its trigger are applied only after this 0.2 wait.
			yield return new RealtimeWait(0.2f);
			DurabilityImage.sprite = EmptySprite;
			IconAnimator.SetTrigger("Update");
		}
	}
}
