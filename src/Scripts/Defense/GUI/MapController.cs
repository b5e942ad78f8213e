/*
 * Places the hero's avatar, a key node and an event node on the map at level nodes, and moves the
 * avatar when the current level changes. Start subscribes to level-up and level-change events and
 * collects every LevelNodeController in the scene into a list. It then adds the key and event
 * nodes if their conditions hold, and shows the avatar. OnDestroy removes the same listeners.
 * Every placement finds its node through GetLevelNodeController, which throws if none matches. The
 * key and event nodes sit under a node's anchors, while the avatar is placed by world position.
 */
namespace Defense.GUI
{
	using Core.Assets;

	using Defense.LevelGame;
	using Defense.LevelUp;
	using Defense._Appodeal;

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	using UnityEngine;
	using UnityEngine.Events;
	using Telravo;

	/// <summary>
	/// Описывает поведение компонента управления картой
	/// </summary>
	public class MapController : Singleton<MapController>
	{
		#region Fields & Properties

		public Transform MapRoot;

		public Sprite LevelSprite;
		public Sprite CompletedSprite;
		public Sprite CurrentSprite;
		public Sprite LockedSprite;
		public Sprite StarSprite;
		public Sprite BossSprite;
		public Sprite ChestSprite;
		public Sprite KeySprite;
		public Sprite EventSprite;

		public StarsNode StarsNodePrefab;

		public LockNode LockNodePrefab;

		public GateNode GateNodePrefab;

		public GateNode SecondGateNodePrefab;

		public EventNode EventNodePrefab;

		public KeyNode KeyNodePrefab;

		public LevelCameraController LevelCamera;

		/// <summary>
		/// Filled once in Start from the scene, so only nodes present at that moment can ever be
		/// found.
		/// </summary>
		private List<LevelNodeController> _levelNodes;

		/// <summary>
		/// Each of these holds the single live instance of its kind, and the builder methods
		/// destroy the old one before making a new one.
		/// </summary>
		private GameObject _mapAvatar;

		private KeyNode _mapKeyNode;

		private EventNode _chestNode;

		#endregion

		#region Callbacks

		private void Start()
		{
			LevelUpManager.OnGemGained.AddListener (HandleGemGained);
			LevelUpManager.ChapterUnlocked.AddListener (HandleChapterUnlocked);
			LevelUpManager.BoosterActivated.AddListener (HandleBoosterActivated);
			LevelUpManager.OnItemUpgraded.AddListener (HandleItemUpgraded);
			AssetDataBaseManager.Instance2.LevelChanged.AddListener (OnLevelPositionChanged);

			// This must come before HandleKeyNode, HandleEventNode and DisplayAvatar, which all
			// look up nodes in this list.
			_levelNodes = FindObjectsOfType<LevelNodeController>().ToList();

			if (LevelUpManager.Instance2.Gems.IsCompletedOrSnapshot (false))
			{
				HandleKeyNode();
			}

			if (LevelUpManager.Instance2.Catalog.IsEventAvailable ())
			{
				HandleEventNode();
			}

			DisplayAvatar();
		}

		private void OnDestroy()
		{
			LevelUpManager.OnGemGained.RemoveListener (HandleGemGained);
			LevelUpManager.ChapterUnlocked.RemoveListener (HandleChapterUnlocked);
			LevelUpManager.BoosterActivated.RemoveListener (HandleBoosterActivated);
			LevelUpManager.OnItemUpgraded.RemoveListener (HandleItemUpgraded);
			AssetDataBaseManager.Instance2.LevelChanged.RemoveListener (OnLevelPositionChanged);
		}

		private void HandleGemGained(AssetTimerLevelUp progress)
		{
			// The key node is removed after a 2-second RealtimeWait; if it was already destroyed
			// or never made, nothing happens.
			StartCoroutine (RemoveKeyNodeDelayed ());
		}

		private void HandleChapterUnlocked(AssetTimerLevelUp progress)
		{
			HandleKeyNode ();
		}

		private void HandleBoosterActivated(WaveProgressTimerObject progress)
		{
			HandleEventNode ();
		}

		private void HandleItemUpgraded(StarLevelUp progress)
		{
			// The linked asset becomes the current level first, so UpdateMapArea reads it and
			// moves the avatar there.
			AssetDataBaseManager.Instance2.SetCurrentLevel2(progress.GetLinkedAsset() as LevelAsset);
			UpdateMapArea();
		}

		private void OnLevelPositionChanged(LevelAsset obj)
		{
			UpdateMapArea ();
		}

		#endregion

		#region Other Methods

