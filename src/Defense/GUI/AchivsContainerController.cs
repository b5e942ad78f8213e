/*
 * Shows one achievement in a scrolling list and fills its title, description, "new" badge and
 * progress status. SetSelected looks up the achievement's level-up entry and keeps it in a field
 * that OnSelectionUpdated and OnDestroy read. The status comes from the entry's first three
 * missions, checked from the last down, so the highest completed one picks the sprite and text.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class AchivsContainerController : BaseScrollContainer<AchivAsset>
	{
		internal override void SetSelected(AchivAsset selected)
		{
			// Stored before the base call so the entry is in place if the base update reads it.
			this.achievementLevelUp = Singleton<LevelUpManager>.Instance2.FindAchievementEntry(selected);
			base.SetSelected(selected);
		}

		protected override void OnSelectionUpdated()
		{
			base.OnSelectionUpdated();
			this.DescriptionText.text = LocalizationManager.GetTextByTag(this.Selected.description_tag, false);
			this.TitleText.text = LocalizationManager.GetTextByTag(this.Selected.name_tag, false);
			this.NewBadge.SetActive(this.achievementLevelUp.AsNew);
			// Indexes 0 to 2 assume the entry has at least three missions.
			MissionAsset firstMission = this.achievementLevelUp.Missions[0].GetLinkedAsset() as MissionAsset;
			MissionAsset secondMission = this.achievementLevelUp.Missions[1].GetLinkedAsset() as MissionAsset;
			MissionAsset thirdMission = this.achievementLevelUp.Missions[2].GetLinkedAsset() as MissionAsset;
			// The third mission completed means the whole achievement is done, whatever the state
			// of the others.
			if (this.achievementLevelUp.Missions[2].IsCompletedOrSnapshot(false))
			{
				this.StatusImage.sprite = this.HighlightSprite;
				this.StatusText.text = LocalizationManager.GetTextByTag("gui@achieve_completed", false);
				this.HighlightImage.color = Color.yellow;
			}
			else if (this.achievementLevelUp.Missions[1].IsCompletedOrSnapshot(false))
			{
				this.StatusImage.sprite = this.ErrorSprite;
				// Progress is cumulative: amounts 10, 20 and 15 against targets 10, 20 and 30 give
				// "45/60".
				this.StatusText.text = string.Concat(this.achievementLevelUp.Missions[2].GetConditionAmount() + this.achievementLevelUp.Missions[1].GetConditionAmount() + this.achievementLevelUp.Missions[0].GetConditionAmount(), "/", firstMission.condition.value + secondMission.condition.value + thirdMission.condition.value);
			}
			else if (this.achievementLevelUp.Missions[0].IsCompletedOrSnapshot(false))
			{
				this.StatusImage.sprite = this.NeutralSprite;
				this.StatusText.text = string.Concat(this.achievementLevelUp.Missions[1].GetConditionAmount() + this.achievementLevelUp.Missions[0].GetConditionAmount(), "/", firstMission.condition.value + secondMission.condition.value);
			}
			else
			{
				// This branch leaves the status sprite as it was and counts only the first
				// mission.
				this.StatusText.text = string.Concat(this.achievementLevelUp.Missions[0].GetConditionAmount(), "/", firstMission.condition.value);
			}
		}

		public AchivsContainerController()
		{
		}

		private void OnDestroy()
		{
			// The "new" flag is cleared only when this view is destroyed.
			this.achievementLevelUp.ClearNewIfSet();
		}

		public GameObject NewBadge;

		public Sprite NeutralSprite;

		public Sprite ErrorSprite;

		public Sprite HighlightSprite;

		public Text DescriptionText;

		public Text StatusText;

		public Text TitleText;

		public Image HighlightImage;

		public Image StatusImage;

		private AchievementLevelUp achievementLevelUp;
	}
}
