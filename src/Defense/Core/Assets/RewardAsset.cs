/*
 * Defines a reward asset that describes what a reward grants, plus static helpers to build one
 * from a list of generation entries, check its settings, and pick its icon and alert text. The
 * `type` field selects which data is read: one of the typed asset lists, or `count` for numeric
 * rewards. `GetEmptyRewardError` checks that the field matching `type` is filled. `GetAltIconNine`
 * and `GetNewRewardAlertText` branch on `type` the same way, and several thin wrappers forward to
 * these two.
 */
namespace Defense.Core.Assets
{
	/// <summary>
	/// Ассет определяющий параметры, условия и ограничения выдаваемых наград
	/// </summary>
	[System.Serializable]
	public class RewardAsset : Telravo.Serialized.Scriptable
	{
		/// <summary>
		/// `GetEmptyRewardError` rejects `Disable` for every kind except `unlockMapBanner`.
		/// </summary>
		[Telravo.FieldLabel ("Выключить ревард из игры. Применять только к операциям анлоков. Выключенный ревард заблокирует анлок. Необходимо также включить completeCheck чтобы блокировка выставилась при закрузки игры\r\n                Незабудте добавить ревард в игру для реализации настройки")]
		[UnityEngine.Tooltip ("Disable Reward")]
		public bool Disable;
		[UnityEngine.Tooltip ("Reward type")]
		public RewardKind type; // определяет логику выдачи награды и возможности настрокий через ассет
		[UnityEngine.Tooltip ("Icon")]
		public Telravo.Serialized.SpriteAsset icon360; // иконка в PNG формате 
		[Telravo.FieldLabel (" Если установлена, то берет полный размер иконки")]
		[UnityEngine.Tooltip ("Set native size")]
		public bool nativeSizeIcon; // установить нативный размер иконки
		[Telravo.FieldLabel ("Принудительный указатель проверки выдачи реварда если он был помечен как Complete на запуске игры")]
		[UnityEngine.Tooltip ("Complete Check")]
		public bool completeCheck; // принудительный указатель проверки выдачи реварда если он был помечен как Complete на запуске игры
		[Telravo.FieldLabel ("Если try то окно уведомления о награде не будет показанно")]
		[UnityEngine.Tooltip ("Hide notification")]
		public bool hideNotification; // если try то окно уведомления о награде не будет показанно 
		[Telravo.Exclude]
		public System.Collections.Generic.List<TalentAsset> talentReward; // ассет таланта, используеться если type == talent
		[Telravo.Exclude]
		public System.Collections.Generic.List<WeaponAsset> weaponReward; // ассет оружия, используеться если type == weapon
		[Telravo.Exclude]
		public System.Collections.Generic.List<WeaponTreeAsset> weaponTreeReward; // ассет дерева развития оружия, используеться если type == WeaponTree
		[Telravo.Exclude]
		public System.Collections.Generic.List<ItemAsset> itemsReward; // ассет предмета, используеться если type == item
		[Telravo.Exclude]
		public System.Collections.Generic.List<RunaAsset> runasReward; // ассет руны, используеться если type == runa
		[Telravo.Exclude]
		public System.Collections.Generic.List<SkillTreesAsset> skillTreeReward; // ассет дерева способноей, используеться если type == skillTree
		[Telravo.Exclude]
		public System.Collections.Generic.List<ChestAsset> chestReward; // указатель на набор коробочек, используеться если type == chest
		[Telravo.Exclude]
		public System.Collections.Generic.List<AmuletAsset> amuletReward; // указатель на ассет амулета, используеться если type == amulet
		[Telravo.Exclude]
		public System.Collections.Generic.List<ContentAsset> contentReward; // указатель на ассет контента, используеться если type == contentUnlock
		[Telravo.Exclude]
		public System.Collections.Generic.List<TriggerAsset> triggerReward; // указатель на ассет глобального триггера, используеться если type == globalTrigger
		[Telravo.Exclude]
		public int count; // колличество звезд, алмазов, капусты или карточек. если type == stars, gems, money or card
		[Telravo.Exclude]
		public SkillSlot slot; // указатель на слот

