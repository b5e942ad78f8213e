// Stand-in for Unity's UnityEngine.SystemInfo (engine not available here): the device facts the game reads.
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static int systemMemorySize { get { return 4096; } }
    }
}
