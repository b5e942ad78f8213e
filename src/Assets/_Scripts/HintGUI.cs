/*
 * Shows localized hints one at a time while game time is paused, resuming it on close, and keeps
 * the hint position in PlayerPrefs between sessions.
 */
using System;
namespace Defense.GUI
{
	using UnityEngine;
	using UnityEngine.UI;
	using Telravo;

	public class HintGUI : MonoBehaviour
	{
		public UnityEngine.UI.Button nextButton;
		public UnityEngine.UI.Button closeButton;
		public UnityEngine.UI.Text hintText;
		/// <summary>
		/// Index of the next hint to show. It is post-incremented on each display but saved only
		/// when Next is clicked.
		/// </summary>
		private int currentHintIndex;
		private void ShowHint(int index)
		{
			// An out-of-range index falls back to the first hint: with three tags, index 3 shows
			// tag 0 and resets the counter to 0.
			if (index >= Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().hintTags.Count)
			{
				index = 0;
				currentHintIndex = 0;
			}
			hintText.text = LocalizationManager.GetTextByTag(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().hintTags[index], false);
		}
		private void Start()
		{
			nextButton.onClick.AddListener(OnNextClicked);
			closeButton.onClick.AddListener(OnCloseClicked);
			currentHintIndex = PlayerPrefs.GetInt("CurrentHint");
			ShowHint(currentHintIndex++);
			Singleton<TimeManager>.Instance2.Pause(true);
		}
		private void OnNextClicked()
		{
			ShowHint(currentHintIndex++);
			PlayerPrefs.SetInt("CurrentHint", currentHintIndex);
			PlayerPrefs.Save();
		}
		private void OnCloseClicked()
		{
			// Time is unpaused before the object is destroyed, undoing the pause set in Start.
			Singleton<TimeManager>.Instance2.Pause(false);
			Destroy(gameObject);
		}
	}
}
