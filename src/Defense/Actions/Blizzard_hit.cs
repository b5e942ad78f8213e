/*
 * Runs a scripted action whose only step spawns an empty object from controller index 0.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
    public class Blizzard_hit : Defense.LevelGame.Action, IScriptedAction
    {
        public void Begine(string parameter)
        {
            SpawnEmptyFromController(0);
        }
    }
}
