/*
 * Shows a reward dialog that plays a reward sound, then, one frame after Start, picks a random
 * card upgrade numberOfCard times, shows a card for each and grants it. The confirm button only
 * closes the dialog.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Defense.LevelUp;

namespace Defense.GUI {
	public class CardRewardGUI : DefenseDialogWindowsController {
		public Button ConfirmButton;
		public Transform CardParent;
		public CardContainerGUI CardPrefab;
		public CardContainerGUI BonusCardPrefab;

		int numberOfCard;

		/// <summary>
		/// Set this before the coroutine resumes after its one-frame wait. A value of zero or less
		/// shows no cards.
		/// </summary>
		public void SetAsset(int numberOfCard) {
			this.numberOfCard = numberOfCard;
		}

		public override void Start() {
			base.Start();

			ConfirmButton.onClick.AddListener(OnConfirmButton);
			Telravo.Singleton<PlayerController>.Instance2.playSFX(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);

			StartCoroutine(enterAnim());
		}

		void OnConfirmButton() {
			CloseButton();
		}

		IEnumerator enterAnim() {
			yield return null;

			for (int i = 0; i < numberOfCard; i++) {
				CardUpgrade unitInfo = Telravo.Singleton<LevelUpManager>.Instance2.PickRandomSkill();
				// A null pick adds no card, so fewer than numberOfCard cards can appear.
				if (unitInfo != null) {
					CardContainerGUI card = Instantiate(CardPrefab) as CardContainerGUI;
					card.transform.SetParent(CardParent, false);
					card.SetAsset(unitInfo);

					// Grants one copy of the picked upgrade, not just displays it.
					unitInfo.AddCardsAndRefresh(1);
				}
			}
		}
	}
}
