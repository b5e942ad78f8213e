/*
 * Models a tower unit on top of CharacterMechanic, reading its tuning values (currency, skill
 * chance, range and repeat time, attack and skill flags, audio clips) from the TowerAsset held in
 * Asset. Each damage method passes the hit to the base SetDamage and, once health drops below a
 * fixed fraction of MaxHealth while CurrentStatus is still Undecided, raises HalfStatusReached and
 * then moves CurrentStatus to Half or Full. Each tower-kill method first runs the base
 * SpawnTowerFull, then reports the asset's currency at the tower's position to LevelController,
 * asks it to drop a reward, and hands a TowerKillToken to TokenManager. Mask methods pass only
 * masks flagged for towers to the base class. The audio lookups turn a string key into one of four
 * clips on the asset, falling back to a new empty AudioAsset.
 */
#pragma warning disable 1591
#pragma warning disable 0067
#pragma warning disable 0169
#pragma warning disable 0649
using System;
using System.Collections.Generic;
using static Telravo.Delegates;
using Telravo.Serialized;
using Telravo;
using UnityEngine;
using Defense;
using Defense.Core;
using Defense.Core.Assets;
using Defense.LevelGame;

namespace Defense.LevelGame
{
	public class TowerMechanic : CharacterMechanic<Defense.Core.Assets.TowerAsset>, IUnitSkillSource
	{

		/// <summary>
		/// Every damage method checks for Undecided before changing this field, so
		/// HalfStatusReached fires at most once until something sets the field back to Undecided.
		/// </summary>
		internal Defense.Core.Assets.TowerStatus CurrentStatus; 

		/// <summary>
		/// Static, so every tower shares one map. Whichever of LookupAudioByKey or
		/// LookupHitAudioByKey runs first fills it, and after that both methods read that same map.
		/// </summary>
		private static Dictionary<string, int> audioKeyMap;

		/// <summary>
		/// The currency value from the asset. RegisterTowerKill passes it to
		/// LevelController.AddSpawnedUnits as the amount to award.
		/// </summary>
		internal int GetCurrency()
		{
			return Asset.currency; 
		}

		/// <summary>
		/// A mask whose tower flag is false is dropped without any effect. Only tower masks reach
		/// the base AddMask.
		/// </summary>
		public virtual void ApplyTowerMask(Defense.Core.Assets.MaskAsset mask)
		{
			if (mask.tower)
			{
				base.AddMask(mask);
			}
		}

		internal float GetSkillRepeatTime()
		{
			return Asset.skill_time_repeat; 
		}

		internal bool ClampedHealthFloor()
		{
			return Asset.enableFullSkill; 
		}

		internal float GetSkillRange()
		{
			return Asset.skill_range; 
		}

		internal float GetRepeatTime()
		{
			return Asset.skill_time_repeat; 
		}

		/// <summary>
		/// Handlers added here run inside the damage methods, at the moment health first crosses
		/// that method's threshold.
		/// </summary>
		internal void AddHalfStatusHandler(Callback handler)
		{
			HalfStatusReached += handler; 
		}

		/// <summary>
		/// The base spawn logic runs first. The tower's currency is then reported at its transform
		/// with the asset's infografic_offset, a reward drop is requested with true, and a
		/// TowerDamaged token carrying the asset and both weapons is pushed.
		/// </summary>
		protected virtual void RegisterTowerKill(Scriptable scriptable)
		{
			base.SpawnTowerFull(scriptable); 
			Singleton<LevelController>.Instance2.AddSpawnedUnits(GetCurrency(), base.transform, Asset.infografic_offset); 
			Singleton<LevelController>.Instance2.DropRandomReward(base.transform, true); 
			Singleton<TokenManager>.Instance2.PushToken(Defense.Core.Assets.TokenKind.TowerDamaged, new Defense.Core.Assets.TowerKillToken(Asset, MainWeapon, ActiveWeapon)); 
		}

		internal float GetSkillChance()
		{
			return Asset.skill_chance; 
		}

		internal bool IsSkillUsed()
		{
			return Asset.use_skill; 
		}

