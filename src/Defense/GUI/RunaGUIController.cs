/*
 * Keeps up to two runes collected during a level in two UI slots, shows their icons, and offers a
 * combo when both slots are filled and the asset database finds a combo for their two colors.
 * Runes arrive through the level controller's OnRunaChanged event. Clearing a slot or using the
 * combo reports the item through the static ItemUsed event with -1 and plays a sound. RefreshIcons
 * is the one place that recomputes runaCombo and the combo panel's visibility, so each slot change
 * ends by calling it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Defense.Core.Assets;
using UnityEngine;


namespace Defense.GUI
{
	public class RunaGUIController : MonoBehaviour
	{
		public Button ClearFirstButton;
		public Button ClearSecondButton;
		public Button ComboButton;

		public Image FirstRuneIcon,SecondRuneIcon,ComboLeftIcon,ComboRightIcon;

		public GameObject ComboPanel;

		public Animator ComboAnimator;

		public Animator FirstSlotAnimator;

		public Animator SecondSlotAnimator;

		RunaAsset firstRuna,secondRuna;
		RunaComboAsset runaCombo;

		/// <summary>
		/// Static, so it reflects whichever instance refreshed last.
		/// </summary>
		public static bool ComboVisible { get; private set; }

		void Start()
		{
			Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.OnRunaChanged.AddListener(OnRunaAdded);
			ClearFirstButton.onClick.AddListener(ClearFirstRuna);
			ClearSecondButton.onClick.AddListener(ClearSecondRuna);
			ComboButton.onClick.AddListener(UseCombo);
			RefreshIcons();
		}

		void OnRunaAdded(RunaAsset runa)
		{
			// With both slots full, a new rune is dropped, but RefreshIcons still runs.
			if(firstRuna == null)
			{
				firstRuna = runa;
				FirstSlotAnimator.SetTrigger("Enable");
			}
			else if(secondRuna == null)
			{
				secondRuna = runa;
				SecondSlotAnimator.SetTrigger("Enable");
			}
			RefreshIcons();
		}

		void ClearFirstRuna()
		{
			if(firstRuna == null) return;
			// Each rune needs at least one equipment item; only the first is reported.
			Defense.LevelGame.LevelController.ItemUsed.Invoke(firstRuna.equipmentItems[0],-1, true);
			firstRuna = null;
			RefreshIcons();
			Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.effectAudio.SetUseRuna(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().useRunaOne,false,false,false);
		}

		void ClearSecondRuna()
		{
			if(secondRuna == null) return;
			Defense.LevelGame.LevelController.ItemUsed.Invoke(secondRuna.equipmentItems[0],-1, true);
			secondRuna = null;
			RefreshIcons();
			Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.effectAudio.SetUseRuna(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().useRunaOne,false,false,false);
		}

		void UseCombo()
		{
			if(runaCombo == null) return;
			StartCoroutine(ConsumeComboRoutine());
			ComboAnimator.SetTrigger("Connect");
			Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.effectAudio.SetUseRuna(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().useRunasCombo,false,false,false);
		}

		IEnumerator ConsumeComboRoutine()
		{
			// The slots stay filled for 0.6 seconds while the Connect animation plays.
			yield return new WaitForSeconds(0.6f);
			// Re-checked because clearing a slot during the wait makes RefreshIcons set runaCombo
			// to null, and then no item is reported.
			if(runaCombo != null && runaCombo.equipmentItems.Count > 0)
			{
				Defense.LevelGame.LevelController.ItemUsed.Invoke(runaCombo.equipmentItems[0],-1, true);
			}
			runaCombo = null;
			secondRuna = null;
			firstRuna = null;
			RefreshIcons();
		}

		void RefreshIcons()
		{
			if (firstRuna != null)
			{
				FirstRuneIcon.sprite = firstRuna.equipmentItems[0].icon_drop.Value;
			}
			else
			{
				FirstRuneIcon.sprite = null;
			}

			if (secondRuna != null)
			{
				SecondRuneIcon.sprite = secondRuna.equipmentItems[0].icon_drop.Value;
			}
			else
			{
				SecondRuneIcon.sprite = null;
			}

			if (firstRuna != null && secondRuna != null)
			{
				// The colors are passed first slot, then second slot. A null result hides the
				// panel.
				runaCombo = Telravo.Singleton<AssetDataBaseManager>.Instance2.FindRunaCombo(firstRuna.color, secondRuna.color);
				ComboLeftIcon.sprite = firstRuna.equipmentItems[0].icon160.Value;
				ComboRightIcon.sprite = secondRuna.equipmentItems[0].icon250.Value;
				// Plays on every refresh with both slots full, not only when the second rune
				// arrives.
				Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.effectAudio.SetUseRuna(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropSeconRuna, false, false, false);
			}
			else
			{
				runaCombo = null;
			}

			ComboPanel.SetActive(runaCombo != null);
			ComboVisible = runaCombo != null;
		}
	}
}
