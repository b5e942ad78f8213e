using System.Collections;
using System.Collections.Generic;
using Defense;
using Defense.Core;
using Defense.Core.Assets;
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

        
        public void OnPointerClick(PointerEventData eventData)
        {
            StartCoroutine(AddAsset());
        }
        
		public void SetAsset(SnapShotAsset assetSnapShot)
        {
            Label.text = assetSnapShot.assetName;
        }

        private IEnumerator AddAsset()
        {
            Label.text = "Pathing... Don't touch!";
            yield return null;
        }
    }
}
