/*
 * Shows one achievement category as a clickable tile. A click broadcasts the tile's asset through
 * a static event, and each tile subscribed in Start then shows the selected sprite if that asset
 * is its own and the normal sprite otherwise. SetAsset binds the asset and its icon.
 */
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
public class AchiveCategoryContainer : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Static, so one event is shared by every container instance.
	/// </summary>
	public static Telravo.OneArgEvent<AchiveCategoryAsset>	SelectedAssetEvent	= new Telravo.OneArgEvent<AchiveCategoryAsset>();
	public UnityEngine.UI.Image	backgroundImage;
	public UnityEngine.UI.Image	iconImage;
	public Sprite	selectedSprite;
	public Sprite	normalSprite;
	public GameObject	contentRoot;
    AchiveCategoryAsset _asset;

	public AchiveCategoryAsset Asset
	{
		get { return _asset; }
		private set { _asset = value; }
	}

	private void Start()
	{
		SelectedAssetEvent.AddListener(evt_selected);
	}

	/// <summary>
	/// Compares by reference, so only the tile holding that exact asset turns selected.
	/// </summary>
	void evt_selected(AchiveCategoryAsset sel)
	{
		if (Asset == sel)
		{
			backgroundImage.sprite = selectedSprite;
			return;
		}
		backgroundImage.sprite = normalSprite;
	}

	public void SetAsset(AchiveCategoryAsset asset, bool background)
	{
		// The bool toggles contentRoot, not backgroundImage.
		contentRoot.SetActive(background);
		this.Asset		= asset;
		iconImage.sprite		= asset.icon.Value;
		iconImage.SetNativeSize();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		SelectedAssetEvent.Invoke(Asset);
	}
}
}
