using Telravo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Defense.GUI {
    public class TalentCategoryContainer : MonoBehaviour, IPointerClickHandler {
        public Sprite UnselectedSprite, SelectedSprite;
        public Image SelectionImage;
        public Image IconImage;
        private Defense.Core.Assets.TalentCategoryAsset _asset;
        public static OneArgEvent<Defense.Core.Assets.TalentCategoryAsset> OnSelected = new OneArgEvent<Defense.Core.Assets.TalentCategoryAsset>();

        public void SetAsset(Defense.Core.Assets.TalentCategoryAsset asset) {
            this.SelectedAsset = asset;
            IconImage.sprite = asset.icon.Value;
        }

        public void Start() {
            OnSelected.AddListener(delegate(Defense.Core.Assets.TalentCategoryAsset asset) { this.SelectionImage.sprite = (asset == this.SelectedAsset) ? SelectedSprite : UnselectedSprite; });
        }

        public void OnPointerClick(PointerEventData e) {
            OnSelected.Invoke(SelectedAsset);
        }

        #region Extended methods

        public Defense.Core.Assets.TalentCategoryAsset SelectedAsset {
            get {
                return _asset;
            }
            private set {
                _asset = value;
            }
        }

        #endregion
    }
}
