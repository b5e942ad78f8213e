/*
 * Plays the click sound as a 2D one-shot when the attached UI element is clicked, reading the clip
 * from the shared games asset on every click.
 */
namespace Defense.Audio
{
	using Telravo;
	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;

	[RequireComponent(typeof(Image))]
	[ExecuteInEditMode]
    public class ButtonClickAudio : MonoBehaviour, IPointerClickHandler
    {
		public Image targetImage;

		private void Start()
		{
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			AudioUtils.PlayOneShotAudio2D(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().clickButton, true);
		}
	}
}
