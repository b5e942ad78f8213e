/*
 * Heals by three percent of the active hero's health when Begine runs, and calls Heal with zero
 * outside play mode.
 */
namespace Defense.Actions
{
	public class Weapon_2hsw07_vampire : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string argument)
		{
			float num = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				Defense.LevelGame.HeroMechanic activeHero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// For example, a hero health of 200 gives a heal amount of 6.
				num = activeHero.Health * 0.03f;
			}
			Heal(num);
		}

		public Weapon_2hsw07_vampire()
		{
		}
	}
}
