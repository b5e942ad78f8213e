/*
 * Shows a dialog for one gate timer: SetAsset stores the timer and its GateAsset, then Repaint
 * switches between the start button and the running-timer panel. Confirm starts the timer only
 * when the SNTP clock is synchronized, repaints and sends an analytics event. Speeding up skips
 * the timer, closes the dialog and sends a token and an event. The dialog also closes when
 * LevelUpManager.OnBuffRefreshed reports this same timer; Start adds that listener and OnDestroy
 * removes it.
 */
using Defense.Analytic;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class GateInfoGUI : DefenseDialogWindowsController
	{
		public DiamondButton						DiamondUpgradeButton;
		public Text									DescriptionText;
		public TimerController						CooldownTimer;

		public Button								ConfirmButton;
		public Button								RefreshButton;
		public GameObject							TimerPanel;

		public Button								CancelButton;

		/// <summary>
		/// Set only by SetAsset, which must run before Repaint or any button press, since both
		/// dereference it.
		/// </summary>
		GateTimerObject								levelUpAsset;
		GateAsset									asset;

		private void OnReturnFromUpDowngrade()
		{
			CloseButton();
		}
		public override void Start()
		{
			base.Start();
			this.ConfirmButton.onClick.AddListener(this.OnFullUpgradeBuildingPress);
			this.RefreshButton.onClick.AddListener(this.OnReturnFromDowngrade);
			this.CancelButton.onClick.AddListener(this.OnReturnFromUpDowngrade);
			LevelUpManager.OnBuffRefreshed.AddListener(this.OnFinishFullUpgradeBuildingTimer);
			Singleton<PlayerController>.Instance2.PlaySound(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gateClosed, false);
		}
		private void OnFullUpgradeBuildingPress()
		{
			// Without a synchronized clock the player gets the no-internet message and the timer
			// is left unstarted.
			if (!Singleton<SNTPController>.Instance2.IsSynchronized)
			{
				GuiMessenger.Sell(Singleton<AssetDataBaseManager>.Instance2.GetNotInternetContent(), null);
				return;
			}

			this.levelUpAsset.StartTimer();
			this.Repaint();
			Singleton<AnaliticManager>.Instance2.SendEvent(new GateSnapshot(this.asset));
		}
		public override void OnDestroy()
		{
			base.OnDestroy();
			// Pairs with the AddListener in Start so a destroyed dialog is not called back.
			LevelUpManager.OnBuffRefreshed.RemoveListener(this.OnFinishFullUpgradeBuildingTimer);
		}
		private void OnSpeedUp(int returnStatus)
		{
			Debug.Log("Gate SpeedUp");
			this.levelUpAsset.SkipTimer();

			this.CloseButton();
			Singleton<TokenManager>.Instance2.SendToken(TokenKind.GateSpeedUp, new GateToken(this.asset), false);
			Singleton<AnaliticManager>.Instance2.SendEvent(new GateEvent(this.asset.id, returnStatus));
		}
		public void Repaint()
		{
			if (this.levelUpAsset.IsInProgress())
			{
				this.TimerPanel.SetActive(true);
				// Both widgets get the timer's GetRemainingTime method, so they read the remaining
				// time on each call instead of a fixed value.
				this.CooldownTimer.SetAsset(new TimerController.RemainingTimeProvider(this.levelUpAsset.GetRemainingTime));
				this.DiamondUpgradeButton.SetAsset(new DiamondButton.ElapsedTimeProvider(this.levelUpAsset.GetRemainingTime), this.OnSpeedUp, 1f);

				this.ConfirmButton.gameObject.SetActive(false);
				this.RefreshButton.gameObject.SetActive(true);
			}
			else
			{
				this.TimerPanel.SetActive(false);
				this.ConfirmButton.gameObject.SetActive(true);
				this.RefreshButton.gameObject.SetActive(false);
			}

			this.DescriptionText.text = LocalizationManager.GetTextByTag(this.asset.descript, false);
		}
		private void OnReturnFromDowngrade()
		{
			CloseButton();
		}
		public void SetAsset(GateTimerObject gateTimer)
		{
			this.levelUpAsset = gateTimer;
			this.asset = gateTimer.GetValueText() as GateAsset;
			this.Repaint();
		}
		private void OnFinishFullUpgradeBuildingTimer(GateTimerObject gateTimer)
		{
			// The event carries whichever gate timer refreshed; the reference check keeps other
			// gates from closing this dialog.
			if (gateTimer != this.levelUpAsset)
			{
				return;
			}

			this.CloseButton();
		}
	}
}
