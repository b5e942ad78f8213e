/*
 * Holds one Scriptable reference on its GameObject; other code can replace it only through
 * SetAsset, because the property setter is private.
 */
using Telravo.Serialized;
using UnityEngine;

namespace Defense.GUI
{
    public class LockAssetContainer : MonoBehaviour
    {
        private Scriptable asset;

        public Scriptable Asset
        {
            get { return asset; }
            private set { asset = value; }
        }

        public void SetAsset(Scriptable newAsset)
            => Asset = newAsset;
    }
}
