/*
 * Drives one amulet's card in a Unity level-up screen. BindLevelUpView must run first: it stores
 * the amulet, looks up its progress and subscribes to completion. It then fills in the labels and
 * calls Refresh, which redraws the timer, the count and the enabled state. A static event shared
 * by every card lets one press close all details panels and reopen only the pressed card's panel.
 * When a level-up completes, the card refreshes and selects itself again.
 */
using UnityEngine;
using UnityEngine.UI;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;

namespace Defense.GUI {
public class AmuletContainerGUIController:MonoBehaviour{ 
 /// <summary>
 /// Static, so every container listens to the same event and any selection reaches all of them.
 /// </summary>
 public static OneArgEvent<AmuletAsset> AmuletSelected = new OneArgEvent<AmuletAsset>();
 public GameObject NewBadge;
 public Image ShopIconImage, TypeIconImage;
 public Sprite PrimaryTypeSprite;
 public Sprite SecondaryTypeSprite;
 public Text StatusText;
 public GameObject DetailsPanel;
 public TimerController CooldownTimer;
 public GameObject ActionPanel;
 public GameObject DisabledOverlay;
 public Text LevelText;
 public Text CountText;
 AmuletAsset amulet;
 AmuletLevelUp levelUp;
 public void Start() {
  AmuletSelected.AddListener(OnAmuletSelected);
 }
 public void SelectButton() {
  AmuletSelected.Invoke(amulet);
 }

 /// <summary>
 /// Unsubscribes from both events so the destroyed object is no longer called back.
 /// </summary>
 void OnDestroy() {
  AmuletSelected.RemoveListener(OnAmuletSelected);
  levelUp.CompletedSignal.RemoveListener(OnLevelUpCompleted);
  levelUp.ClearNewIfSet();
 }
 void OnAmuletSelected(AmuletAsset selected) {
  HideDetails();
  // Every card hides its panel first, so only the card whose amulet matches ends up open.
  if (selected == amulet)
   ShowFlowPanel();
 }
 internal void HideDetails() {
  DetailsPanel.SetActive(false);
 }
 internal void ShowFlowPanel() {
  DetailsPanel.SetActive(true);
 }
 void OnLevelUpCompleted() {
  Refresh();
  SelectButton();
 }
 void Refresh() {
  AmuletLevelUpTimer  timer  =  levelUp.GetFastestSlot();
  if (timer != null)
   CooldownTimer.SetAsset(new TimerController.RemainingTimeProvider(timer.EndTime));
  else
   CooldownTimer.gameObject.SetActive(false);
  StatusText.text = "x" + levelUp.CountIncomplete();
  // Zero incomplete slots switches to the disabled icon and overlay and hides actions; with two
  // incomplete slots the text reads "x2" and the card stays enabled.
  if (levelUp.CountIncomplete() == 0) {
   ShopIconImage.sprite = amulet.shopIconDisable.Value;
   DisabledOverlay.SetActive(true);
   ActionPanel.SetActive(false);
  } else {
   ShopIconImage.sprite = amulet.shopIconEnable.Value;
   DisabledOverlay.SetActive(false);
   ActionPanel.SetActive(true);
  }
  // Resizes the image to whichever sprite was just assigned.
  ShopIconImage.SetNativeSize();
 }

 internal void BindLevelUpView(AmuletAsset amulet) {
  this.amulet  =  amulet;
  levelUp  =  Singleton<LevelUpManager>.Instance2.FindAmuletProgress(amulet);
  levelUp.CompletedSignal.AddListener(OnLevelUpCompleted);
  NewBadge.SetActive(levelUp.AsNew);
  Refresh();
  name  =  amulet.id;
  int price  =  levelUp.GetPriceCardsFromKey();
  // A price of zero shows the localized max label; otherwise it shows a ratio, for example 3 cards
  // against a price of 10 gives "3/10".
  if (price == 0)
   LevelText.text  =  LocalizationManager.GetTextByTag("gui@talent_max_btn", false);
  else
   LevelText.text  =  levelUp.CardCount + "/" + levelUp.GetPriceCardsFromKey();
  // Grade is shown one-based, so grade 0 displays "1".
  CountText.text  =  (levelUp.CurrentGrade + 1).ToString();
  // Any other choose type leaves the type icon unchanged.
  if (levelUp.ChooseTypeTable.cardChooseType == 
   CardChooseType.Primary
  )
   TypeIconImage.sprite  =  PrimaryTypeSprite;
  else if (levelUp.ChooseTypeTable.cardChooseType == 
   CardChooseType.Secondary
  )
   TypeIconImage.sprite  =  SecondaryTypeSprite;
 }
}
}
