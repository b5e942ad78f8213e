/*
 * Runs a set of scripted fire-and-life actions, each a public method on one Action subclass that
 * also implements IScriptedAction. Every string-taking method follows the same sequence: it spawns
 * a shell at a fixed point with a collision type and lane, then spawns an effect at the zero
 * vector, then picks a float and passes it with a fixed second float to one of several damage
 * calls. That float starts as a per-method constant. Only while Application.isPlaying is true is
 * it replaced by the active hero's Health times a per-method factor, read through
 * Telravo.Singleton<LevelController>.Instance2. The class declares no fields and its methods never
 * call one another, so they can run in any order and share only the singleton's ActiveHero.
 */
namespace Defense.Actions
{
	public class Runeword_life_fire : Defense.LevelGame.Action, IScriptedAction
	{
		/// <summary>
		/// Spawns its shell through SpawnShellAtPoint with UnitCollision on the right lane. It then
		/// spawns an effect through SpawnEffectAt with first 1 and second 0, and ends in
		/// ApplyDamageAlt.
		/// </summary>
		public void ApplyUnitFireLifeLongRange(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1623f, 1623f);
			SpawnShellAtPoint(0, 1, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
			// first and second go straight to the effect call as its two leading ints. Their
			// values differ from method to method.
			int first = 1;
			int second = 0;
			// Reassigning position to new Vector2() makes it (0, 0), so the effect is placed at
			// the zero vector and not at the shell's point. Without this line the effect would get
			// (1623, 1623).
			position = new UnityEngine.Vector2();
			SpawnEffectAt(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			// 1755 reaches ApplyDamageAlt only when Application.isPlaying is false, as when this
			// runs in the editor outside play mode. In play mode the branch below overwrites it.
			duration = 1755f;
			if (UnityEngine.Application.isPlaying)
			{
				// The hero is fetched through Instance2 on each call, so the result tracks
				// whichever hero is active at that moment. This needs the LevelController
				// singleton and its ActiveHero to be available while the game is playing.
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// With Health 2 this gives 2 × 1683 = 3366, which is passed with 356.
				duration = heroMechanic.Health * 1683f;
			}
			ApplyDamageAlt(duration, 356f);
		}

		/// <summary>
		/// Its shell uses the right lane while its effect uses the left. The two spawn calls take
		/// their lanes independently, so changing one does not move the other.
		/// </summary>
		public void ApplyUnitFireLifeShortRange(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1195f, 215f);
			SpawnShellAt(1, 1, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectAt(first, second, position, false, Defense.LevelGame.SpawnLane.Left);
			duration = 744f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// With Health 3 the first argument to ApplyDamage becomes 3 × 1830 = 5490. Outside
				// play mode the call gets 744 and 1696.
				duration = heroMechanic.Health * 1830f;
			}
			ApplyDamage(duration, 1696f);
		}

