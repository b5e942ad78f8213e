/*
 * Shows a card shop window built from the current rank's offered card upgrades, with one slot per
 * party member, and returns to the main menu on confirm or when the rank timer completes. Start
 * applies a rank whose timer has already finished, then subscribes CloseButton to rank completion
 * and fills the container. Paying to refresh rerolls the card keys and reloads this shop scene.
 */
namespace Defense.GUI {
  using System.Collections.Generic;
  using Defense.Core.Assets;
  using Defense.LevelUp;
  using Telravo;
  using UnityEngine;
  public class CardShopGUI : DefenseDialogWindowsController
  {

    public UnityEngine.UI.Button confirmButton;
      public DiamondButton refreshButton;
    public TimerController timer;
    public CardShopContainerGUI cardEntryPrefab;
    public GameObject emptySlotPrefab;
    public Transform cardContainer;



    public override void Start()
    {
      base.Start();
      Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
      // The rank is applied before the new cards are read below, so the listing reflects the
      // applied rank.
      if (Singleton<LevelUpManager>.Instance2.Rank.IsTimerCompleted(false))
      {
        Singleton<LevelUpManager>.Instance2.ApplyRank();
      }
      Singleton<LevelUpManager>.Instance2.Rank.OnComplete.AddListener(new UnityEngine.Events.UnityAction(CloseButton));
      timer.SetAsset(new TimerController.RemainingTimeProvider(Singleton<LevelUpManager>.Instance2.Rank.GetTimeLeft));
      List<CardUpgrade> levelups = Singleton<LevelUpManager>.Instance2.Rank.GetNewCards();
      List<CardAsset> cardAssets = Singleton<AssetDataBaseManager>.Instance2.GetCards();
      // levelups[i] pairs with cardAssets[i] and must hold at least MaxPartyMembers entries; a
      // null entry gets an empty placeholder so later slots keep their positions.
      for (int i = 0; i < GameConfig.MaxPartyMembers; i++)
      {
        if (levelups[i] == null)
        {
          GameObject t = Instantiate(emptySlotPrefab);
          t.transform.SetParent(cardContainer, false);
        }
        else
        {
          CardShopContainerGUI t = Instantiate(cardEntryPrefab);
          t.transform.SetParent(cardContainer, false);
          t.SetAsset(cardAssets[i], levelups[i]);
        }
      }
      if (Singleton<LevelUpManager>.Instance2.Rank.HasAnyCard())
      {
          refreshButton.SetAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().cardRefreshPrice, new System.Action<int>(RefreshAsync));
      }
      else
      {
        refreshButton.gameObject.SetActive(false);
      }
    }

    private void RefreshAsync(int k) {
        Singleton<LevelUpManager>.Instance2.Rank.RefreshCardKeys();
        // Reloading rebuilds every slot from the refreshed keys through Start.
        Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.CardShopSceneName, true);
    }

    private void Awake()
    {
      confirmButton.onClick.AddListener(new UnityEngine.Events.UnityAction(CloseButton));
    }

      public override void CloseButton()
      {
          GuiMessenger.HideLevelHud();
          Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
      }

    public override void OnDestroy()
    {
      base.OnDestroy();
			// A fresh delegate still matches the one added in Start, since delegates compare by
			// target and method.
			Singleton<LevelUpManager>.Instance2.Rank.OnComplete.RemoveListener(new UnityEngine.Events.UnityAction(CloseButton));
    }
  }
}
