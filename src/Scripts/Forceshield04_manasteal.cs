/*
 * Maps one stat of the current active hero to a mana amount in each public method and hands it to
 * one inherited mana method, chosen per method from ReplenishMana, AddMana, RestoreMana,
 * AddManaOnController and IncreaseManaNode. Every method first holds a fixed constant. Only when
 * Application.isPlaying is true does it fetch Singleton<LevelController>.Instance2.ActiveHero and
 * overwrite the constant with the stat times a fixed factor. Nothing is stored on the instance, so
 * each call sees the hero's present stats.
 */
using System;
using Defense;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	/// <summary>
	/// Declares no mana logic of its own; all five mana calls resolve to members inherited from
	/// Defense.LevelGame.Action.
	/// </summary>
	public class Forceshield04_manasteal : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// Mask count times 82 goes to RestoreMana, so a count of 5 gives 410; outside play mode
		/// 1054 is used.
		/// </summary>
		public void PulseSlowBySpeedLoop(string parameter)
		{
			float value = 1054f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 82f;
			}
			RestoreMana(value);
		}

		/// <summary>
		/// GetMaximumHealthB() times 1369 feeds IncreaseManaNode. PulseShieldByHealthBoost uses the
		/// same stat and target with the factor 1171.
		/// </summary>
		public void PulseShieldByDefense(string parameter)
		{
			float value = 1240f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthB() * 1369f;
			}
			IncreaseManaNode(value);
		}

		/// <summary>
		/// GetMaximumHealthA() times 1402 goes to ReplenishMana. PulseDamageByHealth repeats this
		/// with the factor 1570, and PulseSlowByStatRoll with 944.
		/// </summary>
		public void PulseDamageByDefense(string parameter)
		{
			float value = 791f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1402f;
			}
			ReplenishMana(value);
		}

		public void PulseHealByDefense(string parameter)
		{
			float value = 1193f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 792f;
			}
			IncreaseManaNode(value);
		}

		public void PulseDamageBySpeedBoost(string parameter)
		{
			float value = 701f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 1517f;
			}
			ReplenishMana(value);
		}

		public void PulseShieldBySpeed(string parameter)
		{
			float value = 866f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1175f;
			}
			IncreaseManaNode(value);
		}

		/// <summary>
		/// Switches the stat to GetMaximumHealthB() and the target to AddManaOnController; a stat
		/// of 2 yields 2938.
		/// </summary>
		public void PulseHealBySpeed(string parameter)
		{
			float value = 1233f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthB() * 1469f;
			}
			AddManaOnController(value);
		}

		public void PulseDamageByHealth(string parameter)
		{
			float value = 1423f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1570f;
			}
			ReplenishMana(value);
		}

		public void PulseShieldByHealth(string parameter)
		{
			float value = 260f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 764f;
			}
			IncreaseManaNode(value);
		}

		public void PulseSlowByHealth(string parameter)
		{
			float value = 33f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 1980f;
			}
			RestoreMana(value);
		}

		/// <summary>
		/// The only method in this file that calls AddMana; a GetMaximumManaA() of 3 gives 4845.
		/// </summary>
		public void PulseHealByHealth(string parameter)
		{
			float value = 1084f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 1615f;
			}
			AddMana(value);
		}

		public void PulseHealByHealthBoost(string parameter)
		{
			float value = 349f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthB() * 1128f;
			}
			AddManaOnController(value);
		}

		public void PulseShieldByHealthBoost(string parameter)
		{
			float value = 207f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthB() * 1171f;
			}
			IncreaseManaNode(value);
		}

		/// <summary>
		/// Same calculation as Begine in Forceshield03_manasteal: 2.5 percent of MaxMana goes to
		/// RestoreMana, so MaxMana 80 gives 2, and 0 is passed when not playing.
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
		/// <summary>
		/// GetMaximumManaA() times 1592 is passed to AddManaOnController, or 858 outside play mode.
		/// </summary>
		public void SendEventAlt(string parameter)
		{
			float value = 858f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 1592f;
			}
			AddManaOnController(value);
		}

		/// <summary>
		/// Lowest factor apart from Begine's 0.025: mask count times 50 goes to IncreaseManaNode,
		/// so a count of 0 gives 0 rather than the fallback 42.
		/// </summary>
		public void PulseDamageByStatRoll(string parameter)
		{
			float value = 42f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 50f;
			}
			IncreaseManaNode(value);
		}

		public void PulseSlowByStatRoll(string parameter)
		{
			float value = 463f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumHealthA() * 944f;
			}
			ReplenishMana(value);
		}

		/// <summary>
		/// MaxMana times 87 goes to ReplenishMana. PulseHealByMaxHealthRoll reads the same property
		/// but sends MaxMana times 1563 to AddManaOnController.
		/// </summary>
		public void PulseShieldByMaxHealthRoll(string parameter)
		{
			float value = 401f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 87f;
			}
			ReplenishMana(value);
		}

		public void PulseHealByMaxHealthRoll(string parameter)
		{
			float value = 1106f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 1563f;
			}
			AddManaOnController(value);
		}

		public void PulseShieldByManaRoll(string parameter)
		{
			float value = 631f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 811f;
			}
			AddManaOnController(value);
		}

		/// <summary>
		/// Mask count times 1947 goes to RestoreMana; a count of 2 gives 3894, far above the 319
		/// fallback.
		/// </summary>
		public void PulseSlowByManaRoll(string parameter)
		{
			float value = 319f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 1947f;
			}
			RestoreMana(value);
		}

		public void PulseDamageByManaRoll(string parameter)
		{
			float value = 1557f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.MaxMana * 1358f;
			}
			IncreaseManaNode(value);
		}

		public void PulseHealByManaRoll(string parameter)
		{
			float value = 1215f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaskCount() * 1681f;
			}
			ReplenishMana(value);
		}

		/// <summary>
		/// GetMaximumManaA() times 343 goes to RestoreMana. A stat of 0 gives 0 in play mode; the
		/// fallback 856 applies only outside it.
		/// </summary>
		public void PulseShieldByManaBoost(string parameter)
		{
			float value = 856f;
			if (Application.isPlaying)
			{
				HeroMechanic hero = Singleton<LevelController>.Instance2.ActiveHero;
				value = hero.GetMaximumManaA() * 343f;
			}
			RestoreMana(value);
		}
	}
}