		/// <summary>
		/// Spawns a HeroCollision shell, sends the effect through SpawnEffectFromOthers and ends in
		/// ApplyDamageOnController.
		/// </summary>
		public void ApplyHeroFireLifeMidRange(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(917f, 892f);
			SpawnShell(0, 1, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectFromOthers(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 1762f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// The fallback is 1762. In play mode Health 4 gives 4 × 535 = 2140, passed with
				// 789.
				duration = heroMechanic.Health * 535f;
			}
			ApplyDamageOnController(duration, 789f);
		}

		/// <summary>
		/// The shell is spawned with UnitCollision at (51, 939), and the effect goes through
		/// SpawnEffectNode on the right lane.
		/// </summary>
		public void ApplyHeroFireLifeWideRange(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(51f, 939f);
			SpawnShellAtPoint(1, 1, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectNode(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1269f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 5 gives 1990, which replaces the 1269 fallback before ApplyDamage.
				duration = heroMechanic.Health * 398f;
			}
			ApplyDamage(duration, 389f);
		}

		/// <summary>
		/// This is the only method here whose fallback is 0 and whose factor is below 1. Outside
		/// play mode ApplyDamage gets (0, 0). In play mode it gets half the hero's Health, so
		/// Health 80 gives (40, 0).
		/// </summary>
		public void Begine(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(5f, 2f);
			// The shell sits at (5, 2) on the left lane with UnitCollision, and the effect below
			// also goes left via SpawnEffectFromOthers.
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectFromOthers(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 0f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				duration = heroMechanic.Health * 0.5f;
			}
			ApplyDamage(duration, 0f);
		}

		/// <summary>
		/// Routes its value to ApplyDamageToPlayer, with both spawns on the right lane.
		/// </summary>
		public void ApplyHeroFireLifeDelayed(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(948f, 1536f);
			SpawnShell(1, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffect(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1723f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Outside play mode the call receives (1723, 234). In play mode Health 2 gives
				// (2104, 234).
				duration = heroMechanic.Health * 1052f;
			}
			ApplyDamageToPlayer(duration, 234f);
		}

		/// <summary>
		/// The shell goes on the left lane and the effect goes right via SpawnEffectOnController.
		/// </summary>
		public void ApplyUnitFireLifeDelayed(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(901f, 878f);
			SpawnShellAtPoint(0, 1, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1796f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 3 gives 2424 for ApplyDamageToPlayer, and otherwise the value stays 1796.
				duration = heroMechanic.Health * 808f;
			}
			ApplyDamageToPlayer(duration, 114f);
		}

		/// <summary>
		/// Spawns a HeroCollision shell and a plain SpawnEffect, then ends in ApplyDamageAlt paired
		/// with 1303.
		/// </summary>
		public void ApplyHeroFireLifeSurge(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(988f, 830f);
			SpawnShellAtPoint(0, 1, position, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffect(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1772f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 10 gives 7340, replacing the 1772 fallback.
				duration = heroMechanic.Health * 734f;
			}
			ApplyDamageAlt(duration, 1303f);
		}

		/// <summary>
		/// Runs its sequence once per call, because nothing here loops or schedules. Any repetition
		/// comes from how often the caller invokes it.
		/// </summary>
		public void RepeatFireLifeStrike(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(34f, 1686f);
			SpawnShellAtPoint(1, 1, position, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
			int first = 1;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffect(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 1019f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 3638 for ApplyDamageToPlayer, paired with 1903.
				duration = heroMechanic.Health * 1819f;
			}
			ApplyDamageToPlayer(duration, 1903f);
		}

		/// <summary>
		/// Spawns a UnitCollision shell through SpawnShell and an effect through
		/// SpawnEffectFromOthers on the left lane, then ends in ApplyDamageOnController.
		/// </summary>
		public void ApplyHeroFireLifeFinisher(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(619f, 1099f);
			SpawnShell(1, 0, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectFromOthers(first, second, position, false, Defense.LevelGame.SpawnLane.Left);
			duration = 1986f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// The fallback is 1986. Health 6 in play mode gives 6 × 451 = 2706.
				duration = heroMechanic.Health * 451f;
			}
			ApplyDamageOnController(duration, 1048f);
		}

		/// <summary>
		/// The shell goes on the left lane and the effect on the right. The value ends in
		/// ApplyDamageToPlayer with 1816.
		/// </summary>
		public void ApplyUnitFireLifePulse(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1791f, 128f);
			SpawnShell(0, 1, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffect(first, second, position, false, Defense.LevelGame.SpawnLane.Right);
			duration = 1342f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 20 gives 3020 here.
				duration = heroMechanic.Health * 151f;
			}
			ApplyDamageToPlayer(duration, 1816f);
		}

		/// <summary>
		/// Both spawns use the left lane. The shell comes from SpawnShellAt and the effect from
		/// SpawnEffectFromController.
		/// </summary>
		public void ApplyHeroFireLifeSweep(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(657f, 1376f);
			SpawnShellAt(1, 0, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectFromController(first, second, position, false, Defense.LevelGame.SpawnLane.Left);
			duration = 422f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 1 already gives 1476, well above the 422 fallback, before ApplyDamageAlt
				// with 648.
				duration = heroMechanic.Health * 1476f;
			}
			ApplyDamageAlt(duration, 648f);
		}

		/// <summary>
		/// Spawns a HeroCollision shell on the left lane and an effect on the controller on the
		/// right, then calls ApplyDamage with 862.
		/// </summary>
		public void ApplyUnitFireLifeSweep(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(286f, 39f);
			SpawnShellAt(0, 1, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 1;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1591f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 2368 instead of 1591.
				duration = heroMechanic.Health * 1184f;
			}
			ApplyDamage(duration, 862f);
		}

		/// <summary>
		/// Both spawn calls get first and second values of 1, and the sequence ends in
		/// ApplyDamageAlt with 1847.
		/// </summary>
		public void ApplyUnitFireLifeChain(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(157f, 591f);
			SpawnShellAt(1, 1, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectNode(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1314f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 3 gives 5790, replacing the 1314 fallback.
				duration = heroMechanic.Health * 1930f;
			}
			ApplyDamageAlt(duration, 1847f);
		}

		/// <summary>
		/// Every int argument passed to both spawn calls is 0, and both calls use the right lane.
		/// </summary>
		public void ApplyUnitFireLifeBurst(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1188f, 1182f);
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, false, Defense.LevelGame.SpawnLane.Right);
			duration = 1270f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 2722 for ApplyDamageToPlayer with 1435, and otherwise the value
				// is 1270.
				duration = heroMechanic.Health * 1361f;
			}
			ApplyDamageToPlayer(duration, 1435f);
		}

		/// <summary>
		/// The effect is spawned from the controller on the left lane, opposite the shell's right
		/// lane.
		/// </summary>
		public void ApplyUnitFireLifeTrail(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(718f, 1906f);
			SpawnShellAt(0, 0, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
			int first = 1;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectFromController(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 136f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// The 136 fallback is replaced in play mode, so Health 4 gives 2076 for
				// ApplyDamageAlt.
				duration = heroMechanic.Health * 519f;
			}
			ApplyDamageAlt(duration, 915f);
		}

		/// <summary>
		/// This is one of two methods that end in ApplyDamageNode, and both of its spawns use the
		/// left lane.
		/// </summary>
		public void ApplyUnitFireLifeSplash(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1525f, 1338f);
			SpawnShellAtPoint(1, 1, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 578f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 2832, which is passed with 1763.
				duration = heroMechanic.Health * 1416f;
			}
			ApplyDamageNode(duration, 1763f);
		}

		/// <summary>
		/// Spawns a UnitCollision shell at (466, 1669) on the left lane and the effect on the
		/// right, then ends in ApplyDamageToPlayer.
		/// </summary>
		public void ApplyUnitFireLifeRing(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(466f, 1669f);
			SpawnShellAtPoint(0, 0, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 426f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 5 gives 2295, and otherwise the value is 426.
				duration = heroMechanic.Health * 459f;
			}
			ApplyDamageToPlayer(duration, 1751f);
		}

		/// <summary>
		/// Spawns a HeroCollision shell on the right lane and an effect through SpawnEffectAt on
		/// the left, then ends in ApplyDamageOnController with 253.
		/// </summary>
		public void ApplyHeroFireLifeRing(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1844f, 475f);
			SpawnShellAtPoint(0, 0, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectAt(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 282f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// This has one of the smallest factors here, so Health 10 gives only 1070.
				duration = heroMechanic.Health * 107f;
			}
			ApplyDamageOnController(duration, 253f);
		}

		/// <summary>
		/// Runs its sequence once per call and loops nothing. Both spawns use the left lane.
		/// </summary>
		public void RepeatHeroFireLifeStrike(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(805f, 1809f);
			SpawnShellAtPoint(1, 0, position, Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffect(first, second, position, true, Defense.LevelGame.SpawnLane.Left);
			duration = 1265f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 3 gives 1782 for ApplyDamageToPlayer, paired with 815.
				duration = heroMechanic.Health * 594f;
			}
			ApplyDamageToPlayer(duration, 815f);
		}

		/// <summary>
		/// Ends in ApplyDamageNode, like the Splash method, with every lane argument on the left.
		/// </summary>
		public void ApplyHeroFireLifeHalo(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1178f, 313f);
			SpawnShellAtPoint(0, 0, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffect(first, second, position, false, Defense.LevelGame.SpawnLane.Left);
			duration = 1978f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 1822, replacing the 1978 fallback.
				duration = heroMechanic.Health * 911f;
			}
			ApplyDamageNode(duration, 595f);
		}

		/// <summary>
		/// Its second damage argument of 24 is among the smallest passed here, while the factor is
		/// large.
		/// </summary>
		public void ApplyUnitFireLifeHalo(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1231f, 370f);
			SpawnShellAtPoint(0, 1, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 649f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 3712 for ApplyDamage, and otherwise the value is 649.
				duration = heroMechanic.Health * 1856f;
			}
			ApplyDamage(duration, 24f);
		}

