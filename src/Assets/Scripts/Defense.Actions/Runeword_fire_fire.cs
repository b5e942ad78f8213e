/*
 * Begine ignores its parameter and calls SpawnEmptyFromController once with index 0.
 */
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Runeword_fire_fire : Action, IActionScript
	{
		public void Begine(string param)
		{
			SpawnEmptyFromController(0);
		}
	}
}
