/*
 * Shows the selected chest's name, description and icon, and opens chests. Opening builds one
 * reward per generator, then applies and shows each reward in its own window, waiting for each to
 * close before the next, and finally raises RewardsShown. The open button's state follows the
 * shared Relics timer and the clock-sync state. The timer is refreshed when that timer completes
 * and when the sync state changes.
 */
using System.Collections;
using System.Collections.Generic;
using Defense.Analytic;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using Telravo.Serialized;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class ChestContainer : BaseScrollContainer<ChestAsset>
	{
		public GameObject UnlockedIndicator;
		public Text NameText;
		public Text DescriptionText;
		public DiamondButton UnlockWithDiamondsButton;
		public Image IconImage;
		public TimerController UnlockTimer;
		public Button OpenButton;
		public Sprite DefaultRewardIcon;
		private ChestLevelUpObject chestEntry;
		/// <summary>
		/// Set by the reward window's close callback. ShowRewards polls it each frame and resets it
		/// before the next reward.
		/// </summary>
		private bool rewardClosed;

		public static NoArgEvent RewardsShown = new NoArgEvent();
		public static NoArgEvent OnRewardsShown { get { return RewardsShown; } }

		private void Awake()
		{
			Singleton<LevelUpManager>.Instance2.Relics.OnComplete.AddListener(OnTimerComplete);
			if (UnlockTimer != null)
			{
				// UpdateTimer dereferences UnlockTimer, so it is only called and subscribed when a
				// timer is assigned.
				UpdateTimer();
				SNTPController.SyncStateChanged.AddListener(UpdateTimer);
			}
		}

		internal override void SetSelected(ChestAsset selected)
		{
			base.SetSelected(selected);
			UnlockWithDiamondsButton.SetAsset(selected.diamondPrice, dimondButton_Invoke);
			chestEntry = Singleton<LevelUpManager>.Instance2.FindChestEntry(selected);
			if (chestEntry == null)
			{
				// With no matching entry, the unlocked indicator keeps whatever state it already
				// had.
				return;
			}
			UnlockedIndicator.SetActive(chestEntry.AsNew);
		}

		protected override void OnSelectionUpdated()
		{
			NameText.text = LocalizationManager.GetTextByTag(Selected.chestNameTag, false);
			DescriptionText.text = LocalizationManager.GetTextByTag(Selected.descriptTag, false);
			IconImage.sprite = Selected.icon.Value;
			IconImage.SetNativeSize();
		}

		public override void SelectButton()
		{
			base.SelectButton();
		}

		public void dimondButton_Invoke(int price)
		{
			RewardCollector collector = new RewardCollector();
			collector.Rewards = new List<RewardAsset>();
			if (Selected == null)
			{
				// With no chest selected, rewards come from the last available world's free-chest
				// generators. This needs a synced clock; otherwise a no-internet message is shown
				// and nothing is granted.
				if (!Singleton<SNTPController>.Instance2.IsSynced)
				{
					GuiMessenger.Sell(Singleton<AssetDataBaseManager>.Instance2.GetNotInternetContent(), null);
					return;
				}
				WorldAsset worldAsset = Singleton<LevelUpManager>.Instance2.GetLastAvalibleWorld().GetLinkedAsset() as WorldAsset;
				worldAsset.freeChestgenerators.ForEach(collector.CollectGeneratedReward);
				Singleton<LevelUpManager>.Instance2.ReloadStateIfNeeded();
			}
			else
			{
				Selected.rewardGenerators.ForEach(collector.CollectGeneratedReward);
			}
			Singleton<TokenManager>.Instance2.EnqueueToken(TokenKind.OKMGMGEIGLL, new ChestToken(Selected), false);
			Singleton<AnaliticManager>.Instance2.SendEvent(new ChestOpenedEvent(Selected));
			StartCoroutine(ShowRewards(collector.Rewards));
		}

		private IEnumerator ShowRewards(List<RewardAsset> rewards)
		{
			foreach (RewardAsset current in rewards)
			{
				current.nativeSizeIcon = true;
				// Rewards of type 0 get DefaultRewardIcon as their display icon.
				if (current.type == 0)
				{
					current.icon360 = new SpriteAsset();
					current.icon360.Value = DefaultRewardIcon;
				}
				Singleton<LevelUpManager>.Instance2.ApplyReward(current, true);
				RewardGUIController rewardGUIController = GuiMessenger.OpenRewardGUI();
				rewardGUIController.SetAsset(current, OnRewardClosed);
				// Polls once per frame until OnRewardClosed fires, so rewards are shown strictly
				// one after another.
				while (!rewardClosed)
				{
					yield return null;
				}
				rewardClosed = false;
			}
			yield return null;
			RewardsShown.Invoke();
		}

		private void OnDestroy()
		{
			if (chestEntry != null)
			{
				chestEntry.ClearNewIfSet();
			}
			SNTPController.SyncStateChanged.RemoveListener(UpdateTimer);
		}

		private void OnRewardClosed()
		{
			rewardClosed = true;
		}

		private void OnTimerComplete()
		{
			if (UnlockTimer != null)
			{
				UpdateTimer();
			}
		}

		private void UpdateTimer()
		{
			UnlockTimer.SetAsset(new TimerController.RemainingTimeProvider(Singleton<LevelUpManager>.Instance2.Relics.GetTimeLeft));
			// Unsynced and not completed leaves the button usable. In every other case it is
			// enabled only when the Relics timer reports completed or snapshot, so synced with
			// time left disables it.
			if (!Singleton<SNTPController>.Instance2.IsSynced && !Singleton<LevelUpManager>.Instance2.Relics.IsCompletedOrSnapshot(false))
			{
				OpenButton.interactable = true;
			}
			else
			{
				OpenButton.interactable = Singleton<LevelUpManager>.Instance2.Relics.IsCompletedOrSnapshot(false);
			}
		}

		private sealed class RewardCollector
		{
			internal List<RewardAsset> Rewards;

			internal void CollectGeneratedReward(RewardGeneratorAsset generator)
			{
				// Each generator adds exactly one reward, so three generators give three rewards.
				Rewards.Add(RewardAsset.CreateRewardFromGenerateFour(generator.rewardsGenerate));
			}
		}
	}
}
