/*
 * Turns a stat of the level's active hero into a mana amount and passes it to one of five
 * inherited methods: ReplenishMana, AddMana, RestoreMana, AddManaOnController or IncreaseManaNode.
 * Each public method takes the same path. It starts from a fixed constant, and only while
 * Application.isPlaying is true does it replace that constant with a stat of
 * Singleton<LevelController>.Instance2.ActiveHero times a per-method factor. No state is kept
 * between calls, so the methods can run in any order.
 */
using System;
using Defense;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Forceshield03_manasteal : Defense.LevelGame.Action, IActionScript
	{

		/// <summary>
		/// Outside play mode the result is the constant 1684. In play mode it is GetMaskCount()
		/// times 1322, so a count of 3 gives 3966 for ReplenishMana.
		/// </summary>
		public void PulseDamageBySpeed(string parameter)
		{
			float value = 1684f;
			// Application.isPlaying is false in the Unity editor outside play mode, so the
			// LevelController singleton and its hero are read only while the game runs. During
			// play, ActiveHero is fetched fresh on each call and must be set.
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 1322f;
			}
			ReplenishMana(value);
		}

		/// <summary>
		/// The fallback here is 0, so outside play mode ReplenishMana receives zero. In play mode,
		/// a GetMaximumHealthA() of 10 gives 13020.
		/// </summary>
		public void PulseDamageByStat(string parameter)
		{
			float value = 0f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1302f;
			}
			ReplenishMana(value);
		}

		public void PulseDamageRepeat(string parameter)
		{
			float value = 1915f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1744f;
			}
			AddMana(value);
		}

		public void PulseSlowBySpeed(string parameter)
		{
			float value = 1138f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 988f;
			}
			AddMana(value);
		}

		/// <summary>
		/// Reads GetMaximumManaA() and routes the product to RestoreMana. PulseShieldByHeroStat and
		/// PulseShieldHeavyHit use the same stat and method, differing only in their factor and
		/// fallback.
		/// </summary>
		public void PulseShieldByStatBoost(string parameter)
		{
			float value = 1360f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 1706f;
			}
			RestoreMana(value);
		}

		/// <summary>
		/// GetMaximumManaA() times 536 goes to AddManaOnController. PulseHealLight below uses the
		/// same pair with the factor 91, so a stat of 4 yields 2144 here and 364 there.
		/// </summary>
		public void PulseHealByStatBoost(string parameter)
		{
			float value = 953f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 536f;
			}
			AddManaOnController(value);
		}

		public void PulseHealLight(string parameter)
		{
			float value = 402f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 91f;
			}
			AddManaOnController(value);
		}

		public void PulseSlowBySpeedBoost(string parameter)
		{
			float value = 1443f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 816f;
			}
			AddMana(value);
		}

		/// <summary>
		/// Uses the MaxMana property rather than a getter method. A MaxMana of 50 gives 89900,
		/// which is handed to AddManaOnController.
		/// </summary>
		public void PulseShieldByMaxHealth(string parameter)
		{
			float value = 385f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 1798f;
			}
			AddManaOnController(value);
		}

		/// <summary>
		/// Scales MaxMana by 0.025, so a hero with MaxMana 200 gets 5 passed to RestoreMana;
		/// outside play mode 0 is passed instead. This is the only factor in the file below 1.
		/// </summary>
		public void Begine(string parameter)
		{
			float value = 0f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 0.025f;
			}
			RestoreMana(value);
		}
		public void PulseSlowByStat(string parameter)
		{
			float value = 301f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 497f;
			}
			AddMana(value);
		}

		public void PulseHealByMaxHealthBoost(string parameter)
		{
			float value = 1980f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 859f;
			}
			AddManaOnController(value);
		}

		/// <summary>
		/// Shares its stat and target method with PulseSlowByDefenseBoost; only the factors 18 and
		/// 1411 and the fallbacks 70 and 1716 differ.
		/// </summary>
		public void PulseSlowByDefense(string parameter)
		{
			float value = 70f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthB() * 18f;
			}
			IncreaseManaNode(value);
		}

		public void PulseSlowByDefenseBoost(string parameter)
		{
			float value = 1716f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthB() * 1411f;
			}
			IncreaseManaNode(value);
		}

		public void PulseShieldByHeroStat(string parameter)
		{
			float value = 1126f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 382f;
			}
			RestoreMana(value);
		}
		public void PulseShieldByMana(string parameter)
		{
			float value = 501f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 51f;
			}
			IncreaseManaNode(value);
		}

		/// <summary>
		/// Mask count times 1139 goes to IncreaseManaNode, so a count of 0 yields 0 in play mode
		/// rather than the 957 fallback.
		/// </summary>
		public void PulseSlowByHeroSpeed(string parameter)
		{
			float value = 957f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 1139f;
			}
			IncreaseManaNode(value);
		}

		public void BurstShieldOnHit(string parameter)
		{
			float value = 1781f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 1850f;
			}
			AddManaOnController(value);
		}

		public void PulseShieldByHeroStatMinor(string parameter)
		{
			float value = 1767f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1323f;
			}
			RestoreMana(value);
		}

		public void PulseShieldLightHit(string parameter)
		{
			float value = 16f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 561f;
			}
			RestoreMana(value);
		}

		public void PulseShieldHeavyHit(string parameter)
		{
			float value = 1102f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 1999f;
			}
			RestoreMana(value);
		}

		public void PulseHealByHeroStat(string parameter)
		{
			float value = 1624f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 360f;
			}
			AddManaOnController(value);
		}

		public void PulseSlowByMaxHealth(string parameter)
		{
			float value = 1994f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 1121f;
			}
			IncreaseManaNode(value);
		}

		/// <summary>
		/// MaxMana times 1413 goes to AddManaOnController. A MaxMana of 0 gives 0 while playing,
		/// not the fallback 86.
		/// </summary>
		public void PulseHealByMaxHealth(string parameter)
		{
			float value = 86f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 1413f;
			}
			AddManaOnController(value);
		}
	}
}
