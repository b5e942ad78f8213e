/*
 * At start, creates one path button under the container for each game snapshot that has data, and
 * gives each button its snapshot.
 */
using Telravo;
using UnityEngine;
using Defense.Core.Assets;
namespace Defense.GUI.Developer
{
    public class DeveloperGUIController : MonoBehaviour
    {
        //パスボタンのプレハブ
        public PathButton PathButtonPrefab;
        //ボタンの親オブジェクト
        public Transform ButtonContainer;


        private void Start()
        {
            Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().snapshots.ForEach(CreatePathButton);
        }

        private void CreatePathButton(SnapShotAsset snapshot)
        {
            // Snapshots with null or empty data get no button.
            if (!string.IsNullOrEmpty(snapshot.data))
            {
                //ここでボタンを作成する
                PathButton button = Instantiate(PathButtonPrefab);
                // Passing false keeps the prefab's local position, rotation and scale, rather than
                // its world placement, under the container.
                button.transform.SetParent(ButtonContainer, false);
                button.SetAsset(snapshot);
            }
        }
    }
}
