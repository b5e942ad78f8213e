/*
 * Builds string keys and messages by concatenating literals with a prefix, a name, a number or a
 * lowercased enum name. Weapon-based methods put the prefix first and the weapon name last.
 * Tower-based methods put the tower status name first and the prefix last. Number-based methods
 * add a suffix only when the number passes a threshold. Enum names come from ToString().ToLower(),
 * which follows the current culture.
 */
using Defense.Core.Assets;

namespace Defense
{
	public class GameKeys
	{
		public const string Idle = "idle";

		public const string MoveForward = "move_forward";

		public const string MoveBackward = "move_backward";

		public const string Death = "death";

		public const string Joy = "joy";

		public const string Skill = "skill";

		public const string Reload = "reload";

		public const string Attack = "attack";

		public const string ToHalf = "to_half";

		/// <summary>
		/// The key is prefix + literal + lowercased weapon name, with nothing between the parts.
		/// </summary>
		public static string BuildAssetUpdateKey(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName4(weaponType);
			return prefix + "AssetUpdateAvalible" + arg;
		}

		public static string SkillKey(string name)
		{
			return "skill_" + name;
		}

		/// <summary>
		/// The status name leads and the caller's prefix ends the string, the reverse of the
		/// weapon-based builders.
		/// </summary>
		public static string TutorialSupplyMessage(string prefix, TowerStatus towerStatus)
		{
			return towerStatus.ToString().ToLower() + "Расходники туториала должны быть назначены" + prefix;
		}

		/// <summary>
		/// Returns the same result as WeaponTypeName2, 3 and 4; each builder calls one of them.
		/// </summary>
		private static string WeaponTypeName(WeaponType weaponType)
		{
			return weaponType.ToString().ToLower();
		}

		public static string ParentKey(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName(weaponType);
			return prefix + "parent" + arg;
		}

		/// <summary>
		/// The suffix is added only for positive numbers; zero or a negative number returns the
		/// bare message.
		/// </summary>
		public static string EnergyMessage(int number)
		{
			string suffix = string.Empty;
			if (number > 0)
			{
				suffix = "gui@new_talent_alert" + number;
			}
			return "Энегрия юнита для генератора должна бытьбольше 0" + suffix;
		}

		public static string CharacterControllerLabel(int number)
		{
			string suffix = string.Empty;
			if (number > 0)
			{
				suffix = "Unit" + number;
			}
			return " в DCharacretController" + suffix;
		}

		/// <summary>
		/// The threshold here is greater than 1, so grade 1 and below get no suffix.
		/// </summary>
		public static string GradeMessage(int number)
		{
			string suffix = string.Empty;
			if (number > 1)
			{
				suffix = "Level" + number;
			}
			return "В качестве грейда может быть добавлен только instance" + suffix;
		}

		public static string EnableKey(string prefix, TowerStatus towerStatus)
		{
			return towerStatus.ToString().ToLower() + "Enable" + prefix;
		}

		/// <summary>
		/// The "{0}" placeholder stays as literal text; the weapon name is appended after it, not
		/// substituted.
		/// </summary>
		public static string TimeScaleMessage(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName(weaponType);
			return prefix + "Time Scale set: {0}" + arg;
		}

		private static string WeaponTypeName2(WeaponType weaponType)
		{
			return weaponType.ToString().ToLower();
		}

		public static string TalentNullMessage(string prefix, TowerStatus towerStatus)
		{
			return towerStatus.ToString().ToLower() + "talent is null " + prefix;
		}

		/// <summary>
		/// The suffix brings two unfilled placeholders, and the number is appended directly after
		/// them.
		/// </summary>
		public static string SavedDisplayMessage(int number)
		{
			string suffix = string.Empty;
			if (number > 0)
			{
				suffix = "Enumerator version {0} != Dictionary version {1}" + number;
			}
			return "Display saveds not iplemantation on editor" + suffix;
		}

		/// <summary>
		/// Builds on the Attack constant: 3 gives "attack_combo3", while 1, 0 or a negative number
		/// gives plain "attack".
		/// </summary>
		public static string ComboAttackKey(int number)
		{
			string suffix = string.Empty;
			if (number > 1)
			{
				suffix = "_combo" + number;
			}
			return Attack + suffix;
		}

		private static string WeaponTypeName3(WeaponType weaponType)
		{
			return weaponType.ToString().ToLower();
		}

		public static string UnitKey(string name)
		{
			return "Unit" + name;
		}

		/// <summary>
		/// For prefix "1" the result is the lowercased status name followed by "attack1", with no
		/// separator before "attack".
		/// </summary>
		public static string TowerAttackKey(string prefix, TowerStatus towerStatus)
		{
			return towerStatus.ToString().ToLower() + Attack + prefix;
		}

		public static string TowerStateKey(string prefix, TowerStatus towerStatus)
		{
			return towerStatus.ToString().ToLower() + " s" + prefix;
		}

		/// <summary>
		/// An underscore separates the prefix from the lowercased weapon name.
		/// </summary>
		public static string WeaponKey(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName3(weaponType);
			return prefix + "_" + arg;
		}

		/// <summary>
		/// Decrypts the byte table with the flag set to true and appends the name to the result.
		/// </summary>
		public static string DecryptedPrefix(string name)
		{
			return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]
			{
				16,
				109,
				239,
				163,
				153,
				210,
				88,
				222,
				29,
				119,
				214,
				112,
				249,
				206,
				81,
				100,
				199,
				223,
				105,
				115,
				127,
				67,
				216,
				128,
				68,
				224,
				125,
				237,
				10,
				183,
				31,
				65,
				219,
				67,
				175,
				206,
				183,
				26,
				7,
				141,
				64,
				113,
				157,
				176,
				47,
				74,
				100,
				4,
				47,
				247,
				251,
				12,
				220,
				15,
				53,
				145,
				65,
				229,
				198,
				113,
				25,
				243,
				146,
				235,
				158,
				149,
				133,
				235,
				205,
				109,
				151,
				129,
				219,
				184,
				189,
				100,
				48,
				115,
				90,
				211,
				246,
				214,
				50,
				208,
				38,
				187,
				76,
				230,
				11,
				134,
				116,
				70,
				186,
				207,
				129,
				116,
				162,
				8,
				223,
				127,
				102,
				129,
				221,
				34,
				238,
				187,
				25,
				94,
				172,
				226,
				96,
				76,
				44,
				194,
				42,
				43,
				46,
				43,
				37,
				21,
				174,
				227,
				132,
				248,
				19,
				170,
				151,
				108
			}, true) + name;
		}

		public static string LocalizationSetMessage(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName2(weaponType);
			return prefix + "Set Localization - " + arg;
		}

		public static string SkillAnimationMessage(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName2(weaponType);
			return prefix + "Имя анимации скила не должно быть пустым." + arg;
		}

		/// <summary>
		/// Joins the lowercased status name and the prefix with an underscore.
		/// </summary>
		public static string TowerStatusKey(string prefix, TowerStatus towerStatus)
		{
			return towerStatus.ToString().ToLower() + "_" + prefix;
		}

		public static string LoadingFirstLaunchKey(string name)
		{
			return "loading@first_launch" + name;
		}

		public static string CloudLoadingKey(string prefix, WeaponType weaponType)
		{
			string arg = WeaponTypeName4(weaponType);
			return prefix + "loading@cloud" + arg;
		}

		private static string WeaponTypeName4(WeaponType weaponType)
		{
			return weaponType.ToString().ToLower();
		}
	}
}
