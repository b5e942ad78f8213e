/*
 * On Awake, switches off the Renderer on this object and, when IncludeChildren is set, on each
 * active descendant, so the objects stay in the scene but are not drawn during play.
 */
using UnityEngine;

namespace Telravo  {
	public class HideOnPlay : MonoBehaviour
    {
        public bool IncludeChildren = false;

        void Awake()
        {
            Renderer _Renderer = GetComponent<Renderer>();
            if (_Renderer != null)
                _Renderer.enabled = false;

            if (IncludeChildren)
            {
                Transform[] transforms = GetComponentsInChildren<Transform>();
                foreach (Transform t in transforms)
                {
                    Renderer _LRenderer = t.GetComponent<Renderer>();
                    if (_LRenderer != null)
                        _LRenderer.enabled = false;
                }
            }
        }
    }
}
