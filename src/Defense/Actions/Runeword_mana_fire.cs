/*
 * Each method that takes a string ignores it and makes two inherited calls in a fixed order. First
 * it spawns a shell at a hard-coded point, passing two 0/1 integers, a collision type, a flag and
 * a lane. Then it spawns an effect through one of several effect helpers, passing two more 0/1
 * integers, a flag and a lane. The shared local position is reset to new Vector2(), which is
 * (0,0), before the effect call, so no effect is given the shell's point. The class has no fields,
 * so the methods share no state and can run in any order.
 */
using Defense;
using Defense.LevelGame;
using System;
using UnityEngine;
namespace Defense.Actions
{
	public class Runeword_mana_fire : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// The shell here gets (46,59); first and second are only named copies of the effect call's
		/// two integers.
		/// </summary>
		public void SpawnFireWaveOne(string argument)
		{
			Vector2 position = new Vector2(46f, 59f);
			SpawnShellAtPoint(0, 1, position, CollisionType.UnitCollision, true, SpawnLane.Right);
			int first = 1;
			int second = 0;
			// Without this reset the effect would receive (46,59) instead of (0,0).
			position = new Vector2();
			SpawnEffectAt(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// Same shape as wave one, but through SpawnShell and with the flag false for both calls.
		/// </summary>
		public void SpawnFireWaveTwo(string argument)
		{
			Vector2 position = new Vector2(79f, 875f);
			SpawnShell(0, 1, position, CollisionType.UnitCollision, false, SpawnLane.Right);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectAt(first, second, position, false, SpawnLane.Left);
		}
		/// <summary>
		/// The effect goes through SpawnEffectFromOthers, with both of its integers set to 1.
		/// </summary>
		public void SpawnFireWaveThree(string argument)
		{
			Vector2 position = new Vector2(93f, 1079f);
			SpawnShellAtPoint(1, 1, position, CollisionType.UnitCollision, false, SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new Vector2();
			SpawnEffectFromOthers(first, second, position, true, SpawnLane.Left);
		}
		public void SpawnFireWaveFour(string argument)
		{
			Vector2 position = new Vector2(1877f, 465f);
			SpawnShell(1, 1, position, CollisionType.UnitCollision, false, SpawnLane.Left);
			int first = 1;
			int second = 0;
			position = new Vector2();
			SpawnEffectFromController(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// The first wave to give its shell HeroCollision rather than UnitCollision.
		/// </summary>
		public void SpawnFireWaveFive(string argument)
		{
			Vector2 position = new Vector2(1790f, 827f);
			SpawnShellAtPoint(0, 1, position, CollisionType.HeroCollision, true, SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectOnController(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// Empty constructor; no state is prepared for the spawn methods.
		/// </summary>
		public Runeword_mana_fire()
		{
		}
		/// <summary>
		/// SpawnEffectNode appears here for the first time, with effect integers 1 and 0.
		/// </summary>
		public void SpawnFireWaveSix(string argument)
		{
			Vector2 position = new Vector2(1608f, 611f);
			SpawnShell(0, 1, position, CollisionType.UnitCollision, true, SpawnLane.Left);
			int first = 1;
			int second = 0;
			position = new Vector2();
			SpawnEffectNode(first, second, position, true, SpawnLane.Left);
		}
		public void SpawnFireWaveSeven(string argument)
		{
			Vector2 position = new Vector2(1510f, 1568f);
			SpawnShell(0, 1, position, CollisionType.HeroCollision, true, SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectFromController(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// The flags differ between the two calls: true for the shell, false for the effect.
		/// </summary>
		public void SpawnFireWaveEight(string argument)
		{
			Vector2 position = new Vector2(1714f, 1653f);
			SpawnShell(1, 1, position, CollisionType.HeroCollision, true, SpawnLane.Right);
			int first = 1;
			int second = 0;
			position = new Vector2();
			SpawnEffectAt(first, second, position, false, SpawnLane.Right);
		}
		/// <summary>
		/// Despite its name, SendEventAlt follows the same shell-then-effect pattern, using
		/// SpawnShellAt with (1238,45).
		/// </summary>
		public void SendEventAlt(string argument)
		{
			Vector2 position = new Vector2(1238f, 45f);
			SpawnShellAt(1, 1, position, CollisionType.UnitCollision, false, SpawnLane.Right);
			int first = 1;
			int second = 1;
			position = new Vector2();
			SpawnEffectFromController(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// The first method whose shell gets 0 as its second integer.
		/// </summary>
		public void SpawnFireWaveTen(string argument)
		{
			Vector2 position = new Vector2(1320f, 803f);
			SpawnShellAtPoint(1, 0, position, CollisionType.HeroCollision, true, SpawnLane.Right);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectAt(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// Uses the plain SpawnEffect helper with both integers 0 and the flag false.
		/// </summary>
		public void SpawnFireWaveEleven(string argument)
		{
			Vector2 position = new Vector2(653f, 1155f);
			SpawnShell(1, 0, position, CollisionType.UnitCollision, true, SpawnLane.Left);
			int first = 0;
			int second = 0;
			position = new Vector2();
			SpawnEffect(first, second, position, false, SpawnLane.Right);
		}
		/// <summary>
		/// The shell is on the right lane and the effect on the left, so the two calls need not
		/// share a lane.
		/// </summary>
		public void SpawnFireWaveTwelve(string argument)
		{
			Vector2 position = new Vector2(991f, 1288f);
			SpawnShellAtPoint(0, 1, position, CollisionType.HeroCollision, true, SpawnLane.Right);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectFromOthers(first, second, position, false, SpawnLane.Left);
		}
		public void SpawnFireWaveThirteen(string argument)
		{
			Vector2 position = new Vector2(192f, 522f);
			SpawnShellAtPoint(1, 1, position, CollisionType.HeroCollision, false, SpawnLane.Left);
			int first = 1;
			int second = 0;
			position = new Vector2();
			SpawnEffectOnController(first, second, position, true, SpawnLane.Right);
		}
		public void SpawnFireWaveFourteen(string argument)
		{
			Vector2 position = new Vector2(882f, 1118f);
			SpawnShell(1, 1, position, CollisionType.HeroCollision, false, SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectAt(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// SpawnShellAt with HeroCollision, then an effect node with the flag false.
		/// </summary>
		public void SpawnFireWaveFifteen(string argument)
		{
			Vector2 position = new Vector2(137f, 1357f);
			SpawnShellAt(1, 1, position, CollisionType.HeroCollision, true, SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectNode(first, second, position, false, SpawnLane.Left);
		}
		/// <summary>
		/// The only method passing 0 for all four integers along with a non-origin point,
		/// (1992,1574).
		/// </summary>
		public void SpawnFireWaveSixteen(string argument)
		{
			Vector2 position = new Vector2(1992f, 1574f);
			SpawnShell(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Left);
			int first = 0;
			int second = 0;
			position = new Vector2();
			SpawnEffectOnController(first, second, position, true, SpawnLane.Right);
		}
		public void SpawnFireWaveSeventeen(string argument)
		{
			Vector2 position = new Vector2(1982f, 111f);
			SpawnShellAt(1, 1, position, CollisionType.HeroCollision, false, SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectFromController(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// The shell point's y is 20, close to the bottom of the range these methods use.
		/// </summary>
		public void SpawnFireWaveEighteen(string argument)
		{
			Vector2 position = new Vector2(1532f, 20f);
			SpawnShellAtPoint(1, 1, position, CollisionType.UnitCollision, true, SpawnLane.Right);
			int first = 1;
			int second = 0;
			position = new Vector2();
			SpawnEffectFromOthers(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// The shell gets integers 0 and 0, while the effect gets 1 and 1.
		/// </summary>
		public void SpawnFireWaveNineteen(string argument)
		{
			Vector2 position = new Vector2(850f, 1517f);
			SpawnShellAtPoint(0, 0, position, CollisionType.UnitCollision, true, SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new Vector2();
			SpawnEffect(first, second, position, false, SpawnLane.Left);
		}
		public void SpawnFireWaveTwenty(string argument)
		{
			Vector2 position = new Vector2(294f, 215f);
			SpawnShell(1, 1, position, CollisionType.UnitCollision, false, SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new Vector2();
			SpawnEffect(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// Shell and effect both get the flag true, with the shell on the left lane and the effect
		/// on the right.
		/// </summary>
		public void SpawnFireWaveTwentyOne(string argument)
		{
			Vector2 position = new Vector2(1589f, 201f);
			SpawnShellAtPoint(1, 0, position, CollisionType.HeroCollision, true, SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new Vector2();
			SpawnEffect(first, second, position, true, SpawnLane.Right);
		}
		/// <summary>
		/// The shell's flag is false and the effect node's flag is true.
		/// </summary>
		public void SpawnFireWaveTwentyTwo(string argument)
		{
			Vector2 position = new Vector2(1530f, 1323f);
			SpawnShellAtPoint(0, 0, position, CollisionType.HeroCollision, false, SpawnLane.Left);
			int first = 1;
			int second = 1;
			position = new Vector2();
			SpawnEffectNode(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// Begine spawns its shell at (0,1) with all four integers 0, and its effect comes from
		/// others at (0,0).
		/// </summary>
		public void Begine(string argument)
		{
			Vector2 position = new Vector2(0f, 1f);
			SpawnShellAt(0, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new Vector2();
			SpawnEffectFromOthers(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// SpawnShellAt at (311,1247) with integers 0 and 1 feeding the on-controller effect.
		/// </summary>
		public void SpawnFireWaveTwentyThree(string argument)
		{
			Vector2 position = new Vector2(311f, 1247f);
			SpawnShellAt(0, 0, position, CollisionType.UnitCollision, true, SpawnLane.Right);
			int first = 1;
			int second = 0;
			position = new Vector2();
			SpawnEffectOnController(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// Both calls use the left lane, with shell integers 0 and 1 and effect integers 0 and 1.
		/// </summary>
		public void SpawnFireWaveTwentyFour(string argument)
		{
			Vector2 position = new Vector2(1770f, 762f);
			SpawnShell(0, 1, position, CollisionType.HeroCollision, true, SpawnLane.Left);
			int first = 0;
			int second = 1;
			position = new Vector2();
			SpawnEffectFromController(first, second, position, true, SpawnLane.Left);
		}
		/// <summary>
		/// Ends the sequence with both flags false, shell integers 1 and 0, and effect integers 0
		/// and 0.
		/// </summary>
		public void SpawnFireWaveTwentyFive(string argument)
		{
			Vector2 position = new Vector2(229f, 590f);
			SpawnShell(1, 0, position, CollisionType.UnitCollision, false, SpawnLane.Right);
			int first = 0;
			int second = 0;
			position = new Vector2();
			SpawnEffectAt(first, second, position, false, SpawnLane.Left);
		}
	}
}
