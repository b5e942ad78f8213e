/*
 * Shows the shield tutorial step once the asset's first trigger has fired: after a five second
 * delay it turns on the shield button, tops up the level controller's Health and CurrentLevel
 * values, then shows a content panel. That panel's callback opens the weapon shop GUI after a
 * further 0.1 seconds.
 */
using UnityEngine;
using System;
using Telravo;
using Defense.LevelGame;
using Defense.GUI;

namespace Defense.Actions
{
	public class Shield_tutorial :  Defense.LevelGame.Action, IActionScript
	{
        public void Begine(string EVENT_NAME)
        {
            // Only the first trigger of Asset is checked; if it has not fired, nothing is
            // scheduled.
            if (PlayerStateChecks.IsTriggered(Asset.triggers[0]))
            {
                DelayedCallback(5f, start);
            }
        }

        void start()
        {
            var ui_controller = FindObjectOfType<LevelGameGUIController>();
            ui_controller.ShieldButton.gameObject.SetActive(true);

            LevelController level_controller = Singleton<LevelController>.Instance2;
            ObfuscatedInt waitresource = level_controller.Health;
            int waitgold = waitresource.GetValue();
            // Example: Health 320 passes 180 to AddSpawnedUnits, the gap up to 500.
            if (waitgold < 500)
            {
                level_controller.AddSpawnedUnits( 500 - waitgold ,level_controller.HeroTransform, Vector2.zero);            
            }
            ObfuscatedInt waitPiece = level_controller.CurrentLevel;
            int waitpower = waitPiece.GetValue();
            int needpiece = Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(1);
            if (waitpower < needpiece)
            {
                // The +1 passes one more than the gap; a value of 40 against a need of 100 passes
                // 61.
                level_controller.AddExperience(needpiece -waitpower +1, level_controller.HeroTransform);
            }

            System.Action act = ShowW;
            // ShowW runs as the panel's callback.
            ShowContentPanelAlt(0, act);
        }

        void ShowW()
        {
            float time = 0.1f;
            System.Action act = showW;
            DelayedCallback(time, act);
        }
        
        void showW()
        {
            Singleton<LevelGUIController>.Instance2.CreatWeaponShopGUI(true);
        }
	}
}
