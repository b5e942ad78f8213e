/*
 * Drives the hero screen: it wires the screen's buttons, shows which skill, item and amulet slots
 * the profile unlocks, and sends the player to other scenes (item, skill, weapon, talent, info,
 * main menu). Button listeners are attached in Awake, and the hero switch buttons in Start, after
 * which Start fills every panel from the asset database and level-up singletons. Shop buttons
 * store the chosen slot in PlayerPrefs before loading the target scene, so the choice survives the
 * scene change. RefreshVisualHero holds everything that depends on the selected hero and runs
 * again whenever the player switches hero.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.Core.Assets;
using Defense.LevelUp;
using UnityEngine.SceneManagement;

namespace Defense.GUI {
/// <summary>
/// The serialized references must all be assigned in the inspector, because Awake and Start use
/// each one without a null check.
/// </summary>
public class HeroGUIController : DialogWindowsController {
    public CanvasGroup WindowCanvasGroup;
    public UnityEngine.UI.Text TitleText;

    [Header("Amulets")]
    public Transform AmuletContainer;
    public AmuletSlotController AmuletSlotPrefab;
    public GameObject MaterialsPanel;

    [Header("Header")]
    public UnityEngine.UI.Button BackButton ;
    public UnityEngine.UI.Text HeroNameText;

    [Header("Weapons")]
    public UnityEngine.UI.Image WeaponIcon;
    public UnityEngine.UI.Button WeaponsButton;
    public GameObject WeaponsPanel;

    [Header("Items")]
    public UnityEngine.UI.Image ItemIconOne;
    public UnityEngine.UI.Image ItemIconTwo;
    public UnityEngine.UI.Button ItemsButton;
    public UnityEngine.UI.Button ItemShopButton;
    public GameObject ItemsLockedPanel;
    public GameObject ItemsAvailablePanel;
    public GameObject SkillsPanel;

    [Header("Skills")]
    public UnityEngine.UI.Image SkillIconOne;
    public UnityEngine.UI.Image SkillIconTwo;
    public UnityEngine.UI.Image SkillIconThree;

    public UnityEngine.UI.Text SkillNameOne;
    public UnityEngine.UI.Text SkillNameTwo;
    public UnityEngine.UI.Text SkillNameThree;

    public UnityEngine.UI.Button SkillOneButton;
    public UnityEngine.UI.Button SkillTwoButton;
    public UnityEngine.UI.Button SkillThreeButton;

    public GameObject SkillOneLockedPanel;
    public GameObject SkillTwoLockedPanel;
    public GameObject SkillThreeLockedPanel;

    public GameObject WeaponTreeLockedPanel;
    public GameObject ItemTreeLockedPanel;
    public GameObject ConditionTreeLockedPanel;

    [Header("Talent")]
    public UnityEngine.UI.Button TalentButton;
    public GameObject TalentPanel;

    [Header("Hero")]
    public UnityEngine.UI.Button HeroOneButton;
    public UnityEngine.UI.Button HeroTwoButton;
    public UnityEngine.UI.Button MainMenuButton;
    public UnityEngine.UI.Button PlayButton2;
    public UnityEngine.UI.Image HeroOneIcon;
    public UnityEngine.UI.Image HeroTwoIcon;

    /// <summary>
    /// The listeners are added here once per instance, so they are not added twice if Start's setup
    /// code is extended.
    /// </summary>
    void Awake() {
        BackButton.onClick.AddListener(CloseButton);
        TalentButton.onClick.AddListener(OpenTalent);
        ItemsButton.onClick.AddListener(OpenFirstItemShop);
        ItemShopButton.onClick.AddListener(OpenSecondItemShop);
        WeaponsButton.onClick.AddListener(OpenWeapon);
        SkillOneButton.onClick.AddListener(SelectActive1Shop);
        SkillTwoButton.onClick.AddListener(SelectActive2Shop);
        SkillThreeButton.onClick.AddListener(SelectPassiveShop);
        MainMenuButton.onClick.AddListener(OnMainMenuButton);
        PlayButton2.onClick.AddListener(OpenInfo);
    }

    public override void Start() {
        base.Start();

        // The title is the hero name from the profile when the asset database reports it is
        // loaded; otherwise it is the localized name of the current level.
        if (Singleton<AssetDataBaseManager>.Instance2.IsLoaded) {
            TitleText.text = Singleton<LevelUpManager>.Instance2.Profile.GetHeroName(false);
        } else {
            TitleText.text = LocalizationManager.GetTextByTag(Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevel().name_tag, false);
        }

        // The first hero button is shown only when the catalog has a second hero, and its click
        // selects the second hero; the other button selects the first.
        HeroOneButton.gameObject.SetActive(Singleton<LevelUpManager>.Instance2.Catalog.HasSecondHero());
        HeroOneButton.onClick.AddListener(SelectSecondHero);
        HeroTwoButton.onClick.AddListener(SelectFirstHero);

        // The result of each skill slot check drives three things at once: whether the button is
        // clickable, whether its locked overlay is shown (the inverse), and whether its icon is
        // drawn. These must stay in sync if a slot rule changes.
        LevelUpConfig levelUpConfig = Singleton<LevelUpManager>.Instance2.Catalog;
        //Избранные слоты открыть или нет
        SkillOneButton.interactable = levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Active1);
        SkillTwoButton.interactable = levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Active2);
        SkillThreeButton.interactable = levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Passive);

        SkillOneLockedPanel.SetActive(!levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Active1));
        SkillTwoLockedPanel.SetActive(!levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Active2));
        SkillThreeLockedPanel.SetActive(!levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Passive));

        SkillIconOne.enabled = levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Active1);
        SkillIconTwo.enabled = levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Active2);
        SkillIconThree.enabled = levelUpConfig.CanUseSkillTreeAlt(SkillSlot.Passive);

        // The first item slot is always open. The second follows CanUseItemSlot2, and
        // ItemsAvailablePanel is shown exactly when that slot is still closed.
        ItemsButton.interactable = true;
        ItemShopButton.interactable = levelUpConfig.CanUseItemSlot2();

        ItemsLockedPanel.SetActive(false);
        ItemsAvailablePanel.SetActive(!levelUpConfig.CanUseItemSlot2());

        ItemIconOne.enabled = true;
        ItemIconTwo.enabled = levelUpConfig.CanUseItemSlot2();

        InitItems();

        // Each amulet slot is a fresh prefab instance that gets its index from 0 to
        // DefaultSlotCount - 1, so with a count of 3 the children are Amulet0, Amulet1 and
        // Amulet2.
        for(int i = 0; i < GameConfig.DefaultSlotCount; i++) {
            InitAmuletSlot(i);
        }

        HeroesAsset heroesAsset = Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero();
        // The icon states match the ones SelectFirstHero and SelectSecondHero set, so the screen
        // opens looking as if the current hero had just been clicked.
        if(heroesAsset == Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().heroes[0]) {
            HeroOneIcon.enabled = false;
            HeroTwoIcon.enabled = true;
        } else {
            HeroOneIcon.enabled = true;
            HeroTwoIcon.enabled = false;
        }

        RefreshVisualHero();

        Singleton<PlayerController>.Instance2.OpenPanel(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
    }

    /// <summary>
    /// Blocks further clicks on the whole window through its CanvasGroup and locks camera input on
    /// the player controller.
    /// </summary>
    public void PlayButton() {
        WindowCanvasGroup.interactable = false;
        Singleton<PlayerController>.Instance2.LockCameraInput(true);
    }

    /// <summary>
    /// Plays the click sound first, then loads the main menu scene with the non-async loader.
    /// </summary>
    public override void CloseButton() {
        GuiMessenger.PlayClickSound();
        Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
    }

    void OnMainMenuButton() {
        MainMenuGUI.PlayButton();
    }

    void OpenInfo() {
        Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.InfoSceneName, true);
    }

    void OpenTalent() {
        Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.TalentSceneName, true);
    }

    void OpenWeapon() {
        Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.WeaponSceneName, true);
    }

    //-------Info Items----------
    void OpenFirstItemShop() {
        SelectItemShop(0);
    }

    void OpenSecondItemShop() {
        SelectItemShop(1);
    }

    /// <summary>
    /// The slot index goes into PlayerPrefs under "HeroGUIItemSlot" and is saved before the item
    /// scene loads. Slot 0 is the first item slot and slot 1 the second.
    /// </summary>
    public static void SelectItemShop(int slotID) {
        PlayerPrefs.SetInt("HeroGUIItemSlot", slotID);
        PlayerPrefs.Save();

        Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.ItemSceneName, true);
    }

    /// <summary>
    /// Each item icon is shown only when its asset exists, its progress record is found and its
    /// count is above zero. A missing asset hides the icon. A missing progress record returns
    /// without changing the icon.
    /// </summary>
    void InitItems() {
        ItemAsset itemAsset = Singleton<AssetDataBaseManager>.Instance2.FirstItem2;
        if(itemAsset == null) {
            ItemIconOne.gameObject.SetActive(false);
            return;
        }
        ItemLevelUp itemData = Singleton<LevelUpManager>.Instance2.FindItemProgress(itemAsset);
        if(itemData == null) { return; }
        if ( itemData.GetCountOrOne2() > 0) {
            ItemIconOne.sprite = itemAsset.icon160.Value;
            ItemIconOne.SetNativeSize();
        } else {
            ItemIconOne.gameObject.SetActive(false);
        }

        ItemAsset itemAsset01 = Singleton<AssetDataBaseManager>.Instance2.SecondItem;

        if(itemAsset01 == null) {
            ItemIconTwo.gameObject.SetActive(false);
            return;
        }
        ItemLevelUp itemData01 = Singleton<LevelUpManager>.Instance2.FindItemProgress(itemAsset01);
        if(itemData01 == null) { return; }
        if ( itemData01.GetCountOrOne2() > 0) {
            // If both slots point to the same progress record and either count is 1, the second
            // icon is hidden so a single item is not shown twice. For example, the same item with
            // count 1 in both slots shows one icon, but with count 3 it shows two.
            if (itemData01.GetCountOrOne2() == 1  || itemData.GetCountOrOne2() == 1 ) {
                if (itemData == itemData01) {
                    ItemIconTwo.gameObject.SetActive(false);
                    return;
                }
            }
            ItemIconTwo.sprite = itemAsset01.icon160.Value;
            ItemIconTwo.SetNativeSize();
        } else {
            ItemIconTwo.gameObject.SetActive(false);
        }
    }
    //-------Info Items----------

    //-------Info Skill----------
    void SelectActive1Shop() {
        SelectSkillTreeShop(SkillSlot.Active1);
    }

    void SelectActive2Shop() {
        SelectSkillTreeShop(SkillSlot.Active2);
    }

    void SelectPassiveShop() {
        SelectSkillTreeShop(SkillSlot.Passive);
    }

    /// <summary>
    /// The slot is stored as its enum name (for example "Active1") under "HeroSkilltreeSlot", so
    /// renaming SkillSlot members changes the stored value.
    /// </summary>
    public void SelectSkillTreeShop(SkillSlot type) {
        PlayerPrefs.SetString("HeroSkilltreeSlot", type.ToString());
        PlayerPrefs.Save();

        Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.SkillSceneName, true);
    }

    public void SelectWeaponTree() {
    }

    /// <summary>
    /// Each tree is shown by the icon of its first skill, so every tree needs at least one skill or
    /// the index will throw. Names come from the tree's localization tag.
    /// </summary>
    void InitSkills() {
        SkillIconOne.sprite = Singleton<AssetDataBaseManager>.Instance2.BaseSkillTree.skills[0].icon190.Value;
        SkillIconOne.SetNativeSize();
        SkillIconTwo.sprite = Singleton<AssetDataBaseManager>.Instance2.MiddleSkillTree.skills[0].icon190.Value;
        SkillIconTwo.SetNativeSize();
        SkillIconThree.sprite = Singleton<AssetDataBaseManager>.Instance2.UltraSkillTree.skills[0].icon190.Value;
        SkillIconThree.SetNativeSize();
        SkillNameOne.text = LocalizationManager.GetTextByTag(Singleton<AssetDataBaseManager>.Instance2.BaseSkillTree.name_tag, false);
        SkillNameTwo.text = LocalizationManager.GetTextByTag(Singleton<AssetDataBaseManager>.Instance2.MiddleSkillTree.name_tag, false);
        SkillNameThree.text = LocalizationManager.GetTextByTag(Singleton<AssetDataBaseManager>.Instance2.UltraSkillTree.name_tag, false);
    }
    //-------Info Skill----------

    //-------Info Amulet---------
    void InitAmuletSlot(int _i) {
        // SetParent with worldPositionStays false keeps the prefab's local layout inside the
        // container instead of keeping its world position.
        AmuletSlotController item = Instantiate(AmuletSlotPrefab);
        item.name = "Amulet" + _i;
        item.transform.SetParent(AmuletContainer, false);
        item.SetAsset(_i);
    }
    //-------Info Amulet---------

    //-------Info Weapon---------
    void InitWeapon() {
        // SetNativeSize resizes the image to the sprite, so the layout around WeaponIcon has to
        // allow for different sprite sizes.
        WeaponIcon.sprite = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().icon250.Value;
        WeaponIcon.SetNativeSize();
    }
    //-------Info Weapon---------

    //-------Info Hero---------
    void SelectSecondHero() {
        // LockHero gets the entry from the heroes array directly, so the array needs at least two
        // entries for this handler.
        Singleton<AssetDataBaseManager>.Instance2.LockHero(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().heroes[1]);
        HeroOneIcon.enabled = true;
        HeroTwoIcon.enabled = false;
        RefreshVisualHero();
    }

    void SelectFirstHero() {
        Singleton<AssetDataBaseManager>.Instance2.LockHero(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().heroes[0]);
        HeroOneIcon.enabled = false;
        HeroTwoIcon.enabled = true;
        RefreshVisualHero();
    }

    /// <summary>
    /// Runs from Start and after each hero switch. It reloads the weapon and skill visuals, shows
    /// or hides the new-content badges and tree overlays from the level-up manager, and sets the
    /// hero name from GetSelectedHero.
    /// </summary>
    void RefreshVisualHero() {
        InitWeapon();
        InitSkills();

        TalentPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewTalent());
        SkillsPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewItems());
        WeaponsPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewSkill());
        MaterialsPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasNewBoost());
        WeaponTreeLockedPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasSkillTreeOfType(SkillSlot.Active1));
        ItemTreeLockedPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasSkillTreeOfType(SkillSlot.Active2));
        ConditionTreeLockedPanel.SetActive(Singleton<LevelUpManager>.Instance2.HasSkillTreeOfType(SkillSlot.Passive));
        HeroNameText.text = LocalizationManager.GetTextByTag(Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero().name_tag, false);
    }
    //-------Info Hero---------
}
}
