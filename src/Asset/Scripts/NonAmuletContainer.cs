/*
 * Reads the saved amulet slot index, clears that slot in the asset database, then loads the lobby
 * scene asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Telravo.Serialized;

namespace Defense.GUI
{
	public class NonAmuletContainer : MonoBehaviour
	{
		public void SelectButton()
		{
			int assetID;
			assetID = PlayerPrefs.GetInt("HeroGUIAmuletIndex");
			Singleton<AssetDataBaseManager>.Instance2.SetAmuletSlot(assetID, null);
			Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
		}
	}
}
