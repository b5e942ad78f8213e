/*
 * Drives one level marker on a map: it finds a level-up record by assetId, caches that record and
 * its linked level asset, and, whenever the node becomes visible, sets the node sprite and adds a
 * stars child, a lock child or a reward icon. Start subscribes to three LevelUpManager events and
 * OnDestroy removes them; each handler ignores events whose level links to a different asset than
 * this node's. A click selects the level when its gate is open, otherwise it may show gate info
 * for the gate entry named by gateNode's UpgradeKey.
 */
#region

using System;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using Telravo.LevelUp;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

#endregion

namespace Defense.GUI
{
	[RequireComponent(typeof (MeshRenderer))]
	[RequireComponent(typeof (Image))]
	public class LevelNodeController : MonoBehaviour, IPointerClickHandler
	{
		#region Public fields

		public string assetId;

		public GateMapNode gateNode;

		public Transform leftAnchor;
		public Transform rightAnchor;

		#endregion

		#region Private fields

		private LevelAsset levelAsset;

		private StarLevelUp levelup;

		private StarsNode curStarsNode;

		private LockNode lockNode;
		private bool destoyed;

		#endregion

		#region Properties

		/// <summary>
		/// Looks the record up once by assetId and caches it, so later changes to assetId are not
		/// picked up.
		/// </summary>
		private StarLevelUp CurrentLevelup
		{
			get
			{
				if (levelup == null)
				{
					levelup = Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(assetId);
				}
				return levelup;
			}
		}

		/// <summary>
		/// Resolves through CurrentLevelup first; the cast gives null when the linked asset is not
		/// a LevelAsset.
		/// </summary>
		private LevelAsset CurrentLevelAsset
		{
			get
			{
				if (levelAsset == null)
				{
					levelAsset = CurrentLevelup.GetLinkedAsset() as LevelAsset;
				}
				return levelAsset;
			}
		}

		#endregion

		void Start()
		{
			LevelUpManager.LevelUnlocked.AddListener(HandleLevelUnlocked);
			LevelUpManager.OnItemUpgraded.AddListener(HandleItemUpgraded);
			LevelUpManager.LevelRewarded.AddListener(HandleLevelRewarded);
		}

		#region Destroy

		void OnDestroy()
		{
			LevelUpManager.LevelUnlocked.RemoveListener(HandleLevelUnlocked);
			LevelUpManager.OnItemUpgraded.RemoveListener(HandleItemUpgraded);
			LevelUpManager.LevelRewarded.RemoveListener(HandleLevelRewarded);
			// Goes through the property, so a node never refreshed still looks up its record here
			// before resetting the snapshot.
			CurrentLevelup.ResetSnapshot();
		}

		#endregion

		void OnBecameVisible()
		{
			if (destoyed)
			{
				return;
			}
			// Lookups depend on assetId, so a node without one is destroyed rather than refreshed.
			if (string.IsNullOrEmpty(assetId))
			{
				Object.Destroy(gameObject);
				return;
			}
			Refresh();
		}

		/// <summary>
		/// Builds the stars child at most once; SetParent with false keeps the prefab's local
		/// placement under this node.
		/// </summary>
		void CreateStarsNode()
		{
			if (curStarsNode == null)
			{
				curStarsNode = Instantiate<StarsNode>(Singleton<MapController>.Instance2.StarsNodePrefab);
				curStarsNode.transform.SetParent(transform, false);
			}
		}

