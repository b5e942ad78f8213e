/*
 * Test action script with the same base and interface as TestUnitSkill, whose handlers ignore
 * their string argument and only write one fixed message to the Unity console. Nothing is spawned
 * and no fields exist, so the handlers are independent and their call order does not matter.
 */
using UnityEngine;
using System;
using Defense.LevelGame;

namespace Defense.Actions
{
    public class TestWaveEmpty : Defense.LevelGame.Action, IActionScript
    {
        public void LogWeaponDamageGui(string param)
        {
            Debug.Log("GUI@weapon_props_damage");
        }

        public void LogDiamonds(string param)
        {
            Debug.Log("Diamonds");
        }

        public void ValidateParameterNotFound(string param)
        {
            // The text says parameter {0} in object {1} was not found. It goes straight to
            // Debug.Log with no string.Format, so the braces are logged as written.
            Debug.Log("Параметр {0} в объекте {1} не найден");
        }

        public void LogCharacterControllerSuffix(string param)
        {
            // The leading space and the wording are kept exactly as written, since the whole
            // string is logged unchanged.
            Debug.Log(" в DCharacretController");
        }

        public void ValidateMissionIcon(string param)
        {
            Debug.Log("Иконка миссии должна быть назначенна если это не миссия для достижений");
        }

        /// <summary>
        /// Unlike TestUnitSkill.Begine, this version only logs and makes no spawn call.
        /// </summary>
        public void Begine(string param)
        {
            Debug.Log("TEST WAVE EMPTY");
        }

        public void OnRestartPressed(string param)
        {
            // OnRestart logs the same "restart" text, so the two handlers cannot be told apart in
            // the console.
            Debug.Log("restart");
        }

        public void LogNodes(string param)
        {
            Debug.Log("Nodes");
        }

        public void LogCommitUpdateError(string param)
    {
            Debug.Log("Commit Update Error. Status ");
        }

        public void ShowFpsLabel(string param)
        {
            Debug.Log("Показать fps");
        }

        public void LogHealth(string param)
        {
            Debug.Log("HP");
        }

        public void LogTimeManagerDebug(string param)
        {
            Debug.Log("timemanagerdebug");
        }

        public void SendEvent(string param)
        {
            // Despite the name, the only effect is this log line, which says the
            // insufficient-diamonds notification content must be assigned.
            Debug.Log("Контент уведомления о недостаточном колличестве алмазов должен быть назначен");
        }

        public void LogNotAvailable(string param)
        {
            Debug.Log("N/A");
        }

        public void ValidateItemList(string param)
        {
            Debug.Log("Список предметов не должен быть пустым");
        }

        public void LogMailto(string param)
        {
            Debug.Log("mailto:");
        }

        public void ValidateMaskLimitWave(string param)
        {
            Debug.Log("Сумарное количество масок на оружие не должно быть более 4-х");
        }

        public void LogLastMinute(string param)
        {
            // The sentence is fixed text; no clock is read.
            Debug.Log("Last minute has 61 seconds");
        }

        public void LogWeaponDamageGuiRefresh(string param)
        {
            // The text is identical to LogWeaponDamageGui's.
            Debug.Log("GUI@weapon_props_damage");
        }

        public void LogTarget(string param)
        {
            Debug.Log("target");
        }

        public void ValidateAmuletIcon(string param)
        {
            Debug.Log("Иконка должна быть назначенна в амулет");
        }

        public void LogMilliseconds(string param)
        {
            Debug.Log(" ms");
        }

        public void LogMode(string param)
        {
            Debug.Log("Mode: ");
        }

        public void ValidatePrefabAssigned(string param)
        {
            Debug.Log("Префаб объекта должен быть назначен");
        }

        public void OnRestart(string param)
        {
            Debug.Log("restart");
        }

        public void ValidateShopIcon(string param)
        {
            Debug.Log("Иконка для магазина должна быть назначенна");
        }

        public void ValidateUnitsInGenerator(string param)
        {
            Debug.Log("Юниты должны быть назначенны в генератор");
        }

        public void LogDecryptedMessage(string param)
        {
            // LiteralDecryptor turns the byte array into the logged text at run time, passing true
            // as its second argument. No plain-text copy of the message exists here.
            Debug.Log(LiteralDecryptor.Decrypt.DecryptLiteral(new Byte[] {34, 236, 201, 55, 153, 116, 35, 118, 71, 30, 214, 241, 61, 176, 95, 202, 32, 120, 243, 89, 48, 125, 244, 122, 44, 127, 114, 221, 157, 177, 80, 47, 245, 176, 66, 1, 40, 41, 3, 242, 85, 186, 163, 15, 189, 243, 197, 32, 149, 61, 100, 133, 159, 171, 226, 151, 9, 191, 220, 141, 44, 245, 56, 192, 66, 181, 165, 124, 210, 28, 101, 181, 247, 208, 87, 192, 247, 199, 235, 228, 230, 41, 204, 175, 122, 167, 195, 124, 63, 229, 33, 227, 3, 57, 162, 125, 32, 11, 209, 179, 94, 219, 210, 17, 37, 101, 8, 161, 213, 112, 151, 172, 213, 70, 61, 244, 89, 193, 130, 47, 222, 243, 234, 53, 187, 147, 215, 30}, true));
        }
    }
}
