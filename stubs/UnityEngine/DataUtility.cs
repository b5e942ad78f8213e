// Stand-in for Unity's UnityEngine.Sprites namespace (engine not available here): the game names the
// namespace in a using line and calls none of its members.
namespace UnityEngine.Sprites
{
    public static class DataUtility
    {
    }
}
