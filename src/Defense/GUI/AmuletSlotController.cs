/*
 * Shows one amulet slot in a Unity UI and, when it is clicked, stores a chosen index in
 * PlayerPrefs and asks the Loader singleton to open the amulets scene. Each Refresh or SetAsset
 * method records the slot's index, works out whether the slot is locked by comparing that index
 * with a count from the LevelUpManager catalog, looks up the amulet asset and its progress record,
 * and writes an icon sprite and a count label. The pointer handlers read the stored index and lock
 * flag, so a refresh must run before clicks act on the intended slot. The static Save/Open/Load
 * helpers all write a key, flush it with PlayerPrefs.Save, then start the scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using Defense.LevelUp;
using Telravo;
using Defense.Core.Assets;
namespace Defense.GUI
{
	/// <summary>
	/// Implements IPointerClickHandler so Unity's EventSystem calls OnPointerClick; the other
	/// Handle methods take the same PointerEventData argument but are called from elsewhere.
	/// </summary>
	public class AmuletSlotController:MonoBehaviour, IPointerClickHandler
	{
		/// <summary>
		/// Gets its sprite from the amulet asset's enable or disable icon and is resized to that
		/// sprite's native size at the end of every refresh.
		/// </summary>
		public Image IconImage;
		/// <summary>
		/// Optional; every refresh checks it for null before toggling it, so a slot without an
		/// overlay still works.
		/// </summary>
		public GameObject LockOverlay;
		/// <summary>
		/// Shows a text prefix followed by a progress count from the amulet's level-up record.
		/// </summary>
		public Text CountText;
		/// <summary>
		/// Starts at 0, so a click before any refresh acts on index 0.
		/// </summary>
		private int amuletIndex = 0;
		/// <summary>
		/// Starts false, so a slot that was never refreshed is treated as unlocked and clicks go
		/// through.
		/// </summary>
		private bool isLock = false;
		/// <summary>
		/// Same behaviour as OnPointerClick; the event data is not read.
		/// </summary>
		public void HandleLoadClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			LoadAmuletGUI(amuletIndex);
		}
		/// <summary>
		/// A locked slot ignores the click; otherwise the stored index is handed to LoadAmuletGUI.
		/// </summary>
		public void OnPointerClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			LoadAmuletGUI(amuletIndex);
		}
		/// <summary>
		/// Save flushes the key before the asynchronous scene load starts, so the amulets scene can
		/// read the index when it opens.
		/// </summary>
		public static void LoadAmuletGUI(int amuletIndex)
		{
			PlayerPrefs.SetInt("HeroGUIAmuletIndex", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.AmuletsSceneName, true);
		}
		/// <summary>
		/// Locks the slot when the index is at or past the active slot count; for example with a
		/// count of 3, indices 0–2 are open and 3 is locked.
		/// </summary>
		public void SetAsset(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			isLock = (amuletIndex >= Singleton<LevelUpManager>.Instance2.Catalog.GetActiveAmuletSlotCount());
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				// FindAmulet may return null, which takes the else branch below and hides the icon
				// and label.
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					// When no progress record is found, the sprite and text are left as they were.
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// A count of 1 or more picks the enabled icon and 0 picks the disabled
						// one; a count of 2 gives the label "x2".
						IconImage.sprite = data.CountIncomplete() > 0 ? asset.icon145enable.Value : asset.icon145disable.Value;
						CountText.text = "x" + data.CountIncomplete();
					}
				}
				else
				{
					// These two lines only disable the components; this method never re-enables
					// them on a later refresh.
					IconImage.enabled = false;
					CountText.enabled = false;
				}
			}
			else
			{
				IconImage.enabled = false;
				CountText.enabled = false;
			}
			// Runs even when the image has just been disabled, so its size follows whatever sprite
			// it still holds.
			IconImage.SetNativeSize();
		}
		/// <summary>
		/// Each static helper writes the index under its own key, saves, and then calls a Loader
		/// method with the amulets scene name and a true or false flag. Which Loader method is
		/// called, and the flag, differ between helpers.
		/// </summary>
		public static void SaveTowerSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("Tower", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.HHKFMMFKOCJ(GameConfig.AmuletsSceneName, false);
		}
		/// <summary>
		/// Uses the same key as SaveSymmetricSelection but a different Loader call and flag, so
		/// either one can overwrite the value the other stored.
		/// </summary>
		public static void OpenSymmetricSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("Symmetric Pasive", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.JKPLNDJDLEF(GameConfig.AmuletsSceneName, true);
		}
		/// <summary>
		/// Reached from HandleActionDown, HandleActionTap and HandleActionClick.
		/// </summary>
		public static void SaveActionSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("action", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.JKPLNDJDLEF(GameConfig.AmuletsSceneName, true);
		}
		public static void SaveSymmetricSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("Symmetric Pasive", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.HHKFMMFKOCJ(GameConfig.AmuletsSceneName, false);
		}
		public static void SavePrimaryReference(int amuletIndex)
		{
			PlayerPrefs.SetInt("Primary Reference", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.HHKFMMFKOCJ(GameConfig.AmuletsSceneName, true);
		}
		public static void SaveCompleteSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("Complete", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.KECALJNJIGA(GameConfig.AmuletsSceneName, false);
		}
		public static void SaveSpawnSelection(int amuletIndex)
		{
			// The key is a fixed literal string and must be matched exactly by any code that reads
			// it back.
			PlayerPrefs.SetInt("Юнит не может спаунить сам себя, иначе будет зацикливание на кешировании", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.KECALJNJIGA(GameConfig.AmuletsSceneName, true);
		}
		public static void SaveNetworkSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("Контент отсутвия подключения к интернету должен быть назначен", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.KECALJNJIGA(GameConfig.AmuletsSceneName, false);
		}
		public static void SaveAttackSelection(int amuletIndex)
		{
			PlayerPrefs.SetInt("attack", amuletIndex);
			PlayerPrefs.Save();
			Singleton<Loader>.Instance2.JKPLNDJDLEF(GameConfig.AmuletsSceneName, false);
		}
		/// <summary>
		/// Unlike SetAsset, this looks the asset up with GetAmuletForLevelUp and bases both the
		/// sprite and the label on GetGateHandle. A missing asset or a locked slot enables the icon
		/// and hides the label.
		/// </summary>
		public void RefreshFallbackSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			isLock = amuletIndex >= Singleton<LevelUpManager>.Instance2.Catalog.GetActiveAmuletSlotCount();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.GetAmuletForLevelUp(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						IconImage.sprite = data.GetGateHandle() > 0 ? asset.icon145enable.BAIMFDEPMFF() : asset.icon145disable.GetImageSprite();
						CountText.text = "Не найден Флаг " + data.GetGateHandle();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = false;
				}
			}
			else
			{
				IconImage.enabled = true;
				CountText.enabled = false;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshIdleSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// The comparison uses less-than, so a catalog value of 2 locks indices 0 and 1 and
			// leaves index 2 and above open.
			isLock = (amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF());
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// Needs a count of 2 or more for the enabled icon, so a count of exactly 1
						// shows the disabled icon.
						IconImage.sprite = data.CountIncomplete() > 1 ? asset.icon145enable.ResolveSprite() : asset.icon145disable.BAIMFDEPMFF();
						CountText.text = "idle" + data.CountIncomplete();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = true;
				CountText.enabled = false;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshLoadingSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// Sets the lock from a different catalog method than RefreshIdleSlot and also uses
			// less-than.
			isLock = (amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.OMADNNFBBOG());
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// The sprite depends on GetGateHandle and the label on CountIncomplete, so
						// the two can describe different values.
						IconImage.sprite = data.GetGateHandle() > 1 ? asset.icon145enable.ResolveSprite() : asset.icon145disable.ResolveSprite();
						CountText.text = "loading@resources" + data.CountIncomplete();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = false;
				}
			}
			else
			{
				IconImage.enabled = true;
				CountText.enabled = false;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshPercentSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// Same lock test as RefreshIdleSlot; here a locked slot hides the icon but keeps the
			// label enabled.
			isLock = amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						IconImage.sprite = data.CountIncomplete() > 1 ? asset.icon145enable.IHJKCLJPEJF() : asset.icon145disable.GetImageSprite();
						CountText.text = "%" + data.CountIncomplete();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = false;
				CountText.enabled = true;
			}
			IconImage.SetNativeSize();
		}
		/// <summary>
		/// Each Handle method returns early on a locked slot and otherwise passes the stored index
		/// to its matching static helper.
		/// </summary>
		public void HandleTowerClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			SaveTowerSelection(amuletIndex);
		}
		public void HandleNetworkClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			SaveNetworkSelection(amuletIndex);
		}
		/// <summary>
		/// HandleActionDown, HandleActionTap and HandleActionClick all end in SaveActionSelection
		/// with the same index.
		/// </summary>
		public void HandleActionDown(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			SaveActionSelection(amuletIndex);
		}
		public void HandleActionTap(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			SaveActionSelection(amuletIndex);
		}
		public void HandleSymmetricClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			OpenSymmetricSelection(amuletIndex);
		}
		public void RefreshOffsetSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// Comparing the result with true does not change it; the lock is set when the index is
			// below the catalog value.
			isLock = (amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF()) == true;
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						IconImage.sprite = data.CountIncomplete() > 1 ? asset.icon145enable.GetImageSprite() : asset.icon145disable.BAIMFDEPMFF();
						// The sprite depends on CountIncomplete, but the label shows
						// GetGateHandle.
						CountText.text = "offset" + data.GetGateHandle();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = true;
				CountText.enabled = true;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshBackwardSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// Locks at or above the catalog value, as SetAsset does, but uses the same catalog
			// method as the less-than refreshes, so the two groups lock opposite sets of indices
			// for the same value.
			isLock = amuletIndex >= Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.GetAmuletForLevelUp(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// A count of 0 shows the disabled icon; here a locked slot or a missing
						// asset hides the icon but leaves the label enabled.
						IconImage.sprite = data.CountIncomplete() > 0 ? asset.icon145enable.GetSpriteValue() : asset.icon145disable.Value;
						CountText.text = "bwd" + data.CountIncomplete();
					}
				}
				else
				{
					IconImage.enabled = false;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = false;
				CountText.enabled = true;
			}
			IconImage.SetNativeSize();
		}
		public void HandleActionClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			SaveActionSelection(amuletIndex);
		}
		public void RefreshCooldownSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// Uses the same catalog method as RefreshLoadingSlot and also looks assets up with
			// GetAmuletForLevelUp.
			isLock = (amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.OMADNNFBBOG()) == true;
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.GetAmuletForLevelUp(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// A gate value of 1 or more picks the enabled icon; the label shows the
						// same value after the prefix.
						IconImage.sprite = data.GetGateHandle() > 0 ? asset.icon145enable.Value : asset.icon145disable.GetImageSprite();
						CountText.text = "CooldownUpdate" + data.GetGateHandle();
					}
				}
				else
				{
					IconImage.enabled = false;
					CountText.enabled = false;
				}
			}
			else
			{
				IconImage.enabled = true;
				CountText.enabled = false;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshEndAutoAttackSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// A locked slot enables both the icon and the label, so only the overlay tells it
			// apart from an open slot.
			isLock = amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// The sprite needs a gate value of 2 or more, while the label shows
						// CountIncomplete.
						IconImage.sprite = data.GetGateHandle() > 1 ? asset.icon145enable.Value : asset.icon145disable.IHJKCLJPEJF();
						CountText.text = "EndAutoAttack" + data.CountIncomplete();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = false;
				}
			}
			else
			{
				IconImage.enabled = true;
				CountText.enabled = true;
			}
			IconImage.SetNativeSize();
		}
		public void HandleSpawnClick(PointerEventData eventData)
		{
			if (isLock)
				return;
			
			SaveSpawnSelection(amuletIndex);
		}
		public void RefreshDragSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// When the asset is found, the sprite threshold uses CountIncomplete and the label
			// uses GetGateHandle.
			isLock = amuletIndex >= Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.GetAmuletForLevelUp(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						IconImage.sprite = data.CountIncomplete() > 0 ? asset.icon145enable.ResolveSprite() : asset.icon145disable.Value;
						CountText.text = "Drag" + data.GetGateHandle();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = false;
				CountText.enabled = true;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshPlaySlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// Uses the same active slot count and the same at-or-above test as SetAsset, so both
			// lock the same indices.
			isLock = amuletIndex >= Singleton<LevelUpManager>.Instance2.Catalog.GetActiveAmuletSlotCount();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// A gate value of 1 still shows the disabled icon; the label shows that
						// same gate value.
						IconImage.sprite = data.GetGateHandle() > 1 ? asset.icon145enable.IHJKCLJPEJF() : asset.icon145disable.GetSpriteValue();
						CountText.text = "Play" + data.GetGateHandle();
					}
				}
				else
				{
					IconImage.enabled = true;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = false;
				CountText.enabled = true;
			}
			IconImage.SetNativeSize();
		}
		public void RefreshFpsSlot(int amuletIndex)
		{
			this.amuletIndex = amuletIndex;
			// A locked slot disables both components, while a missing asset hides only the icon.
			isLock = amuletIndex < Singleton<LevelUpManager>.Instance2.Catalog.IHJKCLJPEJF();
			if (LockOverlay != null)
				LockOverlay.SetActive(isLock);
			
			if (!isLock)
			{
				AmuletAsset asset = Singleton<AssetDataBaseManager>.Instance2.FindAmulet(amuletIndex);
				if (asset != null)
				{
					AmuletLevelUp data = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(asset);
					if (data != null)
					{
						// A gate value above 0 picks the enabled icon, and the label shows that
						// value after its prefix.
						IconImage.sprite = data.GetGateHandle() > 0 ? asset.icon145enable.IHJKCLJPEJF() : asset.icon145disable.FetchSprite();
						CountText.text = "fpsenable" + data.GetGateHandle();
					}
				}
				else
				{
					IconImage.enabled = false;
					CountText.enabled = true;
				}
			}
			else
			{
				IconImage.enabled = false;
				CountText.enabled = false;
			}
			IconImage.SetNativeSize();
		}
	}
}