		/// <summary>
		/// Spawns a HeroCollision shell through SpawnShellAt on the left lane, then an effect on
		/// the controller on the right with first and second both 1.
		/// </summary>
		public void ApplyHeroFireLifeArc(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(667f, 790f);
			SpawnShellAt(0, 1, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1499f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 3842, paired with 1638.
				duration = heroMechanic.Health * 1921f;
			}
			ApplyDamage(duration, 1638f);
		}

		/// <summary>
		/// Both spawns use the right lane, and the effect call gets first and second both 0.
		/// </summary>
		public void ApplyUnitFireLifeArc(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(887f, 1471f);
			SpawnShellAt(0, 1, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, false, Defense.LevelGame.SpawnLane.Right);
			duration = 1016f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 4 gives 1004, close to the 1016 fallback.
				duration = heroMechanic.Health * 251f;
			}
			ApplyDamageToPlayer(duration, 190f);
		}

		/// <summary>
		/// Spawns a HeroCollision shell with its bool set to true and an effect with its bool set
		/// to false, then ends in ApplyDamage with 1476.
		/// </summary>
		public void ApplyUnitFireLifeCore(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(825f, 849f);
			SpawnShellAtPoint(0, 1, position, Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
			int first = 1;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectOnController(first, second, position, false, Defense.LevelGame.SpawnLane.Right);
			duration = 1268f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 2624, and otherwise the value is 1268.
				duration = heroMechanic.Health * 1312f;
			}
			ApplyDamage(duration, 1476f);
		}

