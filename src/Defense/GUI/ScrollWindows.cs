/*
 * Builds a scrolling list of clickable containers, one per item from GetScriptableList, plus
 * optional locked-asset containers. Start launches a coroutine that instantiates everything, runs
 * the CreatContainerVirtual hook, then waits a frame before parenting all containers under
 * ContainerRoot. After one more frame it raises the static ContainersLoaded event.
 */
namespace Defense.GUI
{
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	using Telravo.Serialized;
	using Telravo;
	public class ScrollWindows<TScriptable, TContainer> : DefenseDialogWindowsController where TScriptable : Scriptable where TContainer : BaseScrollContainer<TScriptable>
	{
		public Transform ContainerRoot;

		public ScrollRect ContentScroller;

		public TContainer ContainerPrefab;

		public LockAssetContainer AssetContainerPrefab;

		[HideInInspector]
		public List<TContainer> Containers = new List<TContainer>();

		[HideInInspector]
		public List<LockAssetContainer> AssetContainers = new List<LockAssetContainer>();

		protected virtual IEnumerator PopulateRoutine ()
		{
			foreach (var i in GetScriptableList ()) {
				var container = Instantiate (ContainerPrefab);
				container.SetSelected (i);
				container.Clicked.AddListener (OnContainerClicked);
				Containers.Add (container);
			}

			// With no asset prefab assigned, GetAssetList is never called.
			if (AssetContainerPrefab != null) {
				foreach (var asset in GetAssetList ()) {
					LockAssetContainer assetContainer = Instantiate (AssetContainerPrefab);
					assetContainer.SetAsset (asset);
					AssetContainers.Add (assetContainer);
				}
			}

			CreatContainerVirtual ();
			yield return null;
			foreach (var i in Containers) {
				// Passing false keeps each prefab's local layout values instead of preserving
				// world position.
				i.transform.SetParent (ContainerRoot, false);
			}

			foreach (var i in AssetContainers) {
				i.transform.SetParent (ContainerRoot, false);
			}

			yield return null;

			ContainersLoaded.Invoke ();
		}

		protected virtual void OnContainerClicked ()
		{
		}
		
		protected virtual List<TScriptable> GetAssetList () 
		{
			return new List<TScriptable> ();
		}

		protected virtual List<TScriptable> GetScriptableList () 
		{
			return new List<TScriptable> ();
		}

		public override void Start ()
		{
			base.Start ();

			StartCoroutine (PopulateRoutine ());

			// The coroutine has already paused at its first yield here, so the scroll position
			// resets before any container is parented.
			if (ContentScroller != null) {
				ContentScroller.horizontalNormalizedPosition = 0f;
				ContentScroller.verticalNormalizedPosition = 0f;
			}
		}

		/// <summary>
		/// Static, so listeners hear loads from every window of the same closed generic type.
		/// </summary>
		public static NoArgEvent ContainersLoaded = new NoArgEvent ();

		public virtual void CreatContainerVirtual ()
		{

		}
	}
}
