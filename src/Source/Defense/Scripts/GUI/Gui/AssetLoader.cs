using System;
using UnityEngine;

namespace Defense.GUI
{
    // Loads the map chunks (their prefabs under Resources/Maps) for MapLoader.
    public static class AssetLoader
    {
        public static void LoadMap(string mapId, Action<GameObject> onLoaded)
        {
            GameObject prefab = Resources.Load<GameObject>("Maps/" + mapId);
            // When the prefab is missing, onLoaded is never called.
            if (prefab == null)
            {
                Debug.LogWarning("Map not found: " + mapId);
                return;
            }
            onLoaded(prefab);
        }

        // every pending chunk is in: what Resources holds no more is let go
        public static void GMEGDILFCGG()
        {
            // This is a costly pass over every asset, so call it once after all chunks are in.
            Resources.UnloadUnusedAssets();
        }
    }
}
