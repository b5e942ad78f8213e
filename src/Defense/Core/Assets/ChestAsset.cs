/*
 * Holds the editor-set data for a chest offered in the shop: its icon, localized name and
 * description tags, its price in diamonds and the reward generators that make up its contents. The
 * validation methods all read the same three fields in the same fixed order: price first, then
 * icon, then the generator list. Each returns a message for the first check that fails, or null
 * when all three pass. None of them change state, so they can be called in any order.
 */
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets {

	/// <summary>
	/// Marked serializable so the public fields below are stored with the asset; the fields have no
	/// checks of their own, and only the validation methods inspect them.
	/// </summary>
	[System.Serializable]
	public class ChestAsset : Scriptable {

		[Tooltip("Shop Icon")]
		public SpriteAsset icon;

		[Tooltip("Chest Shop Name Tag")]
		public StringLocalizationAsset chestNameTag;

		[Tooltip("Description Tag")]
		public StringLocalizationAsset descriptTag;

		/// <summary>
		/// Price is an int; validation treats zero and negative values as invalid, and some
		/// variants also reject a price of 1.
		/// </summary>
		[Tooltip("Diamond Price")]
		[FieldLabelAttribute("Стоимость в алмазах")]
		public int diamondPrice;

		/// <summary>
		/// A null list and an empty list fail validation the same way; the elements themselves are
		/// not checked, so a list holding only null entries still passes.
		/// </summary>
		[Tooltip("Reward Generators")]
		[ComponentTypeAttribute(typeof (RewardGeneratorAsset), int.MaxValue, false)]
		public List<RewardGeneratorAsset> rewardGenerators;

		/// <summary>
		/// Returns at the first failing check, so an asset with both a zero price and no icon
		/// reports only the price message; for example, price 50 with an icon set and one generator
		/// returns null.
		/// </summary>
		public virtual string GetValidationError01() {
			if (this.diamondPrice <= 0) {
				return "Condition";
			}
			if (this.icon == null) {
				return "Back Camera";
			}
			// The null test comes first, and || short-circuits, so Count is never read on a
			// missing list.
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "game_mute";
			}
			// Success is null rather than an empty string, so callers have to test for null.
			return null;
		}

		public virtual string GetValidationError02() {
			if (this.diamondPrice <= 0) {
				return "audio";
			}
			if (this.icon == null) {
				return "Префаб эффекта должен быть назначен.";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Preloader/";
			}
			return null;
		}

		public virtual string GetValidationError03() {
			if (this.diamondPrice <= 0) {
				return " ";
			}
			if (this.icon == null) {
				return "skilltree_ultra_id";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "stars";
			}
			return null;
		}

		/// <summary>
		/// Here a price of 1 also fails, so for an asset with price 1, an icon and one generator
		/// this returns its first message, while GetValidationError01 returns null.
		/// </summary>
		public virtual string GetValidationError04() {
			if (this.diamondPrice <= 1) {
				return "%";
			}
			if (this.icon == null) {
				return "On fetch all saves error. Status ";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Необходимо переопределить метод GetComplete";
			}
			return null;
		}

		public virtual string GetValidationError05() {
			if (this.diamondPrice <= 0) {
				return "x";
			}
			if (this.icon == null) {
				return "hit_block";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Объект с тегом OverrideBtn и именем {0} не найден в текущей сцене.";
			}
			return null;
		}

		public virtual string GetValidationError06() {
			if (this.diamondPrice <= 0) {
				return "OMLCHHFHPLA";
			}
			if (this.icon == null) {
				return "GateCompleteGUI";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Колличество карточке должно быть > 0";
			}
			return null;
		}

		public virtual string GetValidationError07() {
			if (this.diamondPrice <= 1) {
				return "EndAutoAttack";
			}
			if (this.icon == null) {
				return "soul";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return " otherConditionStar:";
			}
			return null;
		}

		public virtual string GetValidationError08() {
			if (this.diamondPrice <= 0) {
				return "Condition";
			}
			if (this.icon == null) {
				return "skilltree_base_id";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Asset";
			}
			return null;
		}

		public virtual string GetValidationError09() {
			if (this.diamondPrice <= 0) {
				return "Список наград не должен быть пустым";
			}
			if (this.icon == null) {
				return "Unit";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Error SNTP Request format ";
			}
			return null;
		}

		public virtual string GetValidationError10() {
			if (this.diamondPrice <= 1) {
				return "Список ultra скилл три должен быть назначен";
			}
			if (this.icon == null) {
				return "asset";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "On reward video closed handler";
			}
			return null;
		}

		public virtual string GetValidationError11() {
			if (this.diamondPrice <= 1) {
				return "3";
			}
			if (this.icon == null) {
				return "key";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "2";
			}
			return null;
		}

		public virtual string GetValidationError12() {
			if (this.diamondPrice <= 0) {
				return "Bow_combo_2";
			}
			if (this.icon == null) {
				return "play";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Не найден Флаг ";
			}
			return null;
		}

		public virtual string GetValidationError13() {
			if (this.diamondPrice <= 0) {
				return "Add reward video listener";
			}
			if (this.icon == null) {
				return "_Update";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "target";
			}
			return null;
		}

		public virtual string GetValidationError14() {
			if (this.diamondPrice <= 1) {
				return "feedback_attachment.png";
			}
			if (this.icon == null) {
				return "Update";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Debug saveds not iplemantation on editor";
			}
			return null;
		}

		/// <summary>
		/// Same three checks in the same order as the others, with the zero-or-below price limit;
		/// each check returns its own message.
		/// </summary>
		public virtual string GetValidationError15() {
			if (this.diamondPrice <= 0) {
				return "Колличество алмазов должно быть > 0";
			}
			if (this.icon == null) {
				return "Иконка сундука должна быть назначена";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Генератор наград сундука должен быть назначен";
			}
			return null;
		}

		public virtual string GetValidationError16() {
			if (this.diamondPrice <= 0) {
				return "loading@resources";
			}
			if (this.icon == null) {
				return "MaskInfoGUI";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "GraphicsDeviceName ";
			}
			return null;
		}

		/// <summary>
		/// Uses the stricter limit of 1, as 04, 07, 10, 11, 14 and 18 do, so 2 is the lowest price
		/// that passes.
		/// </summary>
		public virtual string GetValidationError17() {
			if (this.diamondPrice <= 1) {
				return "asset_id";
			}
			if (this.icon == null) {
				return "1";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "Playload Info";
			}
			return null;
		}

		public virtual string GetValidationError18() {
			if (this.diamondPrice <= 1) {
				return "EndMove";
			}
			if (this.icon == null) {
				return "Амулеты должны быть назначенны в игру";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "gui@second_hero_alert";
			}
			return null;
		}

		public virtual string GetValidationError19() {
			if (this.diamondPrice <= 0) {
				return "target";
			}
			if (this.icon == null) {
				return "HeroGUIItemSlot";
			}
			if (this.rewardGenerators == null || this.rewardGenerators.Count == 0) {
				return "death";
			}
			return null;
		}
	}
}
