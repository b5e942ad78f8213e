/*
 * Small in-game helpers: a coroutine wait timed on real time instead of scaled game time, a
 * weighted random choice from a list, and measures of how much world space the camera's screen
 * width or one pixel covers.
 */
namespace Telravo
{
    public class RealtimeWait : UnityEngine.CustomYieldInstruction
    {
        /// <summary>
        /// This is a fixed deadline on realtimeSinceStartup, so a timeScale of zero does not
        /// stretch the wait.
        /// </summary>
        private float waitUntil;
        public override bool keepWaiting { get { return UnityEngine.Time.realtimeSinceStartup < waitUntil;}}
        public RealtimeWait(float seconds) { waitUntil = (UnityEngine.Time.realtimeSinceStartup + seconds); }
    }

    public static class WeightedPicker
    {
        /// <summary>
        /// Each item owns a run of Weight slots, and the roll picks one slot. With weights 2 and 3
        /// the total is 5, and a roll of 3 passes slots 0–1 and lands in the second item. An empty
        /// list gives default(T).
        /// </summary>
        public static T PickWeighted<T>(System.Collections.Generic.List<T> items, System.Random random = (System.Random)null) where T : IWeighted
        {
            if (items.Count == 0)
                return default(T);
            int total = System.Linq.Enumerable.Sum<T>((System.Collections.Generic.IEnumerable<T>)items, (System.Func<T, int>)(entry => entry.Weight));
            if (random == null)
                random = new System.Random(UnityEngine.Random.Range(int.MinValue, int.MaxValue));
            int roll = random.Next(0, total);
            int offset = 0;
            foreach (var item in items)
            {
                for (int i = offset; i < item.Weight + offset; i++)
                {
                    if (i >= roll)
                        return item;
                }
                offset += item.Weight;
            }
            // This is reached only when no slot matched, as when every weight is zero.
            return System.Linq.Enumerable.First<T>((System.Collections.Generic.IEnumerable<T>)items);
        }
    }

    public static class CameraUtils
    {
        public static float GetWorldScreenWidth(UnityEngine.Camera camera)
        {
            UnityEngine.Vector3 left = camera.ScreenToWorldPoint(UnityEngine.Vector3.zero);
            // This is the world-space x distance between the bottom-left and bottom-right screen
            // corners.
            return ((camera.ScreenToWorldPoint(new UnityEngine.Vector3((float)camera.pixelWidth, 0.0f, 0.0f)).x - left.x));
        }

        public static float GetWorldUnitLength(UnityEngine.Camera camera = null)
        {
            UnityEngine.Camera cam = camera ?? UnityEngine.Camera.main;
            UnityEngine.Vector3 origin = cam.ScreenToWorldPoint(UnityEngine.Vector3.zero);
            // Points one pixel apart give world units per pixel. With no camera passed,
            // Camera.main is used.
            UnityEngine.Vector3 right = cam.ScreenToWorldPoint(UnityEngine.Vector3.right);
            return UnityEngine.Vector3.Distance(origin, right);
        }
    }
}
