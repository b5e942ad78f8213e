/*
 * Shows one gate's state in the UI and reacts to level-up events. Start subscribes to two manager
 * events, and OnDestroy removes both. Each handler ignores other gates: one repaints, and the
 * other plays the Open trigger. Clicking the button hands the held gate to an info panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class GateNode : MonoBehaviour
	{
		public GameObject LockOverlay;

		public TimerController CooldownTimer;

		public Button ActionButton;

		public Animator StateAnimator;

		public Defense.LevelUp.GateTimerObject Asset
		{
			get;
			private set;
		}

		/// <summary>
		/// Repaint and the handlers read Asset, so this must run before events or clicks arrive.
		/// </summary>
		public void SetAsset(Defense.LevelUp.GateTimerObject Asset)
		{
			this.Asset = Asset;
			base.name = Asset.GetValueText().id;
			this.Repaint();
		}

		public void Repaint()
		{
			bool flag = true;
			// Clearing the new flag lets Show play only once, on the first repaint that sees the
			// flag.
			if (this.Asset.GetIsNew())
			{
				this.StateAnimator.SetTrigger("Show");
				this.Asset.ClearNewIfSet();
			}
			if (this.Asset.IsInProgress())
			{
				this.CooldownTimer.gameObject.SetActive(flag);
				this.CooldownTimer.SetAsset(new TimerController.RemainingTimeProvider(this.Asset.GetRemainingTime));
			}
			else
			{
				this.CooldownTimer.gameObject.SetActive(false);
			}
			// Both depend on the same check: while the gate is not completed, the overlay is shown
			// and the button is clickable.
			this.LockOverlay.SetActive(!this.Asset.IsCompleted(false));
			this.ActionButton.interactable = !this.Asset.IsCompleted(false);
		}

		private void OnDestroy()
		{
			// Delegates compare by target and method, so these fresh delegates remove the
			// listeners added in Start.
			Defense.LevelUp.LevelUpManager.OnBuffLost.RemoveListener(new UnityEngine.Events.UnityAction<Defense.LevelUp.GateTimerObject>(this.OnGateUpdated));
			Defense.LevelUp.LevelUpManager.OnBuffRefreshed.RemoveListener(new UnityEngine.Events.UnityAction<Defense.LevelUp.GateTimerObject>(this.OnGateOpened));
		}

		private void OnGateOpened(Defense.LevelUp.GateTimerObject Asset)
		{
			if (this.Asset != Asset)
			{
				return;
			}
			this.StateAnimator.SetTrigger("Open");
		}

		private void Start()
		{
			this.ActionButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnActionClicked));
			Defense.LevelUp.LevelUpManager.OnBuffLost.AddListener(new UnityEngine.Events.UnityAction<Defense.LevelUp.GateTimerObject>(this.OnGateUpdated));
			Defense.LevelUp.LevelUpManager.OnBuffRefreshed.AddListener(new UnityEngine.Events.UnityAction<Defense.LevelUp.GateTimerObject>(this.OnGateOpened));
		}

		private void OnActionClicked()
		{
			GateInfoGUI gateInfoGUI = GuiMessenger.GetGateInfo();
			gateInfoGUI.SetAsset(this.Asset);
		}

		private void OnGateUpdated(Defense.LevelUp.GateTimerObject Asset)
		{
			Debug.Log("Gate Update");
			if (this.Asset != Asset)
			{
				return;
			}
			this.Repaint();
		}
	}
}
