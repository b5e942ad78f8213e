// Stand-in for Unity's renderer visibility (engine not available here): after LateUpdate, as Unity does while it
// renders, a renderer that enters the view of an active camera sends OnBecameVisible to the scripts on its object,
// and OnBecameInvisible when it leaves every camera's view (or its object or renderer is turned off).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class Visibility
    {
        private static readonly HashSet<Renderer> visible = new HashSet<Renderer>();

        internal static void Update()
        {
            Camera[] cameras = Object.FindObjectsOfType<Camera>().Where(c => c.isActiveAndEnabled).ToArray();
            visible.RemoveWhere(r => r == null);
            foreach (Renderer renderer in GameObject.All.Where(g => g != null).SelectMany(g => g.GetComponents<Renderer>()).ToList())
            {
                bool seen = renderer.enabled && renderer.gameObject.activeInHierarchy && cameras.Any(c => InView(c, renderer.bounds));
                if (seen == visible.Contains(renderer))
                    continue;
                if (seen)
                    visible.Add(renderer);
                else
                    visible.Remove(renderer);
                if (renderer.gameObject.activeInHierarchy)
                    foreach (MonoBehaviour script in renderer.GetComponents<MonoBehaviour>())
                        EngineLoop.Call(script, seen ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }

        private static bool InView(Camera camera, Bounds bounds)
        {
            float halfHeight = camera.orthographicSize, halfWidth = halfHeight * camera.aspect;
            Vector3 c = camera.transform.position;
            return bounds.max.x >= c.x - halfWidth && bounds.min.x <= c.x + halfWidth && bounds.max.y >= c.y - halfHeight && bounds.min.y <= c.y + halfHeight;
        }
    }
}
