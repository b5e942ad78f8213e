/*
 * Waits until any listed point becomes visible, then loads the map by id once and instantiates it
 * with its canvas bound to the popup camera. A static counter shared by all loaders tracks loads
 * in flight.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Defense.GUI
{
    public class MapLoader : MonoBehaviour
    {
        public Camera PopupCamera;
        public string        MapId;
        
        public List<Telravo.VisiblePoint> VisiblePoints;
        /// <summary>
        /// Incremented when a load starts and decremented when it finishes, across every instance.
        /// </summary>
        public static int PendingCount = 0;

        void Start()
        {
           VisiblePoints.ForEach(point=>point.VisibleEvent.AddListener(OnPointVisible));
        }

        private void OnPointVisible()
        {
            PendingCount += 1;
            // Unsubscribing from every point keeps later visibility events from starting a second
            // load.
            VisiblePoints.ForEach(UnsubscribePoint);
            AssetLoader.LoadMap(MapId, OnMapLoaded);
        }

        private void OnMapLoaded(GameObject prefab)
        {
            PendingCount--;
            GameObject instance = Instantiate(prefab);
            Debug.Log("Load Map "+ MapId);
            Canvas canvas = instance.GetComponent<Canvas>();
            canvas.worldCamera = PopupCamera;
            // Only the loader finishing the last pending load makes this call; for example, two
            // loads in flight count 2, 1, 0.
            if (PendingCount == 0)
            {
                AssetLoader.GMEGDILFCGG();
            }
        }

        private void UnsubscribePoint(Telravo.VisiblePoint point)
        {
            point.VisibleEvent.RemoveListener(OnPointVisible);
        }
    }
}
