/*
 * Declares an empty interface that a type can implement without adding any members.
 */
namespace Defense.LevelGame
{
    public interface IActionReceiver
    {
    }
}