		internal void AttachHalfStatusHandler(Callback handler)
		{
			HalfStatusReached += handler; 
		}

		internal float ClampedManaCurrent()
		{
			return Asset.skill_chance; 
		}

		/// <summary>
		/// A null result from the base SetDamage means the hit was not applied, so the threshold
		/// check is skipped and null is passed back to the caller.
		/// </summary>
		public virtual DamageInfo2 ApplyHalfHealthDamage(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage); 
			if (result == null)
			{
				return null;
			}
			// The threshold is MaxHealth / 486. For example, MaxHealth 972 gives a threshold of 2,
			// so Health 1.5 triggers the change and Health 2 does not, because the test is strict.
			if (Health < MaxHealth / 486f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				// An event with no subscribers is null, so invoking it without this check would
				// throw.
				if (HalfStatusReached != null)
				{
					HalfStatusReached(); 
				}
				// The status is set only after the handlers run, so any handler that reads
				// CurrentStatus still sees Undecided.
				CurrentStatus = Defense.Core.Assets.TowerStatus.Half; 
			}
			return result; 
		}

		internal float SkillChancePercent
		{
			get
			{
				return Asset.skill_chance; 
			}
		}

		internal bool IsFullAttackEnabled()
		{
			return Asset.enableFullAttack; 
		}

		/// <summary>
		/// Raised from the damage methods when health crosses their threshold. The several attach
		/// and detach methods all add to or remove from this single event.
		/// </summary>
		internal event Callback HalfStatusReached;

		internal float SkillRepeatTime
		{
			get
			{
				return Asset.skill_time_repeat; 
			}
		}

		internal void DetachHalfStatusHandler(Callback handler)
		{
			HalfStatusReached -= handler; 
		}

		internal int GetCurrencyReward()
		{
			return Asset.currency; 
		}