		/// <summary>
		/// Spawns a UnitCollision shell and an effect through SpawnEffectFromOthers, both on the
		/// right lane.
		/// </summary>
		public void ApplyHeroFireLifeCore(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(254f, 1316f);
			SpawnShellAtPoint(0, 0, position, Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
			int first = 1;
			int second = 1;
			position = new UnityEngine.Vector2();
			SpawnEffectFromOthers(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 207f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// The fallback is small at 207, but Health 1 already gives 1828 for
				// ApplyDamageToPlayer.
				duration = heroMechanic.Health * 1828f;
			}
			ApplyDamageToPlayer(duration, 1204f);
		}

		/// <summary>
		/// Takes no parameters and does nothing, so an instance holds no state of its own. Each
		/// method builds its values locally or reads them from the singleton at call time.
		/// </summary>
		public Runeword_life_fire()
		{
		}

		/// <summary>
		/// Spawns a HeroCollision shell on the left lane with ints 1 and 1, then an effect on the
		/// right through SpawnEffectAt.
		/// </summary>
		public void ApplyHeroFireLifeBurst(string parameter)
		{
			float duration;
			Defense.LevelGame.HeroMechanic heroMechanic;
			UnityEngine.Vector2 position = new UnityEngine.Vector2(268f, 1737f);
			SpawnShellAtPoint(1, 1, position, Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
			int first = 1;
			int second = 0;
			position = new UnityEngine.Vector2();
			SpawnEffectAt(first, second, position, true, Defense.LevelGame.SpawnLane.Right);
			duration = 1580f;
			if (UnityEngine.Application.isPlaying)
			{
				heroMechanic = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
				// Health 2 gives 1488 for ApplyDamageToPlayer with 1369, and otherwise the value
				// is 1580.
				duration = heroMechanic.Health * 744f;
			}
			ApplyDamageToPlayer(duration, 1369f);
		}
	}
}
