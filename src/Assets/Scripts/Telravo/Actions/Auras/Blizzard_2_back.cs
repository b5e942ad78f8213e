/*
 * Schedules a 0.6-second delayed call to Heal and RestoreMana, sized from the active hero's
 * maximum health.
 */
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Blizzard_2_back : Action, IScriptedAction
	{
		public void Begine(string argument)
		{
			HeroMechanic heroMechanic = Singleton<LevelController>.Instance2.ActiveHero;
			// Computed when Begine runs, not when the callback fires; for example, a maximum
			// health of 250 gives 25.
			float amount = heroMechanic.MaxHealth * 0.1f;
			int offset = 10;
			DelayedCallback(0.6f, () =>
			{
				Debug.Log("++++ Monster Hit Back ++++");
				Heal(amount);
				RestoreMana(offset);
			});
		}
	}
}
