/*
 * A level action script whose methods each take a string argument that they ignore and make a
 * single call to an inherited spawn helper. The integer passed is the only thing that sets the
 * methods apart beyond which helper they use. Every Activate method passes 1, while Begine and
 * every Reset and Deactivate method passes 0. The class holds no fields, so its methods share no
 * state and it enforces no call order.
 */
using Defense;
using Defense.LevelGame;
using System;
namespace Defense.Actions
{
	/// <summary>
	/// Implements IActionScript; all behaviour comes from the inherited Action helpers, and this
	/// class adds only the routing.
	/// </summary>
	public class Runeword_mana_diamond_mask : Defense.LevelGame.Action, IActionScript
	{
		public void ActivateFirstSlot(string argument)
		{
			SpawnEmptyEffect(1);
		}
		/// <summary>
		/// Empty constructor; no setup happens here, so the methods can be called in any order.
		/// </summary>
		public Runeword_mana_diamond_mask()
		{
		}
		/// <summary>
		/// Begine makes the same call as ResetSlotTwo, Five, Eight and Nine: the controller helper
		/// with 0.
		/// </summary>
		public void Begine(string argument)
		{
			SpawnEmptyFromController(0);
		}
		public void ResetSlotTwo(string argument)
		{
			SpawnEmptyFromController(0);
		}
		public void ActivateSecondSlot(string argument)
		{
			SpawnEmptyFromItem(1);
		}
		public void ResetSlotOne(string argument)
		{
			SpawnEmpty(0);
		}
		public void ResetSlotThree(string argument)
		{
			SpawnEmptyFromSkill(0);
		}
		/// <summary>
		/// Mirrors ActivateFirstSlot on the same helper, differing only in passing 0 instead of 1.
		/// </summary>
		public void DeactivateFirstSlot(string argument)
		{
			SpawnEmptyEffect(0);
		}
		public void ResetSlotFour(string argument)
		{
			SpawnEmptyFromSkill(0);
		}
		public void ResetSlotFive(string argument)
		{
			SpawnEmptyFromController(0);
		}
		public void ResetSlotSix(string argument)
		{
			SpawnEmptyFromSkill(0);
		}
		public void ResetSlotSeven(string argument)
		{
			SpawnEmpty(0);
		}
		public void ActivateThirdSlot(string argument)
		{
			SpawnEmpty(1);
		}
		public void ResetSlotEight(string argument)
		{
			SpawnEmptyFromController(0);
		}
		public void ResetSlotNine(string argument)
		{
			SpawnEmptyFromController(0);
		}
		public void ResetSlotTen(string argument)
		{
			SpawnEmpty(0);
		}
		public void ResetSlotEleven(string argument)
		{
			SpawnEmptyFromSkill(0);
		}
		public void ActivateFourthSlot(string argument)
		{
			SpawnEmptyFromSkill(1);
		}
		public void ActivateFifthSlot(string argument)
		{
			SpawnEmptyFromController(1);
		}
		public void ResetSlotTwelve(string argument)
		{
			SpawnEmpty(0);
		}
		public void ActivateSixthSlot(string argument)
		{
			SpawnEmptyFromSkill(1);
		}
		public void ActivateSeventhSlot(string argument)
		{
			SpawnEmptyEffect(1);
		}
		public void ActivateEighthSlot(string argument)
		{
			SpawnEmptyEffect(1);
		}
		public void ActivateNinthSlot(string argument)
		{
			SpawnEmptyFromItem(1);
		}
		public void ActivateTenthSlot(string argument)
		{
			SpawnEmptyEffect(1);
		}
		public void ActivateEleventhSlot(string argument)
		{
			SpawnEmptyFromSkill(1);
		}
		/// <summary>
		/// Uses the effect helper with 0, although ActivateSecondSlot uses the item helper.
		/// </summary>
		public void DeactivateSecondSlot(string argument)
		{
			SpawnEmptyEffect(0);
		}
		public void ResetSlotThirteen(string argument)
		{
			SpawnEmptyFromSkill(0);
		}
	}
}
