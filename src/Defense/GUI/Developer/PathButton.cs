/*
 * Shows a saved snapshot's name on a UI button and, when clicked, writes that snapshot's data into
 * the level-up storage and reloads the game. SetAsset must run before any click, since the click
 * path reads the stored snapshot.
 */
using System.Collections;
using System.Collections.Generic;
using Defense;
using Defense.Core;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Defense.GUI.Developer
{
    public class PathButton : MonoBehaviour , IPointerClickHandler
    {

        
        public Text Label;

        private SnapShotAsset snapShot;
        
        public void OnPointerClick(PointerEventData eventData)
        {
            StartCoroutine(AddAsset());
        }
        
		public void SetAsset(SnapShotAsset assetSnapShot)
        {
            snapShot = assetSnapShot;
            Label.text = assetSnapShot.assetName;
        }

        private IEnumerator AddAsset()
        {
            Label.text = "Pathing... Don't touch!";
            // Waits one frame so the warning text is drawn before the merge and reload run.
            yield return null;
            // the snapshot's saved values go into the progress, and the screen opens again over them
            Singleton<LevelUpManager>.Instance2.StorageManager.MergeFromJson(snapShot.data);
            Singleton<PlayerController>.Instance2.LoadGame();
        }
    }
}
