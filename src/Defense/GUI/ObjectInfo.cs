/*
 * Sets an icon and caption, then flies this object to the target's position with an exponential
 * ease-in and destroys it when the move ends; both Show methods forward to that routine.
 */
using Defense;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class ObjectInfo : MonoBehaviour
	{
		private float duration = 1f;

		public Image Icon;

		public Text Label;

		public void SetAsset(Sprite sprite, Transform target, string text)
		{
			this.Label.text = text;
			this.Icon.sprite = sprite;
			this.Icon.SetNativeSize();
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				target.position,
				"time",
				duration,
				"easetype",
				iTween.EaseType.easeInExpo
			}));
			// Uses the same duration as the tween, so the object is removed as it arrives.
			BehaviourManager.Instance.DestroyGameObject(base.gameObject, duration);
		}

		public void ShowSearchError(Sprite sprite, Transform target, string text) { SetAsset(sprite, target, text); }

		public void ShowAchievementCategoryWarning(Sprite sprite, Transform target, string text) { SetAsset(sprite, target, text); }
	}
}
