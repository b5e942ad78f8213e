/*
 * Begine heals 2% of the active hero's maximum health in play mode and passes zero to Heal
 * otherwise.
 */
namespace Defense.Actions
{
	using Telravo;
	using UnityEngine;

	public class Weapon_2hax03_empty : Defense.LevelGame.Action, IActionScript 
	{
		public void Begine(string id) 
		{
			float amount = 0f;
			if(Application.isPlaying)
			{
				// For example, 500 max health heals 10.
				amount = Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero.MaxHealth * 0.02f;
			}
			Heal(amount);
		}
		
	}
}
