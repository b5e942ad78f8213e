/*
 * Shows the points available from LevelUpManager in LevelLabel and makes ActionButton open the
 * diamonds scene. Start subscribes Repaint to LevelUpConfig.ChestChanged and OnDestroy removes it,
 * so the label follows chest changes for as long as this object lives. The button loads the scene
 * only when the active store reports ready. Otherwise it passes the not-internet content to
 * GuiMessenger.Sell instead. The other public methods either rewrite the label the same way or
 * change the button's visibility, and they act only when passed true.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.LevelUp;
using Defense.IAP;

namespace Defense.GUI
{
	public class DiamondMonitorController : MonoBehaviour {
		public Text LevelLabel;
		public Button ActionButton;

		void Start() {
			LevelUpConfig.ChestChanged.AddListener (Repaint);
			ActionButton.onClick.AddListener (OpenDiamondsScene);
			// Repainting once here makes the label correct before the first ChestChanged fires.
			Repaint ();
		}

		void OnDestroy() {
			// Without this, the event would keep calling Repaint on a destroyed object.
			LevelUpConfig.ChestChanged.RemoveListener (Repaint);
		}

		void OpenDiamondsScene() {
			if (!Singleton<StoreController>.Instance2.ActiveStore.IsStoreReadyF ()) {
				GuiMessenger.Sell (Singleton<AssetDataBaseManager>.Instance2.GetNotInternetContent (), null);
				return;
			}
			Singleton<Loader>.Instance2.LoadSceneNotAsync (GameConfig.DiamondsSceneName, true);
		}

		public void Repaint() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		public void RefreshLabelOnChanged() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		public void RefreshLabelFromLevel() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		public void RefreshLabelFromManager() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		public void RefreshLabelOnLevel() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		public void RefreshLabelOnUpdate() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		public void RefreshLabelOnGain() {
			LevelLabel.text = Singleton<LevelUpManager>.Instance2.GetPointsAvailable ().ToString ();
		}

		/// <summary>
		/// Passing false leaves the button as it is, and only true changes it.
		/// </summary>
		public void ShowButtonIf(bool state) {
			if (state) {
				ActionButton.gameObject.SetActive(true);
			}
		}

		public void ShowButtonOnState(bool state) {
			if (state) {
				ActionButton.gameObject.SetActive(true);
			}
		}

		public void HideButtonIf(bool state) {
			if (state) {
				ActionButton.gameObject.SetActive(false);
			}
		}

		public void HideButtonOnState(bool state) {
			if (state) {
				ActionButton.gameObject.SetActive(false);
			}
		}

		public void HideButtonOnAvailable(bool state) {
			if (state) {
				ActionButton.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// As in the Hide methods, true hides ActionButton and false does nothing.
		/// </summary>
		public void SetAsset(bool state) {
			if (state) {
				ActionButton.gameObject.SetActive(false);
			}
		}
	}
}
