/*
 * Drives a tower character in a level. At start it goes idle, subscribes to half-status and damage
 * events, and may launch two loops: one scans for heroes in attack range, the other rolls for a
 * skill when a hero is in skill range. Both loops switch the controller's condition. The
 * auto-attack enumerator alternates attack and idle clips, using timings reserved from the
 * ComboChain held in Health. Clips are keyed by tower status, and OnLevelRestarted pays out souls,
 * then zeroes the tower's speed near the end of its death clip.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelGame
{
	public class TowerController : DCharacterController<TowerAsset, TowerMechanic>, Telravo.IGameCharacter
	{
		protected override void Start()
		{
			base.Start();
			SetCondition<TowerAnimationBehaviour>(false, true);
			Mechanic.HalfStatusReached += OnHalfStatusReached;
			// Scanning runs only for a positive attack range, so a tower with zero range never
			// enters the attacking condition through scanning.
			if (Mechanic.AttackRange > 0f)
				StartCoroutine(ScanRoutine());

			// Health holds combo timing here, not hit points. Its steps are randomized over
			// ComboCount, with the full-status attack clip length as the base duration.
			Health = new ComboChain();
			string attackKey = GameKeys.TowerStatusKey("attack", TowerStatus.Full);
			float attackDuration = GetAnimationDurationOrZero(attackKey);
			Health.ConfigureRandomSteps(Mechanic.ComboCount, attackDuration, false);

			// A positive repeat time is required because the loop waits SkillRepeatTime between
			// rolls.
			if (Mechanic.IsSkillUsable && Mechanic.SkillRepeatTime > 0f)
				StartCoroutine(SkillRoutine());
			Mechanic.Damaged.AddListener(OnDamaged);
		}

		public void SetBeginStatus(TowerStatus status)
		{
			Mechanic.CurrentStatus = status;
			if (status == TowerStatus.Half)
			{
				// Only the maximum is halved, for example 200 becomes 100. The current health is
				// not touched here.
				Mechanic.MaxHealth = Mechanic.MaxHealth / 2f;
			}
		}

		public override void PlayTowerAnimation(string animationName, bool loop)
		{
			// The status changes before the key is built, so a full tower asked to play "death"
			// plays the half-status death clip.
			if (animationName == "death" && Mechanic.CurrentStatus == TowerStatus.Full)
				Mechanic.CurrentStatus = TowerStatus.Half;
			base.PlayTowerAnimation(animationName, loop);
			animationName = GameKeys.TowerStatusKey(animationName, Mechanic.CurrentStatus);
			PlayClipLooped(animationName, loop);
		}

		public List<Telravo.ConsoleValue> GetMonitorData()
		{
			return new List<Telravo.ConsoleValue>
			{
				new Telravo.ConsoleValue("HP", Mechanic.Health + "|" + Mechanic.MaxHealth),
				new Telravo.ConsoleValue("Dm", Mechanic.GetDamage()),
				new Telravo.ConsoleValue("Condition", GetCurrentConditionType()),
				new Telravo.ConsoleValue("HP regen", Mechanic.HealthRegen)
			};
		}

		protected override void OnSkillStarted()
		{
			if (IsDead) return;
			base.OnSkillStarted();
			PlayTowerAnimation("skill", true);
			Mechanic.InvokeActoinEvent(ActionEvent.Skill, string.Empty, gameObject);
			float skillDuration = GetAnimationDurationOrZero(GameKeys.TowerStatusKey("skill", Mechanic.CurrentStatus));
			Task(skillDuration, () => {
				SetCondition<TowerAnimationBehaviour>(false, true);
			});
		}

		internal override void OnLevelRestarted()
		{
			SetCondition<DebugStep>(false, true);
			Telravo.Singleton<LevelController>.Instance2.CollectStar(transform);
			Telravo.Singleton<LevelController>.Instance2.HandleComboHit();

			int previousStars = Telravo.Singleton<LevelUpManager>.Instance2.FindLevelProgress(Telravo.Singleton<LevelController>.Instance2.LevelAsset).GetStars(false);
			int souls = 0;
			// The stored star count is compared with the current energy value. For example, 2
			// stored against 3 earned picks the new-stars reward, equal counts pick the equal
			// reward, and anything else picks the old-stars reward.
			if (previousStars < Telravo.Singleton<LevelController>.Instance2.Energy.GetValue())
				souls = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulForNewStars;
			else if (previousStars == Telravo.Singleton<LevelController>.Instance2.Energy.GetValue())
				souls = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulForEquilsStars;
			else
				souls = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulForOldStars;
			Telravo.Singleton<LevelController>.Instance2.ShowSoulReward(transform, souls, false);
			StartCoroutine(DeathRoutine());
		}

		private void OnHalfStatusReached()
		{
			SetCondition<TutorialStep>(false, true);
			string toHalfKey = GameKeys.TowerStatusKey("to_half", Mechanic.CurrentStatus);
			float toHalfDuration = GetAnimationDurationOrZero(toHalfKey);
			Task(toHalfDuration, OnToHalfFinished);
		}

		private void OnToHalfFinished()
		{
			SetCondition<TowerAnimationBehaviour>(false, true);
		}

		private void OnDamaged()
		{
			PlayAudio("hit");
		}

		protected override System.Collections.IEnumerator AutoAttackEnumerator()
		{
			while (!IsDead)
			{
				ComboChain.ComboStep timing = Health.ReserveStep();
				// The attack waits until the step's share plus the clip duration has passed since
				// the last attack. With Share 0.3, Duration 0.5 and a last attack 0.2 s ago, it
				// idles for 0.6 s.
				if (Time.time - AttackDelay < timing.Share + Health.Duration)
				{
					PlayTowerAnimation("idle", true);
					yield return new WaitForSeconds(timing.Share + Health.Duration - (Time.time - AttackDelay));
				}
				PlayTowerAnimation("attack", true);
				PerformAttack();
				AttackDelay = Time.time;
				yield return new WaitForSeconds(Health.Duration);
				// The idle clip and pause are skipped when the share is 0.02 s or less.
				if (timing.Share > 0.02)
				{
					PlayTowerAnimation("idle", true);
					yield return new WaitForSeconds(timing.Share);
				}
			}
		}

		private System.Collections.IEnumerator ScanRoutine()
		{
			while (!IsDead)
			{
				// Scanning acts only when the current status permits attacking. Otherwise the
				// condition is left unchanged.
				if ((Mechanic.CurrentStatus == TowerStatus.Full && Mechanic.IsFullAttackOn) || (Mechanic.CurrentStatus == TowerStatus.Half && Mechanic.CanUseHalfAttack))
				{
					Collider2D targetCollider = CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.AttackRange, LayerMask.GetMask("Hero"));
					if (targetCollider != null)
						SetCondition<LevelGameActions>(false, true);
					else
						SetCondition<TowerAnimationBehaviour>(false, true);
				}
				yield return new WaitForSeconds(GameConfig.ScaledQuarterSecond);
			}
		}

		private System.Collections.IEnumerator SkillRoutine()
		{
			while (!IsDead)
			{
				if ((Mechanic.CurrentStatus == TowerStatus.Full && Mechanic.CanUseFullSkill) || (Mechanic.CurrentStatus == TowerStatus.Half && Mechanic.CanUseHalfSkill))
				{
					Collider2D targetCollider = CircleCastQueries.GetFirstColliderInCircle(CachedTransform.position, Mechanic.SkillRangeValue, LayerMask.GetMask("Hero"));
					// The chance roll is made only when a hero is inside skill range.
					if (targetCollider != null && CombatFormulas.RollChance(Mechanic.SkillChancePercent))
						SetCondition<TutorialStepRules2>(false, true);
				}
				yield return new WaitForSeconds(Mechanic.SkillRepeatTime);
			}
		}

		private System.Collections.IEnumerator DeathRoutine()
		{
			float delay = GetAnimationDurationOrZero(GameKeys.TowerStatusKey("death", Mechanic.CurrentStatus));
			// One thirtieth of a second is subtracted, so the speed drops to zero just before the
			// death clip ends.
			yield return new WaitForSeconds(delay - 0.0333333f);
			SetSpeedZero();
		}
	}
}