		void Refresh()
		{
			// A positive count takes the stars branch; zero or less shows the locked or completed
			// sprite and may add a lock.
			var starCount = CurrentLevelup.GetNextStarCount(true);
			if (starCount > 0)
			{
				CreateStarsNode();
				curStarsNode.Prepare(starCount);
				GetComponent<Image>().sprite = CurrentLevelAsset.hardLevelNode
					? Singleton<MapController>.Instance2.CurrentSprite
					: Singleton<MapController>.Instance2.LevelSprite;
			}
			else
			{
				GetComponent<Image>().sprite = CurrentLevelAsset.hardLevelNode
					? Singleton<MapController>.Instance2.LockedSprite
					: Singleton<MapController>.Instance2.CompletedSprite;
				var condition = CurrentLevelup.gate as ObjectGroupCondition;
				// The exact type comparison sends subclasses of GateTimerObject to the else
				// branch, which checks the gate with true instead of false.
				if (condition != null && condition.Target.GetType() == typeof (GateTimerObject))
				{
					if (lockNode == null && !CurrentLevelup.IsGateOpenDefault(false))
					{
						lockNode = Instantiate<LockNode>(Singleton<MapController>.Instance2.LockNodePrefab);
						lockNode.transform.SetParent(transform, false);
						lockNode.transform.localPosition = Vector3.zero;
					}
				}
				else if (lockNode == null && !CurrentLevelup.IsGateOpenDefault(true))
				{
					lockNode = Instantiate<LockNode>(Singleton<MapController>.Instance2.LockNodePrefab);
					lockNode.transform.SetParent(transform, false);
					lockNode.transform.localPosition = Vector3.zero;
				}
			}
			// The reward icon appears only when the level has rewards and
			// IsCompletedOrSnapshot(false) is false.
			if (CurrentLevelAsset.rewards.Count > 0 && !CurrentLevelup.IsCompletedOrSnapshot(false))
			{
				Sprite sprite = GetSpriteNodes();
				if (sprite != null)
				{
					Type[] args = {typeof (Image)};
					var go = new GameObject("Nodes", args);
					go.transform.SetParent(transform, false);
					// Places the icon 50 units below the node's local origin.
					go.transform.localPosition += new Vector3(0f, -50f, 0f);
					Image image = go.GetComponent<Image>();
					image.sprite = sprite;
					image.SetNativeSize();
				}
			}
		}

		#region Icons

		/// <summary>
		/// Only the first reward decides the icon, so rewards must be non-empty, as Refresh checks;
		/// Boss and Champion share a sprite, and other kinds return null, which Refresh skips.
		/// </summary>
		public Sprite GetSpriteNodes()
		{
			switch (CurrentLevelAsset.rewards[0].type)
			{
				case RewardKind.Star:
				{
					return Singleton<MapController>.Instance2.StarSprite;
				}
				case RewardKind.Boss:
				case RewardKind.Champion:
				{
					return Singleton<MapController>.Instance2.BossSprite;
				}
				case RewardKind.Key:
				{
					return Singleton<MapController>.Instance2.KeySprite;
				}
				case RewardKind.Chest:
				{
					return Singleton<MapController>.Instance2.ChestSprite;
				}
				case RewardKind.Event:
				{
					return Singleton<MapController>.Instance2.EventSprite;
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Applies the same sprite choice as Refresh's positive-star branch.
		/// </summary>
		public void animation_OnYellowSprite()
		{
			GetComponent<Image>().sprite = CurrentLevelAsset.hardLevelNode
				                               ? Singleton<MapController>.Instance2.CurrentSprite
				                               : Singleton<MapController>.Instance2.LevelSprite;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (CurrentLevelup.IsGateOpenDefault(false))
			{
				SelectButton();
			}
			else if (gateNode != null)
			{
				GateTimerObject gate = Singleton<LevelUpManager>.Instance2.FindProfileEntry(gateNode.UpgradeKey);
				// Gate info opens only for a gate that is open and not yet completed or
				// snapshotted.
				if (gate.IsGateOpenDefault(false) && !gate.IsCompletedOrSnapshot(false))
				{
					GateInfoGUI gateInfo = GuiMessenger.ShowGateInfo();
					gateInfo.SetAsset(gate);
				}
			}
		}

		public void SelectButton()
		{
			Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(CurrentLevelAsset);
		}

		#region Event handlers

		private void HandleLevelUnlocked(StarLevelUp level)
		{
			// The reference comparison of linked assets filters events down to this node.
			if (CurrentLevelAsset != level.GetLinkedAsset())
				return;
			GetComponent<Animator>().SetTrigger("Complete");
		}

		private void HandleItemUpgraded(StarLevelUp level)
		{
			if (CurrentLevelAsset != level.GetLinkedAsset())
				return;
			if (lockNode != null)
			{
				lockNode.UnlockAnimation();
			}
			// After an upgrade this level becomes the current level, just as a click on an open
			// node does.
			Singleton<AssetDataBaseManager>.Instance2.SetCurrentLevel2(CurrentLevelAsset);
		}

		private void HandleLevelRewarded(StarLevelUp level)
		{
			if (CurrentLevelAsset != level.GetLinkedAsset())
				return;
			CreateStarsNode();
			// Creates the stars child if needed, then animates using the star counts returned for
			// true and for false.
			curStarsNode.PlayAnimation(level.GetNextStarCount(true), level.GetNextStarCount(false));
		}

		#endregion
	}
}
