// The scenes are not written: this table says which of the game's objects each scene holds, as the
// Unity scene files did. Each entry is one GameObject with its components, and the inspector values
// that the scene gave them.
using System;
using System.Collections.Generic;
using Defense._Everyplay;
using Defense.Audio;
using Defense.Core.Assets;
using Defense.LevelGame;
using Defense.LevelUp;
using Defense.GUI;
using Defense.GUI.Developer;
using Defense.IAP;
using Telravo;
using Telravo.LevelUp;
using Telravo.RuntimeConsole;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Defense.Host
{
    /// <summary>
    /// One entry of a scene's table. Game.Build turns each entry into a GameObject: it creates it
    /// inactive, adds the listed components in order, fills blank references on each MonoBehaviour,
    /// invokes Setup, and only then sets it active.
    /// </summary>
    public sealed class SceneObject
    {
        /// <summary>
        /// Becomes the GameObject's name, which Game.Click's Type@name form matches, so an entry's
        /// name is how an input line picks that object.
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// Added in array order before Setup runs, so Setup can GetComponent any type listed here.
        /// An entry with no types, such as LevelGameGUI, gets a bare object that its Setup fills.
        /// </summary>
        public readonly Type[] Components;
        /// <summary>
        /// May be null; Game.Build invokes it with a null-conditional call. It stands in for the
        /// inspector values, setting fields on the components after blank references were filled.
        /// </summary>
        public readonly Action<GameObject> Setup;

        /// <summary>
        /// The component types come last as params, so an entry reads as name, setup, then any
        /// number of types.
        /// </summary>
        public SceneObject(string name, Action<GameObject> setup, params Type[] components)
        {
            Name = name;
            Components = components;
            Setup = setup;
        }

        /// <summary>
        /// For an entry whose components need no inspector values.
        /// </summary>
        public SceneObject(string name, params Type[] components) : this(name, null, components) { }
    }

    /// <summary>
    /// Game.Boot hands BuildOrder to the SceneManager and calls SetLayerCollisions before loading
    /// index 0. Each scene load then reads Table through Game.Build.
    /// </summary>
    public static class Scenes
    {
        /// <summary>Build order: index 0 is the Loader scene, where the game starts. The names are GameConfig's, written
        /// out because GameConfig's first use creates a TimeManager, which must not happen before the Loader scene holds one.</summary>
        public static readonly string[] BuildOrder =
        {
            "Loader", "MainMenu", "Level", "Hero", "Achive", "Mission", "Chest", "Talent", "Item", "Weapon", "Skill", "Amulets",
            "Info", "Diamonds", "Everyplay", "Weapon2", "CardShop"
        };

        /// <summary>
        /// Keyed by scene name. Game.Build returns without building anything for a name missing
        /// here. Each array is built in order, so a Setup that calls FindObjectOfType only finds
        /// objects from earlier entries of the same scene or from scenes still loaded. Reordering
        /// entries can leave such a lookup null. AddPlayThrough replaces the Loader array, so it
        /// must run before Boot.
        /// </summary>
        public static readonly Dictionary<string, SceneObject[]> Table = new Dictionary<string, SceneObject[]>
        {
            ["Loader"] = new[]
            {
                new SceneObject("TimeManager", typeof(TimeManager)),
                new SceneObject("LocalizationManager", go =>
                {
                    // Fetches the component the entry's own type list added.
                    var localization = go.GetComponent<LocalizationManager>();
                    localization.SelectedLanguage = SystemLanguage.English;
                    // The selectable languages are English and Russian, with English chosen.
                    localization.SupportedLanguages = new List<SystemLanguage> { SystemLanguage.English, SystemLanguage.Russian };
                }, typeof(LocalizationManager)),
                new SceneObject("AssetDataBase", go => go.GetComponent<AssetDataBaseManager>().Games = Resources.Load<GamesAsset>("Content/Games"), typeof(AssetDataBaseManager)),
                new SceneObject("LevelUpManager", typeof(LevelUpManager)),
                new SceneObject("Loader", typeof(Loader)),
                new SceneObject("MainLoading", typeof(MainLoadingController)),
                new SceneObject("Console", typeof(ConsoleController)),
                new SceneObject("MenuAudio", go => go.GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("Audio/menu"), typeof(AudioSource), typeof(MenuAudio)),
                new SceneObject("MemoryManager", typeof(MemoryManager)),
                new SceneObject("FPS", typeof(Text), typeof(HUDFPS)),
                new SceneObject("LevelUpEventManager", typeof(LevelUpEventManager)),
                new SceneObject("SNTP", typeof(SNTPAlmeza)),
                new SceneObject("ServerTime", typeof(TelravoServerTime)),
                new SceneObject("Everyplay", typeof(EveryplayController)),
                new SceneObject("GamePerf", typeof(GamePerf)),
                new SceneObject("Feedback", typeof(FeedbackController)),
                new SceneObject("Store", typeof(StoreController)),
            },
            ["MainMenu"] = new[]
            {
                new SceneObject("MapCamera", go =>
                {
                    // Both bounds are taken off the camera into the scene root, so they stay at
                    // fixed world points while the camera moves.
                    var mapCamera = go.GetComponent<LevelCameraController>();
                    mapCamera.LeftBound.SetParent(null);
                    mapCamera.RightBound.SetParent(null);
                    // The map camera's span is x from -10 to 10, 20 units. The level's span below
                    // is 30 units, from -5 to 25.
                    mapCamera.LeftBound.position = new Vector3(-10f, 0f, 0f);
                    mapCamera.RightBound.position = new Vector3(10f, 0f, 0f);
                }, typeof(Camera), typeof(LevelCameraController)),
                new SceneObject("MapBackground", go =>
                {
                    var paralax = go.GetComponent<ParalaxController>();
                    // Works only because MapCamera is the first entry of this scene and is already
                    // built when this Setup runs.
                    paralax.Target = Object.FindObjectOfType<LevelCameraController>().transform;
                    // With factor 0.5 the background is set to move by half of the camera's
                    // movement, which gives the depth effect.
                    paralax.ParallaxFactor = 0.5f;
                    // Two entries keyed world_1 and world_2, with only their keys set.
                    go.GetComponent<SpriteSwitch>().spriteEntries = new[] { new SpriteSwitch.SpriteDictionaty { key = "world_1" }, new SpriteSwitch.SpriteDictionaty { key = "world_2" } };
                }, typeof(SpriteRenderer), typeof(ParalaxController), typeof(SpriteSwitch)),
                new SceneObject("Map", go =>
                {
                    var map = go.GetComponent<MapController>();
                    map.StarsNodePrefab = Resources.Load<StarsNode>("Prefabs/Map/StarsNode");
                    map.LockNodePrefab = Resources.Load<LockNode>("Prefabs/Map/LockNode");
                    // The first and second gate node prefabs are one and the same asset.
                    map.GateNodePrefab = map.SecondGateNodePrefab = Resources.Load<GateNode>("Prefabs/Map/GateNode");
                    map.EventNodePrefab = Resources.Load<EventNode>("Prefabs/Map/EventNode");
                    map.KeyNodePrefab = Resources.Load<KeyNode>("Prefabs/Map/KeyNode");
                    // Also relies on MapCamera coming earlier in this array.
                    map.LevelCamera = Object.FindObjectOfType<LevelCameraController>();
                }, typeof(MapController)),
                new SceneObject("MainMenuGUI", go =>
                {
                    // The pause controller is a prefab asset, not a live object.
                    go.GetComponent<MainMenuGUI>().PauseController = Resources.Load<PauseGUIController>("Prefabs/GUI/PauseGUIController");
                    // Tags the level select button so a content step can name it; see Highlighted.
                    Highlighted(go.GetComponent<MainMenuGUI>().LevelSelectButton);
                }, typeof(MainMenuGUI)),
                new SceneObject("MapLoader", typeof(MapLoader)),
                new SceneObject("Diamonds", typeof(DiamondMonitor)),
                new SceneObject("Souls", typeof(SoulMonitor)),
                new SceneObject("Stars", typeof(StarsMonitor)),
                new SceneObject("Leader", typeof(LeaderMonitor)),
                new SceneObject("DeveloperGUI", go =>
                {
                    var developer = go.GetComponent<DeveloperGUIController>();
                    developer.PathButtonPrefab = Resources.Load<PathButton>("Prefabs/GUI/PathButton");
                    // Path buttons made from the prefab are parented under this object itself.
                    developer.ButtonContainer = go.transform;
                }, typeof(DeveloperGUIController)),
                new SceneObject("Logo", go => go.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/English_logo"), typeof(Image), typeof(LocalizationSprite)),
                new SceneObject("RateButton", go => go.GetComponent<URIListener>().Suffix = Application.identifier, typeof(Image), typeof(URIListener)),
                LevelNode("level_world1_1"), LevelNode("level_01_04"), LevelNode("level_01_05"), GateLevelNode("level_gate1_1", "gate_1"), GateLevelNode("level_gate1_2", "gate_1"),
                LevelNode("level_world2_1"), LevelNode("level_world2_2"),
            },
            ["Level"] = new[]
            {
                new SceneObject("LevelCamera", go =>
                {
                    // Added in Setup rather than in the type list, so Build's fill pass has
                    // already run and never touches it. The lines below set its camera and shader
                    // by hand.
                    var displacement = go.AddComponent<Defense.Post.DisplacementEffect>();
                    // The displacement camera is a new child object. worldPositionStays false puts
                    // it at the level camera's local origin.
                    displacement.TargetCamera = new GameObject("DisplacementCamera").AddComponent<Camera>();
                    displacement.TargetCamera.transform.SetParent(go.transform, false);
                    // Shader.Find gives null if no shader of that name is available.
                    displacement.DisplacementShader = Shader.Find("Defense/Displacement");
                    var levelCamera = go.GetComponent<LevelCameraController>();
                    // The camera stays offset 4 units along x from the target it follows, and
                    // follows at speed 2.
                    levelCamera.TargetOffsetX = 4f;
                    levelCamera.FollowSpeed = 2f;
                    levelCamera.SubscribeToTouch = true;
                    levelCamera.DragSensitivity = Screen.width; // a drag pans the camera as far as the finger moves
                    // the bounds stand still in the scene (not with the camera): the camera follows the hero, or a drag, within them
                    levelCamera.LeftBound.SetParent(null);
                    // The bounds allow x from -5 to 25, so the hero's start at 0 and the units'
                    // spawn at 22 both fall inside.
                    levelCamera.RightBound.SetParent(null);
                    levelCamera.LeftBound.position = new Vector3(-5f, 0f, 0f);
                    levelCamera.RightBound.position = new Vector3(25f, 0f, 0f);
                }, typeof(Camera), typeof(LevelCameraController), typeof(CameraEffectContoller)),
                new SceneObject("EventSystem", typeof(UnityEngine.EventSystems.EventSystem)),
                new SceneObject("BehaviourManager", go => go.GetComponent<BehaviourManager>().FrameBudget = 1f, typeof(BehaviourManager)),
                new SceneObject("Generator", typeof(GeneratorController)),
                new SceneObject("Touch", typeof(LevelTouchController)),
                new SceneObject("GrabRecord", go => go.GetComponent<GrabRecordController>().grabAsset = Resources.Load<SceneGrabAsset>("Content/Grabs/HeroWalk"), typeof(GrabRecordController)),
                new SceneObject("EveryplayRecord", typeof(EveryplayRecordController)),
                new SceneObject("Infografic", go =>
                {
                    // Units and the hero share one progress bar prefab.
                    var infografic = go.GetComponent<InfograficGUIController>();
                    infografic.UnitProgressBarPrefab = infografic.HeroProgressBarPrefab = Resources.Load<GUIProgressCharacterController>("Prefabs/GUI/GUIProgressCharacterController");
                    infografic.ItemDropPrefab = Resources.Load<ItemDropGUIController>("Prefabs/GUI/ItemDropGUIController");
                    infografic.DamageInfoPrefab = Resources.Load<DamageInfo>("Prefabs/GUI/DamageInfo");
                    infografic.ObjectInfoPrefab = Resources.Load<ObjectInfo>("Prefabs/GUI/ObjectInfo");
                }, typeof(InfograficGUIController)),
                new SceneObject("LevelGUI", go =>
                {
                    var gui = go.GetComponent<LevelGUIController>();
                    // Both pause slots hold the same prefab.
                    gui.PauseGUI = gui.SecondPauseGUI = Resources.Load<PauseGUIController>("Prefabs/GUI/PauseGUIController");
                    gui.WinGUI = Resources.Load<WinGUIController>("Prefabs/GUI/WinGUIController");
                    gui.FaleGUI = Resources.Load<FaleGUIController>("Prefabs/GUI/FaleGUIController");
                    gui.ResolveLevelGUI = Resources.Load<ResolveLevelGUIController>("Prefabs/GUI/ResolveLevelGUIController");
                    gui.ResolveTutorialGUI = Resources.Load<ResolveTutorialGUIController>("Prefabs/GUI/ResolveTutorialGUIController");
                    gui.WorldLoadingGUI = Resources.Load<WorldLoadingGUIController>("Prefabs/GUI/WorldLoadingGUIController");
                    gui.SkillUpdateScreen = Resources.Load<SkillUpdateGUIController>("Prefabs/GUI/SkillUpdateGUIController");
                    gui.WeaponShopGUI = Resources.Load<WeaponShopGUIController>("Prefabs/GUI/WeaponShopGUIController");
                    gui.AmuletInfo = Resources.Load<AmuletInfoGUI>("Prefabs/GUI/AmuletInfoGUI");
                    gui.HeroInfo = Resources.Load<HeroInfoGUI>("Prefabs/GUI/HeroInfoGUI");
                }, typeof(LevelGUIController)),
                new SceneObject("Level", go =>
                {
                    // the battlefield along x: the hero holds the left, the waves come from the right, the enemy towers stand behind them
                    Transform Point(string name, float x, float y, float z)
                    {
                        // Parented with worldPositionStays false, then given a world position. The
                        // point lands at the given coordinates whatever the Level object's own
                        // transform is.
                        var point = new GameObject(name).transform;
                        point.SetParent(go.transform, false);
                        point.position = new Vector3(x, y, z);
                        return point;
                    }
                    // Level's own Setup looks up the LevelCamera built at the top of this scene.
                    var level = go.GetComponent<LevelController>();
                    level.CameraController = Object.FindObjectOfType<LevelCameraController>();
                    // One unit spawns each second.
                    level.SpawnInterval = 1f;
                    // Lane i sits at y = -1.5 - 0.25·i and z = i. Lane 0 is at (0, -1.5, 0) and
                    // lane 4 at (0, -2.5, 4), so lower lanes also lie deeper in z.
                    level.LanePoints = new Transform[5];
                    for (int i = 0; i < level.LanePoints.Length; i++)
                        level.LanePoints[i] = Point("Lane" + i, 0f, -1.5f - 0.25f * i, i);
                    // At z 3, the same depth as the towers.
                    level.UnitAnchor = Point("UnitAnchor", 0f, 0f, 3f);
                    // left to right: the hero's left limit (the gate he holds), his start (UnitAnchor), the enemy towers, the last at his right
                    // limit (FxAnchor), where the line the units fight from begins (RuneAnchor: beyond that limit by more than a unit's reach,
                    // so a unit stops in front of a hero who stands there, not behind him), and the units' spawn point (HeroAnchor) beyond it
                    level.HeroAnchor = Point("HeroAnchor", 22f, 0f, 0f);
                    level.ShellAnchor = Point("ShellAnchor", -3f, 0f, 0f);
                    level.FxAnchor = Point("FxAnchor", 18f, 0f, 0f);
                    level.RuneAnchor = Point("RuneAnchor", 20f, 0f, 0f);
                    // Tower1 shares x 18 with FxAnchor. Tower0 stands 2 units before it, and both
                    // sit at y -2.25, below the hero's line.
                    level.SpawnAnchors = new List<Transform> { Point("Tower0", 16f, -2.25f, 3f), Point("Tower1", 18f, -2.25f, 3f) };
                }, typeof(LevelController)),
                new SceneObject("LevelGameGUI", go => Object.Instantiate(Resources.Load<LevelGameGUIController>("Prefabs/GUI/LevelGameGUIController"), go.transform)),
                new SceneObject("Chits", typeof(Chits)),
                new SceneObject("Runa", typeof(RunaGUIController)),
            },
            ["Hero"] = new[]
            {
                new SceneObject("HeroCamera", typeof(Camera)),
                new SceneObject("HeroGUI", go =>
                {
                    var hero = go.GetComponent<HeroGUIController>();
                    hero.AmuletSlotPrefab = Resources.Load<AmuletSlotController>("Prefabs/GUI/AmuletSlotController");
                    // Both buttons get the OverrideBtn tag and a RectTransform.
                    Highlighted(hero.ItemsButton, hero.WeaponsButton);
                }, typeof(HeroGUIController)),
            },
            ["Info"] = new[]
            {
                new SceneObject("HeroInfoGUI", typeof(HeroInfoGUIController)),
            },
            ["Item"] = new[]
            {
                new SceneObject("ItemShopGUI", go => go.GetComponent<ItemShopGUIController>().ItemContainerPrefab = Resources.Load<ItemContainerGUIController>("Prefabs/GUI/ItemContainerGUIController"), typeof(ItemShopGUIController)),
                new SceneObject("ItemAds", go =>
                {
                    // Finds the shop built by the previous entry and hands it this object as its
                    // level-up indicator, so ItemShopGUI must stay first in this scene.
                    Object.FindObjectOfType<ItemShopGUIController>().LevelUpIndicator = go;
                    var ads = go.GetComponent<ItemAdsGUIController>();
                    // The ad button is a new child object carrying only an AdsButton.
                    ads.WatchAdButton = new GameObject("WatchAdButton").AddComponent<AdsButton>();
                    ads.WatchAdButton.transform.SetParent(go.transform, false);
                }, typeof(ItemADSContainerGUIController), typeof(ItemAdsGUIController)),
            },
            ["Skill"] = new[]
            {
                new SceneObject("SkillTreeShop", go =>
                {
                    var shop = go.GetComponent<SkillTreeShopGUIController>();
                    shop.ContainerPrefab = Resources.Load<SkillTreeGUIContainerController>("Prefabs/GUI/SkillTreeGUIContainerController");
                    // The lock container prefab here is the same asset the amulet and weapon
                    // scenes use.
                    shop.AssetContainerPrefab = Resources.Load<LockAssetContainer>("Prefabs/GUI/LockAssetContainer");
                }, typeof(SkillTreeShopGUIController)),
            },
            ["Amulets"] = new[]
            {
                new SceneObject("AmuletShop", go =>
                {
                    var shop = go.GetComponent<AmuletShopGUIController>();
                    shop.AmuletItemPrefab = Resources.Load<AmuletContainerGUIController>("Prefabs/GUI/AmuletContainerGUIController");
                    shop.LockItemPrefab = Resources.Load<LockAssetContainer>("Prefabs/GUI/LockAssetContainer");
                    // Made in Setup after Build's fill pass, so the next lines parent it and fill
                    // its blank references explicitly.
                    shop.DiamondPurchaseButton = new GameObject("DiamondPurchaseButton").AddComponent<DiamondButton>();
                    shop.DiamondPurchaseButton.transform.SetParent(go.transform, false);
                    // Fills the button's own blank references, as Build does for components
                    // present when the object is built.
                    EngineLoop.FillBlankReferences(shop.DiamondPurchaseButton);
                }, typeof(AmuletShopGUIController)),
                new SceneObject("NonAmulet", typeof(NonAmuletContainer)),
            },
            ["Weapon"] = new[]
            {
                new SceneObject("WeaponTrees", go =>
                {
                    var trees = go.GetComponent<WeaponTreesGUIController>();
                    trees.ContainerPrefab = Resources.Load<WeaponTreesContainerController>("Prefabs/GUI/WeaponTreesContainerController");
                    // Same two-prefab pattern as the skill tree shop.
                    trees.AssetContainerPrefab = Resources.Load<LockAssetContainer>("Prefabs/GUI/LockAssetContainer");
                }, typeof(WeaponTreesGUIController)),
            },
            ["Weapon2"] = new[]
            {
                new SceneObject("WeaponUpdate", go =>
                {
                    var update = go.GetComponent<WeaponUpdateGUIController>();
                    update.ContainerPrefab = Resources.Load<WeaponUpdateContainerGUIController>("Prefabs/GUI/WeaponUpdateContainerGUIController");
                    // Four slots, Mask0 to Mask3. Each is a new object left at the scene root, not
                    // under WeaponUpdate.
                    update.MaskSlots = new List<MaskInfo>();
                    for (int i = 0; i < 4; i++)
                        update.MaskSlots.Add(new GameObject("Mask" + i).AddComponent<MaskInfo>());
                }, typeof(WeaponUpdateGUIController)),
            },
            ["Everyplay"] = new[]
            {
                new SceneObject("EveryplaySetting", go => go.GetComponent<EveryplaySettingGUI>().ReplayItemPrefab = Resources.Load<EveryplayReplayContainerGUI>("Prefabs/GUI/EveryplayReplayContainerGUI"), typeof(EveryplaySettingGUI)),
            },
            ["Diamonds"] = new[]
            {
                new SceneObject("DiamondGUI", go =>
                {
                    var store = go.GetComponent<DiamondGUIController>();
                    // Both container slots get one prefab.
                    store.ContainerPrefab = store.ContainerPrefab2 = Resources.Load<DiamondContainer>("Prefabs/GUI/DiamondContainer");
                }, typeof(DiamondGUIController)),
            },
            ["Talent"] = new[]
            {
                new SceneObject("TalentGUI", go =>
                {
                    var talents = go.GetComponent<TalentGUIController>();
                    talents.ContainerPrefab = Resources.Load<TalentContainerGUIController>("Prefabs/GUI/TalentContainerGUIController");
                    talents.CategoryPrefab = Resources.Load<TalentCategoryContainer>("Prefabs/GUI/TalentCategoryContainer");
                }, typeof(TalentGUIController)),
            },
            ["Chest"] = new[]
            {
                new SceneObject("ChestShop", go => go.GetComponent<ChestShopGUI>().ContainerPrefab = Resources.Load<ChestContainer>("Prefabs/GUI/ChestContainer"), typeof(ChestShopGUI)),
                new SceneObject("FreeChest", go =>
                {
                    var chest = go.GetComponent<ChestContainer>();
                    // The unlock timer is a new child object under the chest.
                    chest.UnlockTimer = new GameObject("UnlockTimer").AddComponent<TimerController>();
                    chest.UnlockTimer.transform.SetParent(go.transform, false);
                    // A click on the open button then calls dimondButton_Invoke with 0.
                    // Game.Click's tap path reaches this through the button's OnPointerClick.
                    chest.OpenButton.onClick.AddListener(() => chest.dimondButton_Invoke(0));
                }, typeof(ChestContainer)),
            },
            ["CardShop"] = new[]
            {
                new SceneObject("CardShop", go =>
                {
                    var shop = go.GetComponent<CardShopGUI>();
                    shop.cardEntryPrefab = Resources.Load<CardShopContainerGUI>("Prefabs/GUI/CardShopContainerGUI");
                    shop.emptySlotPrefab = Resources.Load<GameObject>("Prefabs/GUI/EmptyCardSlot");
                    // The timer and refresh button are new child objects. Only the refresh button
                    // gets the explicit fill below.
                    shop.timer = new GameObject("CardShopTimer").AddComponent<TimerController>();
                    shop.refreshButton = new GameObject("RefreshButton").AddComponent<DiamondButton>();
                    shop.timer.transform.SetParent(go.transform, false);
                    shop.refreshButton.transform.SetParent(go.transform, false);
                    // Needed because the button was added after Build filled blank references for
                    // this object.
                    EngineLoop.FillBlankReferences(shop.refreshButton);
                }, typeof(CardShopGUI)),
            },
            ["Achive"] = new[]
            {
                new SceneObject("AchivsGUI", go =>
                {
                    var achivs = go.GetComponent<AchivsGUIController>();
                    achivs.ContainerPrefab = Resources.Load<AchivsContainerController>("Prefabs/GUI/AchivsContainerController");
                    // Two prefabs are set: one per achievement and one per category.
                    achivs.categoryContainerPrefab = Resources.Load<AchiveCategoryContainer>("Prefabs/GUI/AchiveCategoryContainer");
                }, typeof(AchivsGUIController)),
            },
            ["Mission"] = new[]
            {
                new SceneObject("MissionGUI", go => go.GetComponent<MissionGUIController>().ContainerPrefab = Resources.Load<MissionContainerController>("Prefabs/GUI/MissionContainerController"), typeof(MissionGUIController)),
            },
        };

        /// <summary>The test build: its Loader scene holds the automatic play-through (RuntimerTestBehaviour), and the scene's camera, which it reads on Awake.</summary>
        public static void AddPlayThrough(Type playThrough)
        {
            // Copies the Loader array and appends two entries. Build goes in order, so
            // LoaderCamera already exists when the play-through object is built. Each call appends
            // again, so calling twice adds both entries twice.
            var loader = new List<SceneObject>(Table["Loader"]) { new SceneObject("LoaderCamera", typeof(Camera)), new SceneObject("RuntimerTest", playThrough) };
            // Replaces the array in Table. A Loader scene that is already built is not changed;
            // only the next load sees it.
            Table["Loader"] = loader.ToArray();
        }

        /// <summary>The project's layer collision matrix: a shell's layer (the level gives it by its collision type) touches only the side it is shot at.</summary>
        public static void SetLayerCollisions()
        {
            // Keys are shell layers and values are the layers each one may hit. Layer names are
            // used as they stand in the project.
            var hits = new Dictionary<string, string[]>
            {
                ["Unit Collision"] = new[] { "Unit", "Tower" },
                ["Hero Collision"] = new[] { "Hero" },
                ["Any Collilsion"] = new[] { "Unit", "Tower", "Hero" },
            };
            // For each shell layer, every one of the 32 layers not in its hit list is ignored.
            // Hero Collision against Unit is ignored, and against Hero it is not. A shell layer
            // against itself is ignored too, since none lists itself. NameToLayer gives -1 for an
            // undefined name, which equals no layer here.
            foreach (KeyValuePair<string, string[]> shell in hits)
                for (int layer = 0; layer < 32; layer++)
                    Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer(shell.Key), layer, !Array.Exists(shell.Value, name => LayerMask.NameToLayer(name) == layer));
        }

        /// <summary>Controls that a content step names (its overrideBtnName, the object's name): UI objects the scene tagged "OverrideBtn".</summary>
        private static void Highlighted(params Component[] controls)
        {
            foreach (Component control in controls)
            {
                // In Unity, adding a RectTransform replaces the object's plain Transform, making
                // it a UI object as the tagged controls were in the scene.
                control.gameObject.AddComponent<RectTransform>();
                // Sets the tag on the control's GameObject, since a component's tag is its
                // object's.
                control.tag = "OverrideBtn";
            }
        }

        /// <summary>The node of a level behind a gate: a tap on it while locked shows the gate.</summary>
        private static SceneObject GateLevelNode(string levelId, string gateId)
        {
            // The object is named after the level, like LevelNode, so an input line can pick it as
            // LevelNodeController@level_gate1_1.
            return new SceneObject(levelId, go =>
            {
                // Each gated node gets its own GateMapNode child. The two gate1 levels share the
                // key gate_1 but not the object.
                var gate = new GameObject("Gate").AddComponent<GateMapNode>();
                gate.UpgradeKey = gateId;
                gate.transform.SetParent(go.transform, false);
                var node = go.GetComponent<LevelNodeController>();
                node.assetId = levelId;
                // The node keeps the gate it shows while locked.
                node.gateNode = gate;
            }, typeof(LevelNodeController));
        }

        /// <summary>A level's node on the world map, named after the level it opens.</summary>
        private static SceneObject LevelNode(string levelId)
        {
            // The level id serves both as the object's name and as the node's assetId. For
            // example, LevelNodeController@level_01_04 in a click line finds the node that opens
            // level_01_04.
            return new SceneObject(levelId, go => go.GetComponent<LevelNodeController>().assetId = levelId, typeof(LevelNodeController));
        }
    }
}
