/*
 * Test action script whose handlers each ignore their string argument, write one fixed message to
 * the Unity console, and then make one spawn call. The spawn call goes to SpawnShell, SpawnShellAt
 * or SpawnShellAtPoint, which are members of the base Action because they are called unqualified.
 * Each spawn call passes only constants: two integers of 0 or 1, the zero vector, a CollisionType,
 * a bool and a SpawnLane. The class keeps no fields, so handlers share no state here and can run
 * in any order.
 */
using UnityEngine;
using System;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class TestUnitSkill : Defense.LevelGame.Action, IActionScript
    {
        public void OnCurrentHint(string param)
        {
            Debug.Log("CurrentHint");
            // new Vector2() is (0, 0), so every spawn in this class gets the zero vector. This
            // exact call, SpawnShell(0, 1, zero, HeroCollision, true, Left), is repeated in
            // OnFolder.
            SpawnShell(0, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void OnIdle(string param)
        {
            Debug.Log("idle");
            // OnIdleUpdate logs the same "idle" text but calls SpawnShell(1, 1, UnitCollision,
            // true, Left). Only the spawn tells these two handlers apart.
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void OnFreeChestGeneratorMissing(string param)
        {
            // The message says the free chest generator must be assigned. Nothing is checked, and
            // the spawn runs anyway. The same SpawnShellAt(1, 0, HeroCollision, true, Left) call
            // appears in OnOffset and ValidateMiddleSkillList.
            Debug.Log("Генератор бесплатного сундука должен быть назначен");
            SpawnShellAt(1, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        /// <summary>
        /// TestWaveEmpty declares a Begine with the same signature. This one logs that a skill is
        /// being used and spawns with both integers zero, UnitCollision, false and the Right lane.
        /// </summary>
        public void Begine(string param)
        {
            Debug.Log("Используеться скилл");
            SpawnShellAt(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void HandleDeath(string param)
        {
            Debug.Log("death");
            SpawnShell(1, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void ShowSkill(string param)
        {
            Debug.Log("Show");
            SpawnShellAt(0, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void OnBlankLog(string param)
        {
            // The logged message is a single space, so only the spawn after it identifies this
            // handler.
            Debug.Log(" ");
            SpawnShellAt(1, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Right);
        }

        public void OnEndMove(string param)
        {
            Debug.Log("EndMove");
            SpawnShell(0, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void OnNewCardId(string param)
        {
            Debug.Log("New Card id ");
            SpawnShellAt(0, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void OnRewardVideoClosed(string param)
        {
            Debug.Log("On reward video closed handler");
            SpawnShell(1, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void OnFromAction(string param)
        {
            Debug.Log("_From_Action");
            // OnDeviceModel makes the identical SpawnShellAt(1, 1, HeroCollision, true, Left)
            // call. OnBlankLog differs from both only in using the Right lane.
            SpawnShellAt(1, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void OnAchievementComplete(string param)
        {
            Debug.Log("AchiveComplete");
            SpawnShellAt(1, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void OnHitBlock(string param)
        {
            Debug.Log("hit_block");
            SpawnShell(1, 0, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void OnEndAutoAttack(string param)
        {
            Debug.Log("EndAutoAttack");
            SpawnShellAt(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void OnNullCheck(string param)
        {
            Debug.Log("?null");
            SpawnShell(0, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void LogLiteralMessage(string param)
        {
            // The message text is produced at run time by LiteralDecryptor from this byte array,
            // with true as the second argument, so it cannot be read or edited here as a plain
            // string.
            Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new Byte[] {105, 183, 167, 5, 193, 180, 231, 148, 226, 161, 188, 3, 16, 231, 194, 57, 132, 80 , 250, 146, 243, 34, 44, 205, 100, 155, 124, 55, 210, 245, 138, 85, 115, 57, 184, 208, 172, 162, 218, 157, 180 , 171, 19, 14, 29, 138, 56, 119, 209, 197, 89, 195, 165, 203, 165, 195, 250, 46, 11, 183, 82 , 123, 12, 199, 179, 115, 226, 175, 147, 116, 225, 26, 62, 137, 59, 16, 162, 101, 71, 121 , 84, 100, 48, 108, 250, 114, 19, 120, 23, 85, 130, 170, 105, 54, 168, 89, 242, 90, 131 , 30, 230, 205, 144, 100, 124, 223, 3, 111, 197, 174, 45, 100, 83, 37, 108, 110, 52, 255 , 73, 110, 37, 215, 147, 223, 56, 150, 115, 174}, true));
            SpawnShell(0, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void NotifyYandex(string param)
        {
            Debug.Log("yandex");
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void LogPrecision(string param)
        {
            // The text begins with CR LF, so the logged entry starts on a fresh line before
            // "Precision: ".
            Debug.Log("\r\nPrecision: ");
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void LogDecryptedNotice(string param)
        {
            // The message also comes from LiteralDecryptor. The spawn, SpawnShellAtPoint(0, 1,
            // UnitCollision, true, Right), matches NotifyYandex exactly.
            Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new Byte[] {69, 245, 24, 13, 30, 246, 201, 170, 87, 250, 16, 231, 90, 176, 75, 158, 116, 167, 180, 221, 52 , 142, 186, 161, 200, 213, 176, 43, 103, 164, 144, 99, 205, 156, 199, 202, 66, 166, 192, 201, 71, 179, 57 , 85, 221, 25, 186, 53, 127, 132, 45, 145, 171, 78, 139, 20, 154, 47, 74, 164, 133, 244, 182, 52, 69 , 156, 154, 111, 253, 35, 2, 46, 110, 79, 117, 23, 160, 143, 88, 189, 121, 43, 98, 5, 17, 159, 135 , 150, 2, 22, 126, 45, 149, 199, 241, 249, 17, 85, 95, 144, 37, 172, 144, 28, 249, 75, 159, 115, 73, 193 , 194, 205, 214, 159, 218, 21, 195, 117, 212, 101, 94, 179, 135, 209, 6, 103, 104, 123}, true));
            SpawnShellAtPoint(0, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void ValidateDefaultWeapon(string param)
        {
            // The message says a default weapon must be assigned. No weapon is looked at, and the
            // spawn always follows.
            Debug.Log("Оружие по умолчанию должно быть назначенно");
            SpawnShellAtPoint(1, 1, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void ValidateDiamondReward(string param)
        {
            // The message requires the diamond count in a reward to be above zero. The param is
            // never read, so no count is compared before the spawn.
            Debug.Log("Колличество алмазов в награде должно быть > 0");
            SpawnShellAt(1, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Left);
        }

        public void OnAsset(string param)
        {
            Debug.Log("Asset");
            SpawnShell(1, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void ValidateMaskLimit(string param)
        {
            // The message says the total masks per weapon must not exceed four.
            // TestWaveEmpty.ValidateMaskLimitWave logs the identical text but spawns nothing.
            Debug.Log("Сумарное количество масок на оружие не должно быть более 4-х");
            SpawnShellAtPoint(1, 0, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void OnDashLog(string param)
        {
            Debug.Log("-");
            SpawnShell(0, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Right);
        }

        public void OnOffset(string param)
        {
            Debug.Log("offset");
            SpawnShellAt(1, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void OnDeviceModel(string param)
        {
            Debug.Log("DeviceModel ");
            SpawnShellAt(1, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void OnFolder(string param)
        {
            Debug.Log("folder");
            SpawnShell(0, 1, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void ValidateMiddleSkillList(string param)
        {
            // The message asks for the middle skill list to be assigned. The spawn is the same as
            // in OnFreeChestGeneratorMissing and OnOffset.
            Debug.Log("Список middle скилл три должен быть назначен");
            SpawnShellAt(1, 0, new Vector2(), CollisionType.HeroCollision, true, SpawnLane.Left);
        }

        public void OnUpdateWeaponTree(string param)
        {
            Debug.Log("UpdateWeaponTree");
            SpawnShellAtPoint(1, 1, new Vector2(), CollisionType.HeroCollision, false, SpawnLane.Left);
        }

        public void OnUnit(string param)
        {
            Debug.Log("Unit");
            SpawnShellAtPoint(1, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void OnWandCombo2(string param)
        {
            Debug.Log("Wand_combo_2");
            SpawnShell(0, 0, new Vector2(), CollisionType.UnitCollision, false, SpawnLane.Right);
        }

        public void OnAttack(string param)
        {
            Debug.Log("attack");
            SpawnShell(0, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }

        public void OnClosingBracket(string param)
        {
            // Only a closing parenthesis is logged. The spawn uses both integers zero,
            // UnitCollision, true and the Right lane.
            Debug.Log(")");
            SpawnShell(0, 0, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Right);
        }

        public void OnIdleUpdate(string param)
        {
            Debug.Log("idle");
            SpawnShell(1, 1, new Vector2(), CollisionType.UnitCollision, true, SpawnLane.Left);
        }
    }
}