		/// <summary>
		/// Runs the base health-change logic, then redraws the bar from the asset's offset and
		/// width and the current HealthPercent. The redraw is skipped when the tower has no GUI.
		/// </summary>
		protected virtual void RefreshHealthBarOffset()
		{
			base.OnHealthChanged(); 
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent); 
			}
		}

		protected virtual void RefreshHealthBarPosition()
		{
			base.OnHealthChanged(); 
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent); 
			}
		}

		internal float GetSkillRangeFallback()
		{
			return Asset.skill_range; 
		}

		internal bool CanUseFullSkill
		{
			get
			{
				return Asset.enableFullSkill;
			}
		}

		internal void DetachHandlerAlpha(Callback handler)
		{
			HalfStatusReached -= handler; 
		}

		internal void DetachHalfHandler(Callback handler)
		{
			HalfStatusReached -= handler; 
		}

		internal bool IsHalfAttackEnabled()
		{
			return Asset.enableHalfAttack; 
		}

		internal int GetCurrencyAmount()
		{
			return Asset.currency; 
		}

		internal float GetRepeatInterval()
		{
			return Asset.skill_time_repeat; 
		}

		internal int GetCurrencyGain()
		{
			return Asset.currency; 
		}

		internal bool IsFullSkillActive()
		{
			return Asset.enableFullSkill; 
		}

		/// <summary>
		/// Same flow as SetDamage, but the threshold is MaxHealth / 1293. With MaxHealth 2586,
		/// health must fall below 2.
		/// </summary>
		public virtual DamageInfo2 ApplyFullHealthDamage(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage); 
			if (result == null)
			{
				return null;
			}
			if (Health < MaxHealth / 1293f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached(); 
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Half; 
			}
			return result; 
		}

		internal bool IsFullSkillReady()
		{
			return Asset.enableFullSkill;
		}

		internal int IsAttackEnabled()
		{
			return Asset.currency;
		}

		internal bool IsHalfSkillEnabled()
		{
			return Asset.enableHalfSkill;
		}

		/// <summary>
		/// A null key skips the map entirely and yields a new AudioAsset. Otherwise the map is
		/// built on first use, with a starting capacity of 8.
		/// </summary>
		internal virtual AudioAsset LookupAudioByKey(string key)
		{
			string name = key;
			if (name != null)
			{
				if (audioKeyMap == null)
				{
					Dictionary<string, int> map = new Dictionary<string, int>(8);
					// When this method builds the map, "Generate" resolves to index 0, which is
					// attack_audio.
					map.Add("Generate", 0);
					map.Add("Puchased Product", 1);
					// Index 8 has no case in the switch below, so this key returns the default new
					// AudioAsset.
					map.Add("item_01_id", 8);
					// This key is produced at run time by LiteralDecryptor and maps to index 1,
					// which is hit_audio.
					map.Add(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{129, 205, 228, 7, 106, 215, 126, 71, 200, 103, 230, 124, 179, 132, 252, 50, 231, 7, 76, 148, 35, 214, 250, 84, 99, 255, 209, 186, 122, 181, 182, 9, 147, 252, 172, 135, 210, 5, 191, 159, 170, 131, 255, 55, 141, 6, 166, 36, 199, 86, 103, 100, 77, 123, 106, 77, 208, 32, 250, 145, 5, 243, 189, 116, 34, 199, 169, 116, 89, 146, 180, 64, 247, 181, 112, 237, 179, 169, 195, 127, 126, 23, 165, 39, 16, 176, 71, 248, 74, 245, 23, 164, 116, 149, 44, 101, 1, 140, 72, 210, 184, 30, 121, 114, 202, 237, 189, 225, 246, 154, 210, 195, 134, 97, 145, 120, 191, 13, 54, 79, 191, 50, 106, 197, 153, 62, 66, 197}, true), 1);
					audioKeyMap = map;
				}
				int index;
				// A key not in the map falls through to the empty AudioAsset at the end, as does
				// any index outside 0 to 3.
				if (audioKeyMap.TryGetValue(name, out index))
				{
					switch (index)
					{
						case 0:
							return Asset.attack_audio;
						case 1:
							return Asset.hit_audio;
						case 2:
							return Asset.full_to_half_audio;
						case 3:
							return Asset.death_audio;
					}
				}
			}
			// This method never returns null: the fallback is a freshly created AudioAsset.
			return new AudioAsset();
		}

		internal bool GetAttackSpeed()
		{
			return Asset.enableFullAttack;
		}

		/// <summary>
		/// Same sequence as RegisterTowerKill, but the currency comes from GetCurrencyCap and a
		/// TowerDestroyed token is queued with QueueToken.
		/// </summary>
		protected virtual void RegisterTowerKillFull(Scriptable scriptable)
		{
			base.SpawnTowerFull(scriptable);
			Singleton<LevelController>.Instance2.AddSpawnedUnits(GetCurrencyCap(), base.transform, Asset.infografic_offset);
			Singleton<LevelController>.Instance2.DropRandomReward(base.transform, true);
			Singleton<TokenManager>.Instance2.QueueToken(Defense.Core.Assets.TokenKind.TowerDestroyed, new Defense.Core.Assets.TowerKillToken(Asset, MainWeapon, ActiveWeapon));
		}

		internal bool IsSkillUsable
		{
			get
			{
				return Asset.use_skill;
			}
		}

		/// <summary>
		/// Filters masks so that only those flagged for towers are added. Every path that adds a
		/// mask through this override obeys that rule.
		/// </summary>
		public override void AddMask(Defense.Core.Assets.MaskAsset mask)
		{
			if (mask.tower)
			{
				base.AddMask(mask);
			}
		}

		internal int GetMinimumHealthA()
		{
			return Asset.currency;
		}

		internal float GetSkillChanceRate()
		{
			return Asset.skill_chance;
		}

		/// <summary>
		/// Called on each health change. It keeps the tower's health bar in step with HealthPercent
		/// after the base handling runs.
		/// </summary>
		protected override void OnHealthChanged()
		{
			base.OnHealthChanged();
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
			}
		}

		internal bool CanUseHalfSkill
		{
			get
			{
				return Asset.enableHalfSkill;
			}
		}

		/// <summary>
		/// Awards the value from GetActionController, which is the asset currency, and submits a
		/// Skill2 token instead of a tower-destroyed one.
		/// </summary>
		protected virtual void RegisterTowerKillSkill(Scriptable scriptable)
		{
			base.SpawnTowerFull(scriptable);
			Singleton<LevelController>.Instance2.AddSpawnedUnits(GetActionController(), base.transform, Asset.infografic_offset);
			Singleton<LevelController>.Instance2.DropRandomReward(base.transform, true);
			Singleton<TokenManager>.Instance2.SubmitToken(Defense.Core.Assets.TokenKind.Skill2, new Defense.Core.Assets.TowerKillToken(Asset, MainWeapon, ActiveWeapon));
		}

		/// <summary>
		/// The override used for ordinary hits, with the threshold at half of MaxHealth. For
		/// example, with MaxHealth 100, a hit that leaves 49.9 raises HalfStatusReached and sets
		/// Half, while a hit that leaves exactly 50 does not.
		/// </summary>
		public override DamageInfo2 SetDamage(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage);
			if (result == null)
			{
				return null;
			}
			// Both conditions are needed. The Undecided test keeps later hits below half from
			// raising the event again.
			if (Health < MaxHealth / 2f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached();
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Half;
			}
			return result;
		}

		internal bool IsFullAttackAvailable()
		{
			return Asset.enableFullAttack;
		}

		protected virtual void RefreshHealthBarSlot()
		{
			base.OnHealthChanged();
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
			}
		}

		internal bool IsFullAttackActive()
		{
			return Asset.enableFullAttack;
		}

		internal bool GetMasksController()
		{
			return Asset.enableFullSkill;
		}

		internal float GetSkillRangeValue()
		{
			return Asset.skill_range;
		}

		internal bool IsFullSkillLocked()
		{
			return Asset.enableFullSkill;
		}

		internal void AttachTowerKillHandler(Callback handler)
		{
			HalfStatusReached += handler;
		}

		internal int GetActionController()
		{
			return Asset.currency;
		}

		/// <summary>
		/// Despite the name, it performs the health-bar refresh: base OnHealthChanged followed by a
		/// redraw when a GUI exists.
		/// </summary>
		protected virtual void GetMaskCount()
		{
			base.OnHealthChanged();
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
			}
		}

		internal bool IsFullSkillOn()
		{
			return Asset.enableFullSkill;
		}

		internal bool CanUseHalfAttack
		{
			get
			{
				return Asset.enableHalfAttack;
			}
		}

		internal void DetachTowerKillHandler(Callback handler)
		{
			HalfStatusReached -= handler;
		}

		protected virtual void RefreshHealthBarColor()
		{
			base.OnHealthChanged();
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
			}
		}

		internal void AttachHalfHandler(Callback handler)
		{
			HalfStatusReached += handler;
		}

		internal float SkillRangeValue
		{
			get
			{
				return Asset.skill_range;
			}
		}

		/// <summary>
		/// Overrides the base spawn logic. The RegisterTowerKill variants call base.SpawnTowerFull
		/// directly, so they bypass this override and do not award currency twice.
		/// </summary>
		protected override void SpawnTowerFull(Scriptable scriptable)
		{
			base.SpawnTowerFull(scriptable);
			Singleton<LevelController>.Instance2.AddSpawnedUnits(CurrencyAmount, base.transform, Asset.infografic_offset);
			// Unlike most kill variants, this passes false to DropRandomReward, and it adds a
			// TowerDestroyed token through AddToken.
			Singleton<LevelController>.Instance2.DropRandomReward(base.transform, false);
			Singleton<TokenManager>.Instance2.AddToken(Defense.Core.Assets.TokenKind.TowerDestroyed, new Defense.Core.Assets.TowerKillToken(Asset, MainWeapon, ActiveWeapon));
		}

		internal bool ApplyRecoveryG()
		{
			return Asset.enableHalfAttack;
		}

		internal int GetCurrencyTotal()
		{
			return Asset.currency;
		}

		internal bool IsHalfAttackReady()
		{
			return Asset.enableHalfAttack;
		}

		internal bool IsSkillTriggered()
		{
			return Asset.use_skill;
		}

		protected virtual void RefreshHealthBarWidth()
		{
			base.OnHealthChanged();
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
			}
		}

		internal int CanCastSkill()
		{
			return Asset.currency;
		}

		internal int GetCurrencyCap()
		{
			return Asset.currency;
		}

		protected virtual void ApplyRecoveryD()
		{
			base.OnHealthChanged();
			if (characterGui != null)
			{
				characterGui.ShowNightBarSimple(Asset.infografic_offset, Asset.hp_bar_width, HealthPercent);
			}
		}

		/// <summary>
		/// Uses the same shared map as LookupAudioByKey. If this method builds it, the capacity is
		/// 6, and "Unit" and "\r\n" resolve to attack_audio.
		/// </summary>
		internal virtual AudioAsset LookupHitAudioByKey(string key)
		{
			string name = key;
			if (name != null)
			{
				if (audioKeyMap == null)
				{
					Dictionary<string, int> map = new Dictionary<string, int>(6);
					map.Add("Unit", 0);
					map.Add("\r\n", 0);
					// Index 7 has no switch case, so "Jolting Blend" and " (" return a new empty
					// AudioAsset.
					map.Add("Jolting Blend", 7);
					map.Add(" (", 7);
					audioKeyMap = map;
				}
				int index;
				if (audioKeyMap.TryGetValue(name, out index))
				{
					switch (index)
					{
						case 0:
							return Asset.attack_audio;
						case 1:
							return Asset.hit_audio;
						case 2:
							return Asset.full_to_half_audio;
						case 3:
							return Asset.death_audio;
					}
				}
			}
			return new AudioAsset();
		}

		internal bool IsFullAttackOn
		{
			get
			{
				return Asset.enableFullAttack;
			}
		}

		internal float GetSkillChanceBase()
		{
			return Asset.skill_chance;
		}

		internal bool IsFullSkillQueued()
		{
			return Asset.enableFullSkill;
		}

		internal int GetCurrencyPrice()
		{
			return Asset.currency;
		}

		internal bool GetRawB()
		{
			return Asset.enableHalfSkill;
		}

		internal void DetachSkillHandler(Callback handler)
		{
			HalfStatusReached -= handler;
		}

		internal bool IsSkillOn()
		{
			return Asset.use_skill;
		}

		internal bool IsFullSkillActiveFlag()
		{
			return Asset.enableFullSkill;
		}

		internal int CurrencyAmount
		{
			get
			{
				return Asset.currency;
			}
		}

		internal bool GetMaximumHealthA()
		{
			return Asset.enableFullAttack;
		}

		internal float GetActionAsset()
		{
			return Asset.skill_range;
		}

		/// <summary>
		/// Identical in order to RegisterTowerKill, but it reads currency through CurrencyAmount
		/// and sends the TowerDamaged token with PostToken.
		/// </summary>
		protected virtual void RegisterTowerKillHalf(Scriptable scriptable)
		{
			base.SpawnTowerFull(scriptable);
			Singleton<LevelController>.Instance2.AddSpawnedUnits(CurrencyAmount, base.transform, Asset.infografic_offset);
			Singleton<LevelController>.Instance2.DropRandomReward(base.transform, true);
			Singleton<TokenManager>.Instance2.PostToken(Defense.Core.Assets.TokenKind.TowerDamaged, new Defense.Core.Assets.TowerKillToken(Asset, MainWeapon, ActiveWeapon));
		}

		/// <summary>
		/// Behaves exactly like AddMask: masks not flagged for towers are ignored.
		/// </summary>
		public virtual void ApplyMaskHalf(Defense.Core.Assets.MaskAsset mask)
		{
			if (mask.tower)
			{
				base.AddMask(mask);
			}
		}

		public virtual void ApplyMaskFull(Defense.Core.Assets.MaskAsset mask)
		{
			if (mask.tower)
			{
				base.AddMask(mask);
			}
		}

		internal void DetachFullHandler(Callback handler)
		{
			HalfStatusReached -= handler;
		}

		/// <summary>
		/// The threshold is MaxHealth / 1728, and crossing it sets Full rather than Half, though
		/// the same HalfStatusReached event is raised.
		/// </summary>
		public virtual DamageInfo2 ApplyFullDamageThreshold(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage);
			if (result == null)
			{
				return null;
			}
			if (Health < MaxHealth / 1728f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached();
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Full;
			}
			return result;
		}

		/// <summary>
		/// Does not use the shared map; it matches the key directly. A null or unknown key reaches
		/// the default case and yields a new AudioAsset.
		/// </summary>
		internal override AudioAsset GetDirectAudio(string key)
		{
			switch (key)
			{
				case "Onehand_combo_1":
					return Asset.attack_audio;
				case "hit":
					return Asset.hit_audio;
				case "fulltohalf":
					return Asset.full_to_half_audio;
				case "death":
					return Asset.death_audio;
				default:
					return new AudioAsset();
			}
		}

		internal float GetSkillRepeatInterval()
		{
			return Asset.skill_time_repeat;
		}

		/// <summary>
		/// The threshold is MaxHealth / 1423, and crossing it sets Half. With MaxHealth 2846,
		/// health must drop below 2.
		/// </summary>
		public virtual DamageInfo2 ApplyHalfDamageThreshold(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage);
			if (result == null)
			{
				return null;
			}
			if (Health < MaxHealth / 1423f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached();
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Half;
			}
			return result;
		}

		internal float GetSkillRangeMax()
		{
			return Asset.skill_range;
		}

		internal bool GetCharacterName()
		{
			return Asset.use_skill;
		}

		internal bool GetCurrentAsset()
		{
			return Asset.enableHalfAttack;
		}

		internal bool GetActionControllerRef()
		{
			return Asset.enableHalfSkill;
		}

		internal float GetSkillChanceMax()
		{
			return Asset.skill_chance;
		}

		public TowerMechanic()
		{
		}

		/// <summary>
		/// The threshold is MaxHealth / 1065, and crossing it sets Full. Null results from the base
		/// are returned unchanged.
		/// </summary>
		public virtual DamageInfo2 ApplyFullDamageFraction(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage);
			if (result == null)
			{
				return null;
			}
			if (Health < MaxHealth / 1065f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached();
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Full;
			}
			return result;
		}

		internal bool GetLinkedAsset()
		{
			return Asset.use_skill;
		}

		internal bool GetAttachedMasks()
		{
			return Asset.enableHalfAttack;
		}

		/// <summary>
		/// The threshold is MaxHealth / 705, and crossing it sets Full. With MaxHealth 1410, health
		/// under 2 triggers the change.
		/// </summary>
		public virtual DamageInfo2 ApplyFullDamageRatio(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage);
			if (result == null)
			{
				return null;
			}
			if (Health < MaxHealth / 705f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached();
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Full;
			}
			return result;
		}

		internal void DetachHandlerFinal(Callback handler)
		{
			HalfStatusReached -= handler;
		}

		/// <summary>
		/// The threshold is MaxHealth / 812, and crossing it sets Full after the handlers run.
		/// </summary>
		public virtual DamageInfo2 ApplyFullDamageMinor(DamageInfo2 damage)
		{
			DamageInfo2 result = base.SetDamage(damage);
			if (result == null)
			{
				return null;
			}
			if (Health < MaxHealth / 812f && CurrentStatus == Defense.Core.Assets.TowerStatus.Undecided)
			{
				if (HalfStatusReached != null)
				{
					HalfStatusReached();
				}
				CurrentStatus = Defense.Core.Assets.TowerStatus.Full;
			}
			return result;
		}

		/// <summary>
		/// Awards the value from CanCastSkill, which is the asset currency, passes false to
		/// DropRandomReward, and posts a TowerRemoved token.
		/// </summary>
		protected virtual void RegisterTowerKillAlt(Scriptable scriptable)
		{
			base.SpawnTowerFull(scriptable);
			Singleton<LevelController>.Instance2.AddSpawnedUnits(CanCastSkill(), base.transform, Asset.infografic_offset);
			Singleton<LevelController>.Instance2.DropRandomReward(base.transform, false);
			Singleton<TokenManager>.Instance2.PostToken(Defense.Core.Assets.TokenKind.TowerRemoved, new Defense.Core.Assets.TowerKillToken(Asset, MainWeapon, ActiveWeapon));
		}

	}
}
