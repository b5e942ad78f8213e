/*
 * Two coroutines finish a won level after waiting GameConfig.ScaledIntervalSeconds. If the level-0
 * trigger is set, the player controller sends its arena-win event, the HUD is hidden and the main
 * menu scene loads. Otherwise SendWinEvent builds the win GUI and sends win events.
 * SendWinEventNewX2Gold sends a queued level-up and a score report while a level is running, or
 * stars and completion events when one is not, and then builds the win GUI.
 */
using UnityEngine;
using Telravo;
using Telravo.RuntimeConsole;
using System.Collections;
using System.Collections.Generic;

using Defense.GUI;
using Defense.LevelUp;
using Defense.Analytic;
using Defense._Social;

namespace Defense.LevelGame
{
    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        IEnumerator SendWinEvent()
        {
            yield return new WaitForSeconds(GameConfig.ScaledIntervalSeconds);
            // On this branch no win GUI is built, because the game leaves for the main menu
            // instead.
            if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
            {
                Singleton<PlayerController>.Instance2.SendPlayerWinLevelInArenaEvent();
                GuiMessenger.HideHUD();
                Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            }
            else
            {
                Singleton<LevelGUIController>.Instance2.CreatWinGUI();

                // Passes false for both arguments, whereas the X2 gold path passes true and the
                // star result.
                SendEventWinLevel(false, false);

                Singleton<AnaliticManager>.Instance2.SendEvent(new LevelAnalyticEvent(this));
            }
        }

        IEnumerator SendWinEventNewX2Gold()
        {
            yield return new WaitForSeconds(GameConfig.ScaledIntervalSeconds);
            if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
            {
                Singleton<PlayerController>.Instance2.SendPlayerWinLevelInArenaEventX2Gold();
                GuiMessenger.HideHUD();
                Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            }
            else
            {
                if (IsLevelRunning)
                {
                    int expBefore = Singleton<LevelUpManager>.Instance2.Profile.HightLevel;
                    // For example, a HightLevel of 3 and a GetCurHP() of 5 queue 2. The difference
                    // must be read before SetHightLevel overwrites the stored value with 5.
                    int expGained = Energy.GetCurHP() - expBefore;
                    Singleton<LevelUpManager>.Instance2.QueueLevelUpEvent(expGained);
                    Singleton<LevelUpManager>.Instance2.Profile.SetHightLevel(Energy.GetCurHP());
                    var leaderboardId = "LEADERBOARD_ID_PLACEHOLDER";
                    Singleton<SocialManager>.Instance2.ReportScore(
                        Singleton<LevelUpManager>.Instance2.Profile.HighScore, leaderboardId);
                }
                else
                {
                    var starLevelUp = Singleton<LevelUpManager>.Instance2.FindLevelProgress(LevelAsset);
                    // The flag this returns becomes SendEventWinLevel's second argument.
                    bool result = starLevelUp.SetStarsAndReportGainSync(Energy.GetCurHP());
                    SendEventWinLevel(true, result);
                    Singleton<AnaliticManager>.Instance2.SendEvent(new LevelCompletedEvent(this));
                }
                // Runs after either branch, so here the GUI comes after the events, unlike
                // SendWinEvent.
                Singleton<LevelGUIController>.Instance2.CreatWinGUI();
            }
        }
    }
}
