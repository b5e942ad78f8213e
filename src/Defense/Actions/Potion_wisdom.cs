/*
 * Turns a level number from the running level into an experience figure and, when that figure is
 * large enough, feeds it back into the level. Every public method except the constructor first
 * checks Application.isPlaying. It then reads one of GetLevelValue1 to GetLevelValue8 from
 * LevelController.CurrentState and converts it with either GetExperienceAtLevel or
 * GetExperienceToNextLevel on the AssetDataBaseManager singleton. If the result is above 0 or
 * above 1, depending on the method, it passes it to CastPotion or EnableModifier with null as the
 * second argument. The only shared state is these two singletons, reached through Instance2, and
 * CurrentState must already be set when a method runs in play mode.
 */
using System;
using UnityEngine;

using Telravo;
namespace Defense.Actions
{
	/// <summary>
	/// Has no fields; every call fetches both singletons through Instance2 again, so it always acts
	/// on the level state current at that moment.
	/// </summary>
	public class Potion_wisdom : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// Looks up GetLevelValue1 with GetExperienceAtLevel and casts a potion only when the
		/// result is 2 or more; a result of 1 does nothing.
		/// </summary>
		public void ReviveWaveAboveOne(string value)
		{
			// Outside play mode, for example when the editor invokes the method, the whole body is
			// skipped and no singleton is touched.
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue1());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue2 and enables a modifier only for results
		/// above 1.
		/// </summary>
		public void RemoveSkillAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue2());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue3 with GetExperienceAtLevel and casts a potion for any positive
		/// result, so a result of 1 still casts.
		/// </summary>
		public void RemoveSkillAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue3());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue4 and enables a modifier for any positive
		/// result.
		/// </summary>
		public void ReviveWaveAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue4());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue5 with GetExperienceAtLevel and enables a modifier when the result
		/// is positive.
		/// </summary>
		public void SpawnUnitAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue5());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Same lookup as SpawnUnitAboveZero with a higher bar: a result of 1 enables a modifier
		/// there but not here.
		/// </summary>
		public void SpawnUnitAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue5());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue6 with GetExperienceAtLevel and enables a modifier for any
		/// positive result.
		/// </summary>
		public void HealAllyAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue6());
				if (num > 0)
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue3 with GetExperienceAtLevel, like RemoveSkillAboveZero, but
		/// enables a modifier instead of casting and only above 1.
		/// </summary>
		public void SpawnTowerAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue3());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue7 and enables a modifier only above 1.
		/// </summary>
		public void BoostDamageAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue7());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Runs the same lookup, threshold and call as SpawnUnitAboveZero, so the two behave
		/// identically.
		/// </summary>
		public void Begine(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue5());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue2 and enables a modifier for any positive
		/// result.
		/// </summary>
		public void BoostRangeAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue2());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue6 with GetExperienceAtLevel and enables a modifier only above 1.
		/// </summary>
		public void HealAllyAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue6());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue6 and enables a modifier only above 1.
		/// </summary>
		public void SlowEnemyAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue6());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue4 with GetExperienceAtLevel and casts a potion only above 1.
		/// </summary>
		public void TowerSkillAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue4());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue5 and casts a potion for any positive
		/// result.
		/// </summary>
		public void BuffSpeedAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue5());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue8 and enables a modifier only above 1.
		/// </summary>
		public void BuffSpeedAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue8());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue8 with GetExperienceAtLevel and enables a modifier only above 1.
		/// </summary>
		public void ShieldAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue8());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue7 and casts a potion for any positive
		/// result.
		/// </summary>
		public void ShieldAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue7());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue6 with GetExperienceAtLevel and casts a potion only above 1.
		/// </summary>
		public void CurseEnemyAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue6());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue4 and casts a potion only when the result
		/// exceeds 1, so a result of 1 is ignored.
		/// </summary>
		public void CurseEnemyAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue4());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue6 and enables a modifier only when the
		/// result exceeds 1.
		/// </summary>
		public void DrainManaAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue6());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue1 and casts a potion for any positive
		/// result, including 1.
		/// </summary>
		public void DrainManaAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue1());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue4 with GetExperienceAtLevel and enables a modifier only above 1,
		/// exactly as ExtraLifeAboveOne does.
		/// </summary>
		public void GrantGoldAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue4());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue1 and enables a modifier for any positive
		/// result.
		/// </summary>
		public void GrantGoldAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue1());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Has the same body as GrantGoldAboveOne, so the two are interchangeable.
		/// </summary>
		public void ExtraLifeAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue4());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue7 and enables a modifier for any positive
		/// result.
		/// </summary>
		public void ExtraLifeAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue7());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.EnableModifier(num, null);
				}
			}
		}

		/// <summary>
		/// Does no setup of its own; only the base Action constructor runs.
		/// </summary>
		public Potion_wisdom()
		{
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue5 and casts a potion for any positive
		/// result, matching BuffSpeedAboveZero.
		/// </summary>
		public void ClearWavesAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue5());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Uses GetExperienceToNextLevel on GetLevelValue8 and casts a potion only above 1.
		/// </summary>
		public void ClearWavesAboveOne(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceToNextLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue8());
				if (num > 1) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}

		/// <summary>
		/// Converts GetLevelValue5 with GetExperienceAtLevel and casts a potion for any positive
		/// result; for example, a result of 1 is cast here but skipped by SpawnUnitAboveOne.
		/// </summary>
		public void RepeatPotionAboveZero(string value)
		{
			if (Application.isPlaying) 
			{
				int num = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetExperienceAtLevel(Telravo.Singleton<LevelGame.LevelController>.Instance2.CurrentState.GetLevelValue5());
				if (num > 0) 
				{
					Telravo.Singleton<LevelGame.LevelController>.Instance2.CastPotion(num, null);
				}
			}
		}
	}
}
