/*
 * Holds the game-wide configuration as one serialized asset: tutorial setup, interface sound
 * clips, talent timers, gameplay lists, store purchase lists, interface content, drop tuning,
 * effects, card shop data and raid energy settings. Everything except the single method is a
 * public field, filled in the editor and read by other code. ValidateCoreReferences checks the
 * required subset in a fixed order and returns the first failure message, or null when every check
 * passes. Fields it never looks at can be left empty or zero without any error being reported
 * here.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;
using Telravo;
using Telravo.Serialized;


namespace Defense.Core.Assets
{
	/// <summary>
	/// No logic runs when fields are read, so a field's presence is guaranteed only if
	/// ValidateCoreReferences checks it and the caller acts on a non-null result.
	/// </summary>
	[Serializable]
	public class GamesAsset : Scriptable
	{
		#region TutorialTools
		/// <summary>
		/// The level-zero trigger, the tutorial level and the tutorial hero are each required:
		/// validation fails if any of the three is unassigned.
		/// </summary>
		[Tooltip("Level 0 Trigger")]
		[SerializedName("Tutorial")][ComponentType(typeof(TriggerAsset), int.MaxValue, false)]
		public TriggerAsset level0Trigger;
		[Tooltip("Tutorial Level")]
	    [SerializedName("Tutorial")][ComponentType(typeof(LevelAsset), int.MaxValue, false)]
	    public LevelAsset tutorial;
		[Tooltip("Tutorial Hero")]
		[SerializedName("Tutorial")][ComponentType(typeof(HeroesAsset), int.MaxValue, false)]
		public HeroesAsset tutorial_hero;
		/// <summary>
		/// Validation requires exactly two entries here; null, an empty list or any count other
		/// than two fails with the tutorial consumables message.
		/// </summary>
		[Tooltip("Tutorial Items")]
		[SerializedName("Tutorial")][ComponentType(typeof(ItemAsset), 2, false)]
		public List<ItemAsset> tutorialItems;
		[Tooltip("Hint Tags")]
		[SerializedName("Tutorial")][TooltipAttribute2("DrawHinttable")]
		public List<string> hintTags;
		#endregion

		#region Audio
		/// <summary>
		/// Interface sound clips. Most of them must be assigned for validation to pass, but
		/// soulTake, soulSpend, wave1 to wave6, radeOpen and cardOpen are not part of that check
		/// and may be left empty.
		/// </summary>
		[Tooltip("Click Button")]
		[SerializedName("GUI Audio")]public AudioAsset clickButton;
		[Tooltip("Diamond Spend")]
		[SerializedName("GUI Audio")]public AudioAsset dSpend;
		[Tooltip("Diamond Take")]
		[SerializedName("GUI Audio")]public AudioAsset dTake;
		[Tooltip("Soul Take")]
		[SerializedName("GUI Audio")]public AudioAsset soulTake;
		[Tooltip("Soul Spend")]
		[SerializedName("GUI Audio")]public AudioAsset soulSpend;
		[Tooltip("Combo Audio")]
		[SerializedName("GUI Audio")]public AudioAsset comboAudio;
		[Tooltip("End Loose")]
		[SerializedName("GUI Audio")]public AudioAsset endLoose;
		[Tooltip("End Win")]
		[SerializedName("GUI Audio")]public AudioAsset endWin;
		[Tooltip("Star 1")]
		[SerializedName("GUI Audio")]public AudioAsset star1;
		[Tooltip("Star 2")]
		[SerializedName("GUI Audio")]public AudioAsset star2;
		[Tooltip("Star 3")]
		[SerializedName("GUI Audio")]public AudioAsset star3;
		[Tooltip("Wave 1")]
		[SerializedName("GUI Audio")]public AudioAsset wave1;
		[Tooltip("Wave 2")]
		[SerializedName("GUI Audio")]public AudioAsset wave2;
		[Tooltip("Wave 3")]
		[SerializedName("GUI Audio")]public AudioAsset wave3;
		[Tooltip("Wave 4")]
		[SerializedName("GUI Audio")]public AudioAsset wave4;
		[Tooltip("Wave 5")]
		[SerializedName("GUI Audio")]public AudioAsset wave5;
		[Tooltip("Wave 6")]
		[SerializedName("GUI Audio")]public AudioAsset wave6;
		[Tooltip("Game LevelUp")]
		[SerializedName("GUI Audio")]public AudioAsset levelUpAudio;
		[Tooltip("Game Shop")]
		[SerializedName("GUI Audio")]public AudioAsset gameShopAudio;
		[Tooltip("Game Trumpet")]
		[SerializedName("GUI Audio")]public AudioAsset gameTrumpet;
		[Tooltip("Gate Closed")]
		[SerializedName("GUI Audio")]public AudioAsset gateClosed;
		[Tooltip("Gate Open")]
		[SerializedName("GUI Audio")]public AudioAsset gateOpen;
		[Tooltip("Speed Up Button")]
		[SerializedName("GUI Audio")]public AudioAsset speedUpButton;
		[Tooltip("Use Item Audio")]
		[SerializedName("GUI Audio")]public AudioAsset useItemAudio;
		[Tooltip("PlayAudio")]
		[SerializedName("GUI Audio")]public AudioAsset playAudio;
		[Tooltip("Drakkar Move")]
		[SerializedName("GUI Audio")]public AudioAsset drakkarMove;
		[Tooltip("Reward Audio")]
		[SerializedName("GUI Audio")]public AudioAsset rewardAudio;
		[Tooltip("Windows Open")]
		[SerializedName("GUI Audio")]public AudioAsset windowsOpen;
		[Tooltip("Batle Audio")]
		[SerializedName("GUI Audio")]public AudioAsset battleAudio;
		[Tooltip("Drop First Runa")]
		[SerializedName("GUI Audio")]public AudioAsset dropFirstRuna;
		[Tooltip("Drop Second Runa")]
		[SerializedName("GUI Audio")]public AudioAsset dropSeconRuna;
		[Tooltip("Use Runa One")]
		[SerializedName("GUI Audio")]public AudioAsset useRunaOne;
		[Tooltip("Use Runas Combo")]
		[SerializedName("GUI Audio")]public AudioAsset useRunasCombo;
		[Tooltip("Rade Open")]
		[SerializedName("GUI Audio")]public AudioAsset radeOpen;
		[Tooltip("Card Open")]
		[SerializedName("GUI Audio")]public AudioAsset cardOpen;
		#endregion

		#region Talent Timers
		/// <summary>
		/// Eleven timers whose names run from -1 up to 9; validation checks none of them, so any
		/// may be unassigned.
		/// </summary>
		[Tooltip("Talent -1 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent_1_timer;
		[Tooltip("Talent 0 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent0_timer;
		[Tooltip("Talent 1 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent1_timer;
		[Tooltip("Talent 2 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent2_timer;
		[Tooltip("Talent 3 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent3_timer;
		[Tooltip("Talent 4 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent4_timer;
		[Tooltip("Talent 5 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent5_timer;
		[Tooltip("Talent 6 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent6_timer;
		[Tooltip("Talent 7 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent7_timer;
		[Tooltip("Talent 8 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent8_timer;
		[Tooltip("Talent 9 timer")]
		[SerializedName("Talent Timers")]public TimerAsset talent9_timer;
		#endregion

		#region In Game Tools
		/// <summary>
		/// The Range attribute only limits editing in the Unity inspector to 0..100; a value
		/// written by other code is not clamped by it, and validation does not check this field.
		/// </summary>
		[Tooltip("Diamond Level Drop Chance")]
		[Range(0, 100)]
		[SerializedName("Game Settings")]public int diamondChance;
		[Tooltip("Runas Combo")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(RunaComboAsset), int.MaxValue, false)]
		public List<RunaComboAsset> runasCombo;
	    /// <summary>
	    /// runas must hold at least one entry. base_currency is declared on the same physical line
	    /// after it; per its label it is the starting gold at zero progress, and it is not
	    /// validated.
	    /// </summary>
	    [ComponentType(typeof(RunaAsset), int.MaxValue, true)]
        [Tooltip("Runas")]
        [SerializedName("Game Settings")]
        public List<RunaAsset> runas;		[Tooltip("Base Currency")]
		[FieldLabel("Начальный запас золота с нулевым прогрессом")]
		[SerializedName("Game Settings")]public int base_currency;
		/// <summary>
		/// At least one hero is required; an empty or null list fails validation.
		/// </summary>
		[Tooltip("Heroes")]
		[SerializedName("Game Settings")][ComponentType(typeof(HeroesAsset), 2, false)]
		public List<HeroesAsset> heroes;
		[Tooltip("Worlds")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(WorldAsset), int.MaxValue, false)]
		public List<WorldAsset> worlds;
		[Tooltip("Items")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(ItemAsset), int.MaxValue, true)]
		public List<ItemAsset> items;
		/// <summary>
		/// Needs at least one entry to pass validation; the values themselves are not checked for
		/// order or sign.
		/// </summary>
		[Tooltip("Expirience to Level")]
		[SerializedName("Game Settings")][TooltipAttribute2("DrawExpirienceTable")]
		public List<int> expirience_table;
		[Tooltip("Talents")]
		[ComponentType(typeof(TalentAsset), int.MaxValue, true)]
		[SerializedName("Game Settings")]public List<TalentAsset> talents;
		[SerializedName("Game Settings")]
		[ComponentType(typeof(KIllsComboAsset), int.MaxValue, false)]
		[Tooltip("Kills combos")]
		public List<KIllsComboAsset> killsCombos;
		/// <summary>
		/// Not validated, so zero or a negative window passes.
		/// </summary>
		[SerializedName("Game Settings")]
		[Tooltip("Time For Kills Combo")]
		public float timeForKillsCombo;
		[Tooltip("Talent Category")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(TalentCategoryAsset), int.MaxValue, false)]
		public List<TalentCategoryAsset> talentsCategory;
		[Tooltip("Achive Category")]
		[ComponentType(typeof(AchiveCategoryAsset), int.MaxValue, false)]
		[SerializedName("Game Settings")]
		public List<AchiveCategoryAsset> achiveCategory;
		/// <summary>
		/// A single asset rather than a list; validation fails if it is unassigned.
		/// </summary>
		[Tooltip("LevelUp eventSetting")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(EventSettingAsset), int.MaxValue, false)]
		public EventSettingAsset eventSetting;
		[Tooltip("Chestes")]
		[SerializedName("Game Settings")][ComponentType(typeof(ChestAsset), int.MaxValue, true)]
		public List<ChestAsset> chests;
		[Tooltip("Weapon Tree")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(WeaponTreeAsset), int.MaxValue, true)]
		public List<WeaponTreeAsset> weaponTree;
		[Tooltip("Achivs")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(AchivAsset), int.MaxValue, false)]
		public List<AchivAsset> achivs;
		[SerializedName("Game Settings")]
		[ComponentType(typeof(KeyAsset), int.MaxValue, false)]
		[Tooltip("Keys")]
		public List<KeyAsset> keys;
		/// <summary>
		/// The three diamond amounts are plain integers and are not validated; zero passes.
		/// </summary>
		[SerializedName("Game Settings")]
		[Tooltip("Achive 1 Diamonds")]
		public int Achive1Diamonds;
		[Tooltip("Achive 2 Diamonds")]
		[SerializedName("Game Settings")]
		public int Achive2Diamonds;
		[SerializedName("Game Settings")]
		[Tooltip("Achive 3 Diamonds")]
		public int Achive3Diamonds;
		[ComponentType(typeof(AmuletAsset), int.MaxValue, true)]
		[Tooltip("Amulets")]
		[SerializedName("Game Settings")]
		public List<AmuletAsset> amulets;
		[SerializedName("Game Settings")]
		[ComponentType(typeof(SocialAchivAsset), int.MaxValue, false)]
		[Tooltip("Social Achives")]
		public List<SocialAchivAsset> socialAchives;
		/// <summary>
		/// Uses the same element type as socialAchives, so the two lists can hold the same kind of
		/// asset. Neither list is validated.
		/// </summary>
		[Tooltip("Social Leaderboard")]
		[SerializedName("Game Settings")]
		[ComponentType(typeof(SocialAchivAsset), int.MaxValue, false)]
		public List<SocialAchivAsset> socialLeaderboard;
		/// <summary>
		/// Must contain at least one key, otherwise validation fails with the keys message.
		/// </summary>
		[SerializedName("Game Settings")]
		[TooltipAttribute2("KeygeneratorDrawer")]
		public List<GeneratorKey> generatorKeys;
		/// <summary>
		/// Not validated; a value of zero passes.
		/// </summary>
		[Tooltip("Acceleration global Koef.")]
		[SerializedName("Game Settings")]
		public float accelerationGlobalKoef;
		#endregion

        #region IAP tools
        /// <summary>
        /// Must be non-empty, and every asset listed in puchasedOffersAndroid must also appear in
        /// this list.
        /// </summary>
        [Tooltip("Puchased Android")]
        [SerializedName("IAP")]
        [ComponentType(typeof(PuchasedAsset), int.MaxValue, false)]public List<PuchasedAsset> puchasedAndroid;
        /// <summary>
        /// May be empty, but it must not be null, because validation iterates it directly. Each
        /// element must also be present in puchasedAndroid.
        /// </summary>
        [SerializedName("IAP")]
        [Tooltip("Puchased Offers Android")]
        [ComponentType(typeof(PuchasedAsset), int.MaxValue, false)]public List<PuchasedAsset> puchasedOffersAndroid;
        /// <summary>
        /// Unlike the Android list, this one is never checked for emptiness; it only has to contain
        /// every offer listed in puchasedOffersIOS.
        /// </summary>
        [Tooltip("Puchased IOS")]
        [SerializedName("IAP")]
        [ComponentType(typeof(PuchasedAsset), int.MaxValue, false)]public List<PuchasedAsset> puchasedIOS;
        /// <summary>
        /// Each offer here must also appear in puchasedIOS. Validation iterates this list directly,
        /// so it must be assigned, although it may be empty.
        /// </summary>
        [SerializedName("IAP")]
        [ComponentType(typeof(PuchasedAsset), int.MaxValue, false)]
        [Tooltip("Puchased Offers IOS")]
        public List<PuchasedAsset> puchasedOffersIOS;
        #endregion

		#region GUI Content
		/// <summary>
		/// The four content assets in this region are required; everyplayPopupTrigger is not
		/// checked.
		/// </summary>
		[Tooltip("Non Diamond")]
		[ComponentType(typeof(ContentAsset), int.MaxValue, false)]
		[SerializedName("GUI Content")]
		public ContentAsset nonDiamonds;
		[SerializedName("GUI Content")]
		[Tooltip("Apply Diamonds")]
		[ComponentType(typeof(ContentAsset), int.MaxValue, false)]
		public ContentAsset applyDimonds;
        [Tooltip("Not Internet")]
        [SerializedName("GUI Content")]
        [ComponentType(typeof(ContentAsset), int.MaxValue, false)]
        public ContentAsset notInternetContent;
        [Tooltip("Video not avalible")]
        [ComponentType(typeof(ContentAsset), int.MaxValue, false)]
        [SerializedName("GUI Content")]
        public ContentAsset videoNotAvalibleContent;
        [SerializedName("GUI Content")]
		[ComponentType(typeof(TriggerAsset), int.MaxValue, false)]
		[Tooltip("Everyplay Poput Trigger")]
		public TriggerAsset everyplayPopupTrigger;
		#endregion

		#region BETA
		/// <summary>
		/// Neither beta content asset is validated.
		/// </summary>
		[SerializedName("BETA")]
		[Tooltip("Beta Helloy")]
		[ComponentType(typeof(ContentAsset), int.MaxValue, false)]
		public ContentAsset betaHelloy;
		[SerializedName("BETA")]
		[ComponentType(typeof(ContentAsset), int.MaxValue, false)]
		[Tooltip("Beta Bye")]
		public ContentAsset betaBye;
		#endregion

		#region developer tools
		/// <summary>
		/// Per its label, these snapshots need DEV to be enabled in the platform; the list is not
		/// validated.
		/// </summary>
		[Header("Developer tools only")]
		[Tooltip("Snapshots")]
		[ComponentType(typeof(SnapShotAsset), int.MaxValue, false)]
		[SerializedName("DEVELOP")]
		[FieldLabel("Необходимо включить DEV в платформе")]
		public List<SnapShotAsset> snapshots;
		#endregion

		#region Drop Tools
		/// <summary>
		/// The inspector restricts this to 1..10, but validation only rejects values at or below
		/// zero.
		/// </summary>
		[SerializedName("DROP")]
		[Range(1,10)]
		[Tooltip("Drop Livetime")]
		public float drop_livetime;
		[SerializedName("DROP")]
		[FieldLabel("Время до которого будет включена анимация удаления дропа")]
		[Tooltip("Drop Animation Delete")]
		public float drop_amination_delete;
		/// <summary>
		/// Per the labels, these three fields set a fixed delay between drops, the period over
		/// which drop chance grows, and the step by which it grows. The soul fields below repeat
		/// the same pattern, but with no lifetime field of their own.
		/// </summary>
		[Tooltip("Drop Delay")]
		[SerializedName("DROP")]
		[FieldLabel("Фиксированная задержка между дропами")]
		public float dropDelay;
		[Tooltip("Drop Increase Period")]
		[FieldLabel("Период нарастания вероятности дропа")]
		[SerializedName("DROP")]
		public float dropIncreasePeriod;
		[Tooltip("Drop Chance Step")]
		[SerializedName("DROP")]
		[FieldLabel("Шаг прироста шанса дропа")]
		public float dropChanceStep;

		[Tooltip("Drop Soul Animation Delete")]
		[SerializedName("DROP")]
		[FieldLabel("Время до которого будет включена анимация удаления дропа")]
		public float dropSoulAminationDelete;
		[Tooltip("Drop Soul Delay")]
		[SerializedName("DROP")]
		[FieldLabel("Фиксированная задержка между дропами")]
		public float dropSoulDelay;
		[Tooltip("Drop Soul Increase Period")]
		[SerializedName("DROP")]
		[FieldLabel("Период нарастания вероятности дропа")]
		public float dropSoulIncreasePeriod;
		[SerializedName("DROP")]
		[FieldLabel("Шаг прироста шанса дропа")]
		[Tooltip("Drop Soul Chance Step")]
		public float dropSoulChanceStep;

		/// <summary>
		/// Six soul amounts, covering stars and waves; none of them is validated.
		/// </summary>
		[SerializedName("DROP")]
		[Tooltip("soul for new Stars")]
		public int soulForNewStars;
		[SerializedName("DROP")]
		[Tooltip("soul for old Stars")]
		public int soulForOldStars;
		[SerializedName("DROP")]
		[Tooltip("soul for Equils Stars")]
		public int soulForEquilsStars;
		[Tooltip("soul for new Wave")]
		[SerializedName("DROP")]
		public int soulForNewWave;
		[SerializedName("DROP")]
		[Tooltip("soul for old Wave")]
		public int soulForOldWave;
		[Tooltip("soul for Equils Wave")]
		[SerializedName("DROP")]
		public int soulForEquilsWave;
		#endregion

		#region FX Tools
		/// <summary>
		/// Both effects are required by validation; dropSoulAudio, below, is not checked.
		/// </summary>
		[SerializedName("FX")]
		[Tooltip("Weapon Broken")]
		[ComponentType(typeof(FXAsset), int.MaxValue, false)]
		[FieldLabel("Эффект разлома оружия")]
		public FXAsset weaponBrokenEffect;
		[SerializedName("FX")]
		[Tooltip("Drop Soul")]
		[ComponentType(typeof(FXAsset), int.MaxValue, false)]
		[FieldLabel("Эффект дропа души")]
		public FXAsset dropSoulEffect;
		[SerializedName("FX")]
		[Tooltip("Drop Soul Audio")]
		public AudioAsset dropSoulAudio;
		#endregion

		/// <summary>
		/// The card tables are drawn by named drawers and are not validated.
		/// </summary>
		[TooltipAttribute2("CardPriceDrawer")]
		[SerializedName("Card")]
		public List<CardPrice> cardPriceTable;
		[TooltipAttribute2("CardChooseTypeDrawer")]
		[SerializedName("Card")]
		public List<CardChooseTypeTable> cardChooseTypeTable;

		/// <summary>
		/// Validation requires exactly four cards; three or five both fail.
		/// </summary>
		[SerializedName("Card")]
		[Tooltip("Card")]
		[ComponentType(typeof(CardAsset), int.MaxValue, false)]
		public List<CardAsset> cards;
		[SerializedName("Card")]
		[Tooltip("Card Refresh Price")]
		public int cardRefreshPrice;

		/// <summary>
		/// Per its label, this value is simply added to the calculated raid energy; it is not
		/// validated.
		/// </summary>
		[FieldLabel("Базовая энергия рейда которая просто прибавляется к калькулируемой")]
		[SerializedName("Generator")]
		[Tooltip("Base Rade Energy")]
		public int baseRadeEnergy;
		[SerializedName("Generator")]
		[TooltipAttribute2("DrawWavesEnegryKoef")]
		public List<float> wavesEnegryKoef;

		#region Validation()
		/// <summary>
		/// Runs the checks in order and returns the message of the first one that fails, or null
		/// when all pass. Only one problem is reported per call. For example, if cards has three
		/// entries and keys is empty, only the card-count message comes back; a later call then
		/// reports the keys. Reordering the checks changes which message appears first.
		/// </summary>
		public override string ValidateCoreReferences()
		{
			// Only exactly zero is rejected; a negative price passes this check.
			if (cardRefreshPrice == 0) { return "Прайс обновления карточек в магазине не должен быть равен 0"; }
			// A null list and any count other than four give the same message.
			if (cards == null || cards.Count != 4) { return "Колличество карточек в магазине должно быть "+ 4; }
			if(keys==null||keys.Count == 0) { return "Список ключей должен быть назначен"; }
			if(achivs==null||achivs.Count == 0) { return "Список ачивок должен быть назнаен"; }
			if(weaponTree==null||weaponTree.Count == 0) { return "Список деревьев оружия должен быть назначен"; }
			if (eventSetting == null) { return "Настроки событий levelup-а должны быть назначенны"; }
			if (heroes == null || heroes.Count == 0) { return "Список героев не должен быть пустым"; }
			if (worlds == null || worlds.Count == 0) { return "Список миров не должен быть пустым"; }
			if (items == null || items.Count == 0) { return "Список предметов не должен быть пустым"; }
			if (talents == null || talents.Count == 0) { return "Список талантов не должен быть пустым"; }
			if (expirience_table == null || expirience_table.Count == 0) { return "Таблица опыта должна иметь хотябы 1 уровень"; }
			// A value such as 0.5 passes here, even though it lies below the inspector's minimum
			// of 1.
			if (drop_livetime <= 0) { return "Время жизни дропа не должно быть <= 0"; }
			if (tutorial == null) { return "Уровень туториала должен быть назначен в игру"; }
			if (killsCombos == null || killsCombos.Count == 0) { return "Комбо для килсов должны быть назначенны"; }
			if (talentsCategory == null || talentsCategory.Count == 0) { return "Категории талантов должны быть назначенны"; }
			if (achiveCategory == null || achiveCategory.Count == 0) { return "Категории ачивок должны быть назначенны"; }
			if (chests == null || chests.Count == 0) { return "Сундуки должны быть назначенны"; }
			if (amulets == null || amulets.Count == 0) { return "Амулеты должны быть назначенны в игру"; }
			if (level0Trigger == null) { return "Тригер нулевого уровня должен быть назначен"; }
			if (tutorial == null) { return "Уровень туториала должен быть назначен"; }
			if (tutorial_hero == null) { return "Герой туториала должен быть назначен"; }
			// Requires exactly two items; a null list or any other count fails.
			if (tutorialItems == null || tutorialItems.Count != 2) { return "Расходники туториала должны быть назначены"; }
			// A single combined message covers every clip in this condition, so it does not say
			// which one is missing; each clip has to be checked by hand.
			if (clickButton == null || dSpend == null || dTake == null ||
		     comboAudio == null || endLoose == null || endWin == null || star1 == null || star2 == null
		     || star3 == null || levelUpAudio == null || gameShopAudio == null || gameTrumpet == null
		     || gateClosed == null || gateOpen == null || speedUpButton == null || useItemAudio == null
		     || playAudio == null || drakkarMove == null || rewardAudio == null || windowsOpen == null
		     || battleAudio == null ||dropFirstRuna == null ||dropSeconRuna == null ||    useRunaOne == null || useRunasCombo == null) {
				return "Один из ГУИ аудио == null";
			}
			if (videoNotAvalibleContent == null) { return "Контент недоступновсти видео рекламы должен быть назначен"; }
			if (notInternetContent == null) { return "Контент отсутвия подключения к интернету должен быть назначен"; }
			if (applyDimonds == null) { return "Контент подтверждения покупки алмазов должен быть назначен"; }
			if (nonDiamonds == null) { return "Контент уведомления о недостаточном колличестве алмазов должен быть назначен"; }
            if(puchasedAndroid==null||puchasedAndroid.Count==0) { return "Покупки для Андроида должны быть назначены"; }
			if (runas == null || runas.Count == 0) { return "Руны должны быть назначены в игру"; }
			if (runasCombo == null || runasCombo.Count == 0) { return "Комбо рун должны быть назначены в игру"; }
			if(weaponBrokenEffect==null){ return "Эффект слома оружия должен быть назначен"; }
			if(dropSoulEffect==null){ return "Эффект дропа души должен быть назначен"; }
			if (generatorKeys == null || generatorKeys.Count==0) { return "Ключи должны быть назначенны в игру"; }
			// puchasedAndroid is known to be non-null here because of the earlier check. Contains
			// uses default equality, so each offer must be the same asset that appears in the
			// store list. A null offers list throws here instead of returning a message.
			foreach(PuchasedAsset asset in puchasedOffersAndroid)
                if(!puchasedAndroid.Contains(asset)) { return "Покупка оффера должна содержаться в покупках магазина"; }
			// puchasedIOS has not been checked before this point. If it is null while this offers
			// list has entries, the Contains call throws; an empty offers list passes without
			// touching it.
			foreach(PuchasedAsset asset in puchasedOffersIOS)
                if(!puchasedIOS.Contains(asset)) { return "Покупка оффера должна содержаться в покупках магазина"; }
			// A null result means every check above has passed.
			return null;
		}
		#endregion
	}
}
