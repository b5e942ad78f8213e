/*
 * Achievements window that builds one category button per achievement category and shows only the
 * achievements of the selected category. Start marks a category button as new when any achievement
 * in it has AsNew set. Container creation subscribes to the static category-selected event and,
 * one frame later, raises it for the first category. The achievement list is sorted once and
 * cached. Closing saves changes and reloads the level scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

namespace Defense.GUI
{
    public class AchivsGUIController : ScrollWindows<AchivAsset, AchivsContainerController>
    {
        public AchiveCategoryContainer categoryContainerPrefab;
        public Transform containerParent;
        public Button closeButton;

        private List<AchivAsset> sortAssetArray;
        private List<AchiveCategoryContainer> achiveCategoryContatinersArray = new List<AchiveCategoryContainer>();
        
        public override void Start()
        {
            base.Start();
            foreach (var category in Singleton<AssetDataBaseManager>.Instance2.GetAchieveCategories())
            {
                // True when at least one achievement whose linked asset belongs to this category
                // is flagged AsNew; false for a category with no achievements.
                var asNew = Singleton<LevelUpManager>.Instance2.Achievements.FindAll(x => ((AchivAsset) x.GetLinkedAsset()).category == category).Find(x=>x.AsNew) != null;
                var container = Instantiate(categoryContainerPrefab);
                container.SetAsset(category,asNew);
                container.transform.SetParent(containerParent, false);
                achiveCategoryContatinersArray.Add(container);
            }
            Singleton<PlayerController>.Instance2.SetPlayerPanelActive(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen,false);
        }


        public override void CreatContainerVirtual()
        {
            AchiveCategoryContainer.SelectedAssetEvent.AddListener(OnButtonCategortyAchives);
            StartCoroutine(AchivCoroutine());
            
        }
        /// <summary>
        /// Waits one frame before selecting, so the first category's filter is applied after the
        /// current frame's setup; needs at least one category, or index 0 throws.
        /// </summary>
        IEnumerator AchivCoroutine()
        {
            yield return null;
            AchiveCategoryContainer.SelectedAssetEvent.Invoke(achiveCategoryContatinersArray[0].Asset);
            
        }
        void OnButtonCategortyAchives(AchiveCategoryAsset acsetCategory)
        {
            foreach (var container in Containers)
            {
                // Categories are compared by reference, so only containers whose asset points to
                // this exact category object stay visible.
                var activate = (container.Selected.category == acsetCategory);
                    container.gameObject.SetActive(activate);
            }
        }

        public override void CloseButton()
        {
            GuiMessenger.SaveChange();
            Singleton<Loader>.Instance2.LoadSceneNotAsync(SceneNames.LevelSceneName,true);
        }

        private void Awake()
        {
            closeButton.onClick.AddListener(CloseButton);
        }

        protected override List<AchivAsset> GetScriptableList()
        {
            // List.Sort reorders the manager's own Achievements list in place, and only on the
            // first call; later calls return the cached converted list.
            if (sortAssetArray == null)
            {
                var achieves=Singleton<LevelUpManager>.Instance2.Achievements;
                achieves.Sort(new AssetComparer());
                sortAssetArray=achieves.ConvertAll(x=>x.GetLinkedAsset() as AchivAsset);
            }
            return sortAssetArray;
        }
    }
}
