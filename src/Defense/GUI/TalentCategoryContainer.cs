/*
 * Shows one talent category as a clickable icon, and all instances share a static selection event:
 * a click broadcasts this container's asset, and every subscribed container shows the selected
 * sprite only if the asset matches its own.
 */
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
        private UnityAction<Defense.Core.Assets.TalentCategoryAsset> _onSelectedListener;

        public void SetAsset(Defense.Core.Assets.TalentCategoryAsset asset) {
            this.SelectedAsset = asset;
            // The asset and its icon must be non-null, or this line throws.
            IconImage.sprite = asset.icon.Value;
        }

        public void Start() {
            // The delegate is kept in a field so OnDestroy can remove this exact instance.
            _onSelectedListener = delegate(Defense.Core.Assets.TalentCategoryAsset asset) { this.SelectionImage.sprite = (asset == this.SelectedAsset) ? SelectedSprite : UnselectedSprite; };
            OnSelected.AddListener(_onSelectedListener);
        }

        public void OnDestroy() {
            if (_onSelectedListener != null) {
                // The event is static and outlives this object, so an unremoved listener would
                // still write to a destroyed Image.
                OnSelected.RemoveListener(_onSelectedListener);
                _onSelectedListener = null;
            }
        }

        public void OnPointerClick(PointerEventData e) {
            // Before SetAsset is called, this broadcasts null.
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
