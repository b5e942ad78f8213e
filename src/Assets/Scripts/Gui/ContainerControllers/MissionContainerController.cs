/*
 * Shows one mission in a scroll list: localized name and description, progress toward its
 * condition, its icon, its first reward's icon, and a level-up panel while the mission's progress
 * is flagged new.
 */
using Defense.GUI;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class MissionContainerController : BaseScrollContainer<MissionAsset>
	{
		public GameObject LevelUpPanel;
		public Image MissionIcon;
		
		public Text NameText;
		public Text DescriptionText;
		public Text ConditionText;
		public Image BackgroundImage;
		public Image RewardIcon;

		private MissionLevelUp m_levelUpObject;

		/// <summary>
		/// Progress is looked up before the base call so the field is set before the base selection
		/// logic runs.
		/// </summary>
		internal override void SetSelected(MissionAsset asset)
		{
			m_levelUpObject = Singleton<LevelUpManager>.Instance2.FindMissionProgress(asset);
			base.SetSelected(asset);
			LevelUpPanel.SetActive(m_levelUpObject.AsNew);
		}

		private void OnDestroy()
		{
			m_levelUpObject.ClearNewIfSet();
		}

		protected override void OnSelectionUpdated()
		{
			base.OnSelectionUpdated();
			NameText.text = LocalizationManager.GetTextByTag(Selected.name_tag, false);
			DescriptionText.text = LocalizationManager.GetTextByTag(Selected.description_tag, false);
			// For example, a total of 3 against a condition value of 10 shows "3/10".
			ConditionText.text = m_levelUpObject.GetTotal() + "/" + Selected.condition.value;
			MissionIcon.sprite = Selected.icon205.Value;
			// With no rewards, the reward icon keeps its previous sprite.
			if (Selected.rewards == null || Selected.rewards.Count == 0)
			{
				return;
			}
			RewardIcon.sprite = RewardAsset.GetAltIconNine(Selected.rewards[0]);
		}
	}
}
