/*
 * Heals 5% of the active hero's maximum health (10 for a 200-health hero); outside play mode it
 * heals 0.
 */
namespace Defense.Actions
{
	public class Runeword_ice_life : Defense.LevelGame.Action, IActionScript
	{
		public Runeword_ice_life()
		{
		}
		
		public void Begine(string args)
		{
			float num = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				Defense.LevelGame.HeroMechanic hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				num = hero.MaxHealth * 0.05f;
			}
			Heal(num);
		}
	}
}
