/*
 * Runs the level-complete dialog. On Start it creates one stamp animator for each wave in the
 * profile's total, starts the stamp coroutine, plays the end-win audio and raises StartEvent. The
 * coroutine then triggers as many stamps as the level's current energy value, one every half
 * second, each with its own wave sound. The replay and map buttons both call
 * LevelController.StartLevel with a callback: one reloads the level scene, the other hides the HUD
 * and loads the level scene synchronously.
 */
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.LevelGame;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.GUI
{
    public class ResolveLevelGUIController : DefenseDialogWindowsController
    {
        public Animator AnimatorPrefab;

        public Transform AnimatorParent;

        /// <summary>
        /// Filled in Start in creation order, and StartShakeStamp reads it by position, so stamp i
        /// plays with sound i.
        /// </summary>
        private List<Animator> _stamps = new List<Animator>();

        public GameObject RootObject;

        public static NoArgEvent StartEvent = new NoArgEvent();

        public override void Start()
        {
            base.Start();
            int len = Singleton<LevelUp.LevelUpManager>.Instance2.Profile.TotalWaves;
            for (int i = 0; i < len; i++)
            {
                Animator stampAnimator = Instantiate(AnimatorPrefab);
                // Passing false keeps the prefab's local layout under AnimatorParent instead of
                // its world position.
                stampAnimator.transform.SetParent(AnimatorParent, false);
                _stamps.Add(stampAnimator);
            }

            StartCoroutine(StartShakeStamp());
            
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().endWin, false);
            StartEvent.Invoke();
            
        }

        public void OnReplaybutton()
        {
            Singleton<LevelController>.Instance2.StartLevel(ToReplayLevelAction);
        }

        public void OnMapBtn()
        {
            Singleton<LevelController>.Instance2.StartLevel(ToMapSceneAction);
        }

        private void ToMapSceneAction()
        {
            GuiMessenger.HideLevelHud();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName, true);
        }

        private void ToReplayLevelAction()
        {
            Singleton<PlayerController>.Instance2.ReloadLevelScene(true);
        }

        IEnumerator StartShakeStamp()
        {
            // Delays the first trigger by one frame after Start.
            yield return null;
            int stampCount = Singleton<LevelController>.Instance2.Energy.ReadValue();
            for (int i = 0; i < stampCount; i++)
            {
                _stamps[i].SetTrigger("Run");
                AudioUtils.PlayOneShotAudio2D(GetWinAudio(i), false);
                yield return new RealtimeWait(0.5f);
            }
        }

        private Telravo.Serialized.AudioAsset GetWinAudio(int resultCode)
        {
            var games = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2();
            // Maps the stamp index to a wave sound. For example, index 2 gives wave3, and any
            // index above 5 falls back to wave1.
            switch (resultCode)
            {
                case 0:
                    return games.wave1;
                        
                case 1:
                    return games.wave2;
                        
                case 2:
                    return games.wave3;
                        
                case 3:
                    return games.wave4;
                        
                case 4:
                    return games.wave5;
                        
                case 5:
                    return games.wave6;
                       
                default:
                    return games.wave1;
            }
        }
    }
}
