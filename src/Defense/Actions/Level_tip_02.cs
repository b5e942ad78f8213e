/*
 * Queues content panels to appear after delays. Start subscribes to the shop-opened and kill-count
 * events, and OnDestroy removes the same two listeners. Each public string handler, including
 * Begine, passes a fixed delay and one show method to DelayedCallback or DelayedCallbackAlt, and
 * none of them reads its parameter.
 */
using Defense.LevelGame;
using UnityEngine.UI;
using Defense.GUI;

namespace Defense.Actions {
	public class Level_tip_02 : Action , IActionScript {
		void Start() {

			// These two class-level events are the only outside triggers; OnDestroy has to remove
			// exactly these listeners, or the events keep calling an instance that has been
			// destroyed.
			LevelGameGUIController.ShopOpenedEvent.AddListener(OnShopOpened);
			LevelController.KillCountChanged.AddListener(OnKillCountChanged);
		}
		public void OnTipStepOne(string parameter) {
			DelayedCallbackAlt(679f,ShowFirstAssetContent);
		}
		public void OnTipStepTwo(string parameter) {
			DelayedCallbackAlt(1104f,ShowSecondPanel);
		}
		void ShowSeventhAssetContent() {
			ShowContentFromAsset(7, null);
		}
		void ShowIntroPanel() {
			ShowContentPanelAlt(3, null);
		}
		void ShowFirstAssetContent() {
			ShowContentFromAsset(1, null);
		}
		void ShowSecondPanel() {
			ShowContentPanel(2, null);
		}
		public void OnTipAdvanceRequested(string parameter) {
			DelayedCallbackAlt(407f,ShowSecondPanel);
		}
		void ShowShopPanel() {
			ShowContentPanelAlt(1, null);
		}
		public Level_tip_02() {
		}
		void OnDestroy() {

			LevelGameGUIController.ShopOpenedEvent.RemoveListener(OnShopOpened);
			LevelController.KillCountChanged.RemoveListener(OnKillCountChanged);
		}
		void OnShopOpened() {
			DelayedCallback(1.5f,ShowShopPanel);
		}
		void OnKillCountChanged() {
			// Panel 4 gets a callback, and when that callback runs, panel 2 is queued 0.5 later,
			// so the two panels come one after the other and not together.
			ShowContentPanelAlt(4, () => {
				DelayedCallback(0.5f, () => {
					ShowContentPanelAlt(2, null);
				});
			});
		}
		public void OnTipRunStep(string parameter) {
			DelayedCallback(1807f,ShowIntroPanel);
		}

		public void Begine(string parameter){
			DelayedCallback(1f,ShowIntroPanel);
		}
		public void OnTipBegin(string parameter) {
			DelayedCallbackAlt(1525f,ShowDefaultContent);
		}
		public void OnTipEnd(string parameter) {
			DelayedCallback(609f,ShowSeventhAssetContent);
		}
		void ShowDefaultContent() {
			ShowContent(0,null);
		}
	}
}
