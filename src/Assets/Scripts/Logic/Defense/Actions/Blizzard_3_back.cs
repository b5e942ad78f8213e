/*
 * Reads the active hero's maximum health when Begine runs, then 0.6 seconds later logs a message,
 * heals by a tenth of it and restores 10 mana.
 */
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Blizzard_3_back : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string parameter)
		{
			Defense.LevelGame.HeroMechanic hero;
			ActionContext context = new ActionContext();
			context.Owner = this;
			hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
			// Example: MaxHealth 200 gives a heal of 20.
			context.Amount = hero.MaxHealth * 0.1f;
			context.Level = 10;
			DelayedCallback(0.6f, new System.Action(context.LogMonsterHitBack));
		}

		/// <summary>
		/// Keeps the values fixed at Begine time for the delayed callback.
		/// </summary>
		private sealed class ActionContext
		{
			internal float Amount;
			internal int Level;
			internal Blizzard_3_back Owner;

			internal void LogMonsterHitBack()
			{
				UnityEngine.Debug.Log("++++ Monster Hit Back ++++");
				Owner.Heal(Amount);
				Owner.RestoreMana(Level);
			}
		}
	}
}