		private IEnumerator RemoveKeyNodeDelayed()
		{
			yield return new RealtimeWait (2f);
			if (_mapKeyNode != null) {
				Destroy (_mapKeyNode.gameObject);
			}
		}

		private void HandleKeyNode()
		{
			// No key node is built unless AppodealController reports IsShown, and any existing one
			// is then left in place.
			if (!AppodealController.Instance2.IsShown ()){
				return;
			}
			if (_mapKeyNode != null)
			{
				Destroy(_mapKeyNode.gameObject);
			}
			_mapKeyNode = Instantiate(KeyNodePrefab);
			var bonusAssetId = LevelUpManager.Instance2.Gems.AssetId;
			var keyAsset = AssetDataBaseManager.Instance2.FindKey(bonusAssetId);

			if (keyAsset == null) { return; }

			_mapKeyNode.SetAsset(keyAsset);
			// The key goes to the node of the last available level.
			var levelByAssetId = LevelUpManager.Instance2.GetLastAvalibleLevel();
			var asset = levelByAssetId.GetLinkedAsset() as LevelAsset;
			var controller = GetLevelNodeController(asset.id);
			if (controller == null) {
				throw new Exception ("Не найден нод уровня " + asset.id);
			}
			if (controller.leftAnchor == null) {
				throw new Exception ("Не наденны таргеты для ключей у нода уровня " + asset.id);
			}

			// Passing false keeps the prefab's local position, so the node lands relative to the
			// anchor.
			_mapKeyNode.transform.SetParent (controller.rightAnchor, false);
		}

		private void HandleEventNode()
		{
			if (_chestNode != null) {
				Destroy (_chestNode.gameObject);
			}

			_chestNode = Instantiate(EventNodePrefab);
			// Unlike the key, the event node goes to the profile's current level, on its left
			// anchor.
			var level = LevelUpManager.Instance2.GetLevelByAssetId (LevelUpManager.Instance2.Profile.CurrentLevelId);
			var container = GetLevelNodeController (level.GetLinkedAsset().id);

			if (container.leftAnchor == null) {
				throw new Exception ("Не наденны таргеты для событий у нода уровня " + level.GetLinkedAsset().id);
			}

			_chestNode.transform.SetParent (container.leftAnchor, false);
		}

		private void DisplayAvatar()
		{
			if (_mapAvatar != null) {
				Destroy (_mapAvatar);
			}

			var hero = AssetDataBaseManager.Instance2.GetSelectedHero();
			// The avatar is parented to MapRoot without keeping its world position, then set onto
			// the current level's node and handed to LevelCamera.
			_mapAvatar = Instantiate (hero.mapAvatarPrefab.Value);
			_mapAvatar.transform.SetParent (MapRoot, false);
			var assetId = AssetDataBaseManager.Instance2.GetCurrentLevel().id;
			var controller = GetLevelNodeController (assetId);
			_mapAvatar.transform.position = controller.transform.position;
			LevelCamera.Prepare (_mapAvatar.transform);
		}

		private void UpdateMapArea()
		{
			// If the avatar is missing, it is built at the target node, so the tween that follows
			// starts where it ends.
			if (_mapAvatar == null) {
				DisplayAvatar ();
			}

			var assetId = AssetDataBaseManager.Instance2.GetCurrentLevel().id;
			var controller = GetLevelNodeController (assetId);

			// The avatar moves to the node over 1.7 seconds while the drakkarMove clip plays on
			// the ambient source.
			iTween.MoveTo (_mapAvatar, controller.transform.position, 1.7f);

			PlayerController.Instance2.PlayOnAmbientSource (AssetDataBaseManager.Instance2.GetGamesAsset2().drakkarMove, false);
		}

		private LevelNodeController GetLevelNodeController(string assetId)
		{
			LevelNodeController levelNodeController;
			// List.Find returns the first node whose assetId matches, so if two nodes share an id,
			// the earlier one in the list wins.
			levelNodeController = _levelNodes.Find (controller => controller.assetId == assetId);
			// the tutorial's level has no node: the map stands at the first level's, the one that follows it
			if (levelNodeController == null && assetId == AssetDataBaseManager.Instance2.GetGamesAsset2().tutorial.id)
			{
				// If the first level's node is also missing, the inner call throws with that
				// level's id.
				levelNodeController = GetLevelNodeController (AssetDataBaseManager.Instance2.GetWorlds2()[0].levels[0].id);
			}
			if (levelNodeController == null)
			{
				throw new Exception("Не найден нод уровня " + assetId);
			}
			return levelNodeController;
		}

		#endregion
	}
}
