/*
 * Moves a sprite and its child sprites between sorting layers, and later returns them to the layer
 * the root sprite had when Start ran. Start caches the root SpriteRenderer, every SpriteRenderer
 * beneath it and that root layer name. Every other method depends on those cached fields, which
 * stay null until Start has run. The layer-only methods write one name to the root and to all
 * cached children, while the layer-and-order methods change only the root renderer.
 */
using UnityEngine;

namespace Telravo
{
    [RequireComponent(typeof(SpriteRenderer))]
    public class SpriteRenderSorting : MonoBehaviour
    {
        /// <summary>
        /// Filled once in Start by GetComponentsInChildren, which also returns this object's own
        /// renderer, so the root appears here too and is written twice; children added later are
        /// not included.
        /// </summary>
        private SpriteRenderer[] _childRenderers;
        private SpriteRenderer _renderer;
        /// <summary>
        /// Root layer captured in Start; restoring applies this single name to every child, even a
        /// child that started on a different layer.
        /// </summary>
        private string defaultSortingLayerName;

        public SpriteRenderSorting()
        {
        }

        public void SortToLayer(string layerName)
        {
            _renderer.sortingLayerName = layerName;

            foreach (SpriteRenderer childRenderer in _childRenderers)
            {
                childRenderer.sortingLayerName = layerName;
            }
        }

        /// <summary>
        /// Touches only the root renderer, and none of the default-restoring methods reset
        /// sortingOrder afterwards.
        /// </summary>
        public void SortToLayerAndOrder(string layerName, int order)
        {
            _renderer.sortingLayerName = layerName;
            _renderer.sortingOrder = order;
        }

        public void SortDefault()
        {
            this.SortToLayer(this.defaultSortingLayerName);

        }

        public void SetLayerOnChildren(string layerName)
        {
            _renderer.sortingLayerName = layerName;

            foreach (SpriteRenderer childRenderer in _childRenderers)
            {
                childRenderer.sortingLayerName = layerName;
            }
        }

        public void ResetChildrenLayer()
        {
            this.SetLayerOnChildren(this.defaultSortingLayerName);

        }

        public void SetLayerRecursive(string layerName)
        {
            _renderer.sortingLayerName = layerName;

            foreach (SpriteRenderer childRenderer in _childRenderers)
            {
                childRenderer.sortingLayerName = layerName;
            }
        }

        public void RestoreLayerRecursive()
        {
            this.SetLayerRecursive(this.defaultSortingLayerName);

        }

        public void ResetLayerRecursive()
        {
            this.SetLayerRecursive(this.defaultSortingLayerName);

        }

        public void ResetLayer()
        {
            this.SortToLayer(this.defaultSortingLayerName);

        }

        public void SetLayerAndOrder(string layerName, int order)
        {
            _renderer.sortingLayerName = layerName;
            _renderer.sortingOrder = order;
        }

        public void ApplyLayerAndOrder(string layerName, int order)
        {
            _renderer.sortingLayerName = layerName;
            _renderer.sortingOrder = order;
        }

        public void AssignLayerAndOrder(string layerName, int order)
        {
            _renderer.sortingLayerName = layerName;
            _renderer.sortingOrder = order;
        }

        public void OverrideLayerAndOrder(string layerName, int order)
        {
            _renderer.sortingLayerName = layerName;
            _renderer.sortingOrder = order;
        }

        /// <summary>
        /// Runs before the first frame, so a layer call made from another component's Awake still
        /// finds _renderer null.
        /// </summary>
        void Start()
        {
            _renderer = GetComponent<SpriteRenderer>();
            _childRenderers = GetComponentsInChildren<SpriteRenderer>();
            this.defaultSortingLayerName = _renderer.sortingLayerName;

        }
    }
}
