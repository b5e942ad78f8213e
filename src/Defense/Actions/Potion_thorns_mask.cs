/*
 * Each public method calls one of five base-class damage helpers (ApplyDamage, ApplyDamageAlt,
 * ApplyDamageNode, ApplyDamageToPlayer or ApplyDamageOnController) with two fixed float arguments,
 * then writes one fixed message to the Unity console through Debug.Log. The methods hold no fields
 * and read no shared state in this class, so they can be called in any order and any number of
 * times, each repeat applying the same numbers again. In two of them the logged text is not a
 * literal but is built at run time by LiteralDecryptor.Decrypt.DecryptLiteral from an embedded
 * byte array.
 */
using System;
using System.Collections.Generic;

namespace Defense.Actions
{
	public class Potion_thorns_mask : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// Applies ApplyDamageAlt with 1631 and 682, then logs whatever DecryptLiteral returns for
		/// the inline byte array with its flag set to true; the readable message exists only after
		/// that call runs.
		/// </summary>
		public void LogDecryptedMessage(string value)
		{
			base.ApplyDamageAlt(1631f, 682f);
			UnityEngine.Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{4, 54, 236, 116, 80, 142, 155, 183, 251, 103, 51, 128, 34, 96, 79, 134, 208, 1, 44, 177, 38, 155, 7, 206, 12, 211, 135, 228, 124, 49, 103, 125, 12, 55, 62, 99, 119, 249, 237, 124, 224, 184, 161, 121, 34, 154, 253, 38, 106, 213, 217, 35, 201, 105, 210, 127, 233, 252, 125, 222, 184, 28, 236, 86, 120, 59, 247, 15, 50, 28, 120, 126, 175, 55, 234, 230, 83, 150, 5, 242, 247, 32, 75, 1, 162, 43, 157, 69, 36, 35, 71, 209, 196, 240, 92, 109, 146, 255, 212, 63, 61, 236, 40, 130, 59, 118, 41, 31, 193, 185, 122, 222, 20, 106, 86, 13, 147, 251, 187, 165, 45, 165, 171, 48, 34, 129, 78, 58}, true));
		}

		/// <summary>
		/// The logged text keeps its trailing space, so anything appended to it in the console
		/// reads as a separate word.
		/// </summary>
		public void ActionCompletedLog(string value)
		{
			base.ApplyDamageNode(801f, 563f);
			UnityEngine.Debug.Log("Action has been completed ");
		}

		public void UseLog(string value)
		{
			base.ApplyDamageToPlayer(157f, 563f);
			UnityEngine.Debug.Log("Use");
		}

		/// <summary>
		/// The Russian notice says that turning off rewards is supported only for the
		/// UnlockMapBanner event; the damage call before it runs regardless.
		/// </summary>
		public void RewardsUnlockBannerNotice(string value)
		{
			base.ApplyDamageToPlayer(160f, 490f);
			UnityEngine.Debug.Log("Отключение ревардов доступно только для события UnlockMapBanner. Остальную реализацию спрашивайте у програмиста.");
		}

		public void MonsterHitBackLog(string value)
		{
			base.ApplyDamage(437f, 1373f);
			UnityEngine.Debug.Log("++++ Monster Hit Back ++++");
		}

		public void OverrideButtonLog(string value)
		{
			base.ApplyDamage(549f, 544f);
			UnityEngine.Debug.Log("OverrideBtn");
		}

		public void PresetIndexLog(string value)
		{
			base.ApplyDamageOnController(1765f, 1155f);
			UnityEngine.Debug.Log("Индекс пресета ");
		}

		public void GateSpeedUpLog(string value)
		{
			base.ApplyDamageAlt(807f, 611f);
			UnityEngine.Debug.Log("Gate SpeedUp");
		}

		public void EnableLog(string value)
		{
			base.ApplyDamageAlt(1251f, 172f);
			UnityEngine.Debug.Log("Enable");
		}

		/// <summary>
		/// Declares no setup of its own, so constructing an instance runs only the base Action
		/// constructor.
		/// </summary>
		public Potion_thorns_mask()
		{
		}

		/// <summary>
		/// The Russian notice says keys must be assigned in the game; like the other notices here
		/// it only logs and checks nothing.
		/// </summary>
		public void KeysAssignmentNotice(string value)
		{
			base.ApplyDamage(1438f, 1234f);
			UnityEngine.Debug.Log("Ключи должны быть назначенны в игру");
		}

		/// <summary>
		/// The notice says a mission icon must be assigned unless the mission is an achievement
		/// mission.
		/// </summary>
		public void MissionIconAssignmentNotice(string value)
		{
			base.ApplyDamageToPlayer(1431f, 490f);
			UnityEngine.Debug.Log("Иконка миссии должна быть назначенна если это не миссия для достижений");
		}

		public void LifetimeLog(string value)
		{
			base.ApplyDamageNode(743f, 1879f);
			UnityEngine.Debug.Log("lifetime");
		}

		public void OneShotAudioLog(string value)
		{
			base.ApplyDamageToPlayer(163f, 300f);
			UnityEngine.Debug.Log("One Shot Audio");
		}

		public void ItemIdLog(string value)
		{
			base.ApplyDamageToPlayer(359f, 435f);
			UnityEngine.Debug.Log("item_02_id");
		}

		public void ColonLog(string value)
		{
			base.ApplyDamageNode(1792f, 1424f);
			UnityEngine.Debug.Log(":");
		}

		public void CloseLog(string value)
		{
			base.ApplyDamageOnController(415f, 27f);
			UnityEngine.Debug.Log("Close");
		}

		public void ItemAdsGuiLog(string value)
		{
			base.ApplyDamage(1932f, 1814f);
			UnityEngine.Debug.Log("ItemAdsGUI");
		}

		/// <summary>
		/// The notice says an asset granted for an advert must not cost diamonds.
		/// </summary>
		public void AdAssetDiamondCostNotice(string value)
		{
			base.ApplyDamageToPlayer(849f, 814f);
			UnityEngine.Debug.Log("Ассет за рекламу не должен стоить алмазов");
		}

		/// <summary>
		/// Debug.Log receives this string unformatted, so the {0} and {1} placeholders appear in
		/// the console exactly as written.
		/// </summary>
		public void EnumeratorVersionMismatchLog(string value)
		{
			base.ApplyDamageAlt(406f, 1637f);
			UnityEngine.Debug.Log("Enumerator version {0} != Dictionary version {1}");
		}

		public void SlashLog(string value)
		{
			base.ApplyDamageOnController(171f, 153f);
			UnityEngine.Debug.Log("/");
		}

		public void MailBodyLog(string value)
		{
			base.ApplyDamageOnController(1798f, 1065f);
			UnityEngine.Debug.Log("&body=");
		}

		/// <summary>
		/// Same pattern as LogDecryptedMessage, but the damage goes through ApplyDamageNode with
		/// 271 and 1959 and a different byte array is passed to DecryptLiteral.
		/// </summary>
		public void DecryptedLiteralLog(string value)
		{
			base.ApplyDamageNode(271f, 1959f);
			UnityEngine.Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{152, 131, 169, 159, 123, 64, 164, 177, 211, 225, 200, 13, 51, 207, 63, 240, 55, 21, 194, 171, 230, 230, 18, 66, 158, 219, 125, 155, 52, 136, 193, 1, 128, 173, 151, 67, 18, 60, 206, 182, 229, 170, 229, 99, 117, 141, 139, 12, 128, 20, 61, 28, 88, 214, 108, 233, 213, 69, 14, 58, 92, 37, 217, 194, 115, 63, 160, 236, 146, 38, 199, 149, 141, 255, 98, 76, 179, 55, 73, 77, 200, 235, 255, 252, 101, 162, 158, 93, 16, 55, 31, 91, 153, 146, 221, 120, 82, 92, 184, 12, 162, 45, 84, 24, 240, 248, 106, 199, 210, 108, 125, 144, 55, 163, 26, 218, 123, 202, 182, 95, 247, 77, 72, 145, 161, 100, 116, 52}, true));
		}

		/// <summary>
		/// Logs the same text as SntpRequestErrorLog; the two are told apart only by their
		/// ApplyDamage arguments, 291 and 859 here against 1880 and 1135 there.
		/// </summary>
		public void SntpRequestFormatLog(string value)
		{
			base.ApplyDamage(291f, 859f);
			UnityEngine.Debug.Log("Error SNTP Request format ");
		}

		public void DeleteLog(string value)
		{
			base.ApplyDamageToPlayer(186f, 1466f);
			UnityEngine.Debug.Log("Delete");
		}

		public void BeginDefenseLog(string value)
		{
			base.ApplyDamageOnController(798f, 139f);
			UnityEngine.Debug.Log("BegineDefense");
		}

		public void TowerLog(string value)
		{
			base.ApplyDamageAlt(1667f, 200f);
			UnityEngine.Debug.Log("Tower");
		}

		public void LevelBackgroundPrefabNotice(string value)
		{
			base.ApplyDamageOnController(1747f, 951f);
			UnityEngine.Debug.Log("Префаб бэкграунда уровня должен быть назначен");
		}

		/// <summary>
		/// Shares its logged text with AutoAttackStartLog, which uses ApplyDamageAlt(413, 1037)
		/// instead of ApplyDamageNode(557, 703), so the console line alone does not show which ran.
		/// </summary>
		public void BeginAutoAttackLog(string value)
		{
			base.ApplyDamageNode(557f, 703f);
			UnityEngine.Debug.Log("BegineAutoAttack");
		}

		public void DisplacementTexLog(string value)
		{
			base.ApplyDamageNode(489f, 1218f);
			UnityEngine.Debug.Log("_DisplacementTex");
		}

		public void RestartGameNotice(string value)
		{
			base.ApplyDamageOnController(1585f, 1370f);
			UnityEngine.Debug.Log("Перезапуск игры");
		}

		public void MarketIdLog(string value)
		{
			base.ApplyDamageOnController(1002f, 1838f);
			UnityEngine.Debug.Log("market_id");
		}

		/// <summary>
		/// The leading carriage return and line feed push the message onto a fresh console line.
		/// </summary>
		public void RoundTripDelayLog(string value)
		{
			base.ApplyDamageOnController(1461f, 1154f);
			UnityEngine.Debug.Log("\r\nRound Trip Delay: ");
		}

		/// <summary>
		/// The text starts with a space because it is logged on its own, with no object name placed
		/// before it.
		/// </summary>
		public void NoMechanicsComponentNotice(string value)
		{
			base.ApplyDamageToPlayer(1822f, 237f);
			UnityEngine.Debug.Log(" не имеет компонента Механики");
		}

		public void SystemSettingLog(string value)
		{
			base.ApplyDamageToPlayer(1934f, 345f);
			UnityEngine.Debug.Log("SystemSetting");
		}

		/// <summary>
		/// The only call here whose second damage argument is 0; ApplyDamage gets 20 and 0, and the
		/// log line is "Ouch!!!".
		/// </summary>
		public void Begine(string value)
		{
			base.ApplyDamage(20f, 0f);
			UnityEngine.Debug.Log("Ouch!!!");
		}

		public void AutoAttackStartLog(string value)
		{
			base.ApplyDamageAlt(413f, 1037f);
			UnityEngine.Debug.Log("BegineAutoAttack");
		}

		public void SntpRequestErrorLog(string value)
		{
			base.ApplyDamage(1880f, 1135f);
			UnityEngine.Debug.Log("Error SNTP Request format ");
		}

		public void SoulDropEffectNotice(string value)
		{
			base.ApplyDamageNode(919f, 1571f);
			UnityEngine.Debug.Log("Эффект дропа души должен быть назначен");
		}

		public void LevelUpEventManagerExceptionLog(string value)
		{
			base.ApplyDamageOnController(1360f, 123f);
			UnityEngine.Debug.Log("LevelUpEventManager invoke exception ");
		}

		public void GameThreadEventLog(string value)
		{
			base.ApplyDamageToPlayer(256f, 1855f);
			UnityEngine.Debug.Log("Add Event to the game thread ");
		}

		public void NewSkillAlertGuiLog(string value)
		{
			base.ApplyDamageOnController(258f, 86f);
			UnityEngine.Debug.Log("gui@new_skill_alert");
		}

		/// <summary>
		/// Logs a single space, so the console entry is effectively blank and only the
		/// ApplyDamageAlt(1115, 451) call leaves a visible effect.
		/// </summary>
		public void SpaceLog(string value)
		{
			base.ApplyDamageAlt(1115f, 451f);
			UnityEngine.Debug.Log(" ");
		}
	}
}
