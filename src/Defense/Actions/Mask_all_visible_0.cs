/*
 * Calls inherited AddMaskToUnits with 0 when Begine runs; link goes unused.
 */
using Defense.LevelGame;

namespace Defense.Actions;

public class Mask_all_visible_0 : Action, IActionScript
{
	public void Begine(string link)
	{
		AddMaskToUnits(0);
	}
}
