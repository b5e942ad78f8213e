/*
 * Builds a talent window on the generic scroll window, feeding it active and inactive talents from
 * the level-up manager, each list converted once and cached. Start adds one category button per
 * talent category under a second root. A static selection event drives filtering: picking a
 * category shows only talent entries whose categories include it and scrolls back to the origin.
 * One frame after setup the first category is selected automatically. The confirm button loads the
 * lobby scene, the same as closing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using Telravo.LevelUp;

namespace Defense.GUI
{
	public class TalentGUIController : ScrollWindows<TalentAsset, TalentContainerGUIController> {
	
	
		public Transform ContainerRoot2;
		public TalentCategoryContainer CategoryPrefab;
		private List<TalentCategoryContainer> CategoryElementList = new List<TalentCategoryContainer>();
		
		public Button ConfirmButton;
		
		private List<TalentAsset> activeTalents;
		private List<TalentAsset> inactiveTalents;
		
		
		public void Awake()
		{

            ConfirmButton.onClick.AddListener(CloseButton);
        }

		/// <summary>
		/// Waits one frame before picking the first category, and picks nothing if no category
		/// buttons exist by then.
		/// </summary>
		public override void CreatContainerVirtual()
		{
			TalentCategoryContainer.OnSelected.AddListener(FilterByCategory);
			StartCoroutine(SelectFirstCategory());
		}
	
		public override void OnDestroy()
		{
			base.OnDestroy();
			// The event is static, so skipping this would leave a destroyed window still
			// subscribed.
			TalentCategoryContainer.OnSelected.RemoveListener(FilterByCategory);
		}
	
		private IEnumerator SelectFirstCategory()
		{
			yield return null;	// 취득했을때만 실패되는 이상현상 때문에 변경
			if(CategoryElementList.Count != 0)
			{
				TalentCategoryContainer.OnSelected.Invoke(CategoryElementList[0].SelectedAsset);	
			}
		}
		
		private void FilterByCategory( TalentCategoryAsset targetCategory )
		{
			foreach( TalentContainerGUIController child in Containers)
			{
				// A talent can list several categories and stays visible if any of them matches.
				child.gameObject.SetActive(child.Selected.category.Contains(targetCategory));
			}
		
			foreach( LockAssetContainer child in AssetContainers)
			{
				child.gameObject.SetActive((child.Asset as TalentAsset).category.Contains(targetCategory));
			}
			
			ContentScroller.horizontalNormalizedPosition = 0f;
			ContentScroller.verticalNormalizedPosition = 0f;
		}
	
		public override void Start () {
			base.Start ();
			
			foreach( TalentCategoryAsset asset in AssetDataBaseManager.Instance2.GetTalentCategories())
			{
				TalentCategoryContainer yo = Instantiate(CategoryPrefab);
				yo.SetAsset(asset);
				
				yo.transform.SetParent(ContainerRoot2,false);
				CategoryElementList.Add(yo);
			}
			
			// A lone category button is hidden, but the coroutine still selects it by invoking the
			// event directly.
			if(CategoryElementList.Count == 1)
			{
				CategoryElementList[0].gameObject.SetActive(false);
			} 
		
			PlayerController.Instance2.OpenWindowSetting(AssetDataBaseManager.Instance2.GetGamesAsset2().windowsOpen, false);
		}

		public override void CloseButton()
		{
			Loader.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
		}
		
		protected override List<TalentAsset> GetAssetList()
		{
			// Cached after the first call, so later changes in the level-up manager are not seen
			// by this window.
			if (inactiveTalents == null)
			{
				inactiveTalents = LevelUpManager.Instance2.GetInactiveTalents().ConvertAll(levelupData => levelupData.GetLinkedAsset() as TalentAsset);
			}
			return inactiveTalents;
		}
		
		protected override List<TalentAsset> GetScriptableList()
		{
			if (activeTalents == null)
			{
				activeTalents = LevelUpManager.Instance2.GetActiveTalents().ConvertAll(levelupData => levelupData.GetLinkedAsset() as TalentAsset);
			}
			return activeTalents;
		}
	}
}
