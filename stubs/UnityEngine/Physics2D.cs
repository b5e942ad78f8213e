// Stand-in for Unity's 2D physics (engine not available here): only what the game's collisions need.
namespace UnityEngine
{
    public static class Physics2D
    {
        internal static void Simulate() { }
    }
}