		public static RewardAsset CreateRewardFromGenerate (System.Collections.Generic.List<RewardGenerate> generates)
		{
			var reward = UnityEngine.ScriptableObject.CreateInstance<RewardAsset> ();

			// Chooses one entry from `generates` through `Telravo.WeightedPicker`.
			var generate = Telravo.WeightedPicker.PickWeighted<RewardGenerate> (generates, null);
			// Only type, count and the item list are copied onto the new instance. The other
			// reward lists keep their default null, so a picked entry whose type needs one of
			// those lists fails `GetEmptyRewardError`.
			reward.type = generate.type;
			reward.count = generate.count;
			// Assigns the same list reference, so later changes to the generate entry's list are
			// visible through this reward.
			reward.itemsReward = generate.items;
			return reward;
		}

		/// <summary>
		/// Forwards to `CreateRewardFromGenerate` with the same input.
		/// </summary>
		public static RewardAsset CreateRewardFromGenerateFour (System.Collections.Generic.List<RewardGenerate> generates) { return CreateRewardFromGenerate (generates); }

		/// <summary>
		/// Returns the first problem found as a message, or null when the settings pass. Virtual,
		/// so a subclass can add checks.
		/// </summary>
		public virtual string GetEmptyRewardError ()
		{
			// For list-based kinds, a null list and an empty list both fail. For numeric kinds,
			// `count` must be positive. Kinds without a case here, such as `secondHero`,
			// `secondSlot` and `unlockMapBanner`, skip this step entirely.
			switch (this.type) {
			case RewardKind.skillTree:
				if (this.skillTreeReward == null || this.skillTreeReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.amulet:
				if (this.amuletReward == null || this.amuletReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.chest:
				if (this.chestReward == null || this.chestReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.item:
				if (this.itemsReward == null || this.itemsReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.runa:
				if (this.runasReward == null || this.runasReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.stars:
				// For example, stars with `count == 0` returns the stars message, and `count == 1`
				// passes on to the `Disable` check.
				if (this.count <= 0) {
					return "Колличество звезд в награде должно быть > 0";
				}
				break;
			case RewardKind.talent:
				if (this.talentReward == null || this.talentReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.WeaponTree:
				if (this.weaponTreeReward == null || this.weaponTreeReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.weapon:
				if (this.weaponReward == null || this.weaponReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.contentUnlock:
				if (this.contentReward == null || this.contentReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.globalTrigger:
				if (this.triggerReward == null || this.triggerReward.Count == 0) {
					return "Список наград не должен быть пустым";
				}
				break;
			case RewardKind.gems:
				if (this.count <= 0) {
					return "Колличество алмазов в награде должно быть > 0";
				}
				break;
			case RewardKind.card:
				if (this.count <= 0) {
					return "Колличество карточек в награде должно быть > 0";
				}
				break;
			case RewardKind.money:
				if (this.count <= 0) {
					return "Количество капусты в награде должно быть > 0";
				}
				break;
			}
			// Runs only after the per-type check passes, so an empty list is reported before a
			// misplaced `Disable`. Example: `unlockMapBanner` with `Disable` true returns null,
			// while money with `count` 5 and `Disable` true returns this message.
			if (this.Disable && this.type != RewardKind.unlockMapBanner) {
				return "Отключение ревардов доступно только для события UnlockMapBanner. Остальную реализацию спрашивайте у програмиста.";
			}
			return null;
		}

		/// <summary>
		/// Falls back to the first element of the list for `type` when `icon360` is unset. It
		/// indexes `[0]` without checking, so the matching list must be non-null and non-empty, the
		/// same condition `GetEmptyRewardError` requires. `reward` itself must not be null.
		/// </summary>
		public static UnityEngine.Sprite GetAltIconNine (global::Defense.Core.Assets.RewardAsset reward)
		{
			if (reward.icon360 != null && !string.IsNullOrEmpty (reward.icon360.path)) {
				return reward.icon360.Value;
			}
			switch (reward.type) {
			case RewardKind.item:
				return reward.itemsReward [0].icon250.Value; // иконка предмета
			case RewardKind.skillTree:
				// Uses the first skill of the first tree, so that tree's `skills` list must also
				// have at least one entry.
				return reward.skillTreeReward [0].skills [0].icon300.Value; // иконка избранного скилла
			case RewardKind.talent:
				return reward.talentReward [0].icone360.Value; // отдает инстанс иконки 
			case RewardKind.WeaponTree:
				return reward.weaponTreeReward [0].icon250.Value; // иконка ветки оружия 
			case RewardKind.weapon:
				return reward.weaponReward [0].icon250.Value; // иконка оружия
			case RewardKind.chest:
				return reward.chestReward [0].icon.Value; // иконка сундука 
			case RewardKind.amulet:
				return reward.amuletReward [0].shopIconEnable.Value; // иконка амулета 
			}
			// Reached by kinds with no list icon, such as stars, gems, money, card, runa and
			// contentUnlock, and by any kind without a case above.
			return null;
		}

		/// <summary>
		/// These four forward to `GetAltIconNine` and give identical results.
		/// </summary>
		public static UnityEngine.Sprite GetAltIconEight (global::Defense.Core.Assets.RewardAsset reward) { return GetAltIconNine (reward); }
		public static UnityEngine.Sprite GetAltIconEleven (global::Defense.Core.Assets.RewardAsset reward) { return GetAltIconNine (reward); }
		public static UnityEngine.Sprite GetAltIconSeven (global::Defense.Core.Assets.RewardAsset reward) { return GetAltIconNine (reward); }
		public static UnityEngine.Sprite GetSecondaryIcon (global::Defense.Core.Assets.RewardAsset reward) { return GetAltIconNine (reward); }
		/// <summary>
		/// These three forward to `GetNewRewardAlertText`, so each returns null for the same kinds.
		/// </summary>
		public static string GetRewardButtonText (global::Defense.Core.Assets.RewardAsset reward) { return GetNewRewardAlertText (reward); }
		public static string GetRewardHintText (global::Defense.Core.Assets.RewardAsset reward) { return GetNewRewardAlertText (reward); }
		public static string GetTypeTitle (global::Defense.Core.Assets.RewardAsset reward) { return GetNewRewardAlertText (reward); }

		/// <summary>
		/// Maps `type` to a localization tag and returns the text `LocalizationManager` gives for
		/// it.
		/// </summary>
		public static string GetNewRewardAlertText (global::Defense.Core.Assets.RewardAsset reward)
		{
			switch (reward.type) {
			case RewardKind.item:
				return Telravo.LocalizationManager.GetTextByTag ("gui@new_item_alert", false);
			case RewardKind.skillTree:
				return Telravo.LocalizationManager.GetTextByTag ("gui@new_skill_alert", false);
			case RewardKind.talent:
				return Telravo.LocalizationManager.GetTextByTag ("gui@new_talent_alert", false);
			case RewardKind.WeaponTree:
				return Telravo.LocalizationManager.GetTextByTag ("gui@new_wt_alert", false);
			case RewardKind.weapon:
				return Telravo.LocalizationManager.GetTextByTag ("gui@new_weapon_alert", false);
			case RewardKind.amulet:
				return Telravo.LocalizationManager.GetTextByTag ("gui@new_trinket_alert", false);
			case RewardKind.secondHero:
				return Telravo.LocalizationManager.GetTextByTag ("gui@second_hero_alert", false);
			case RewardKind.secondSlot:
				return Telravo.LocalizationManager.GetTextByTag ("gui@second_slot_alert", false);
			case RewardKind.card:
				return Telravo.LocalizationManager.GetTextByTag ("gui@card_alert", false);
			}
			// Chest, runa, stars, gems, money, contentUnlock, globalTrigger and any other unlisted
			// kind get null, so callers must handle a missing text.
			return null;
		}
	}
}
