/*
 * Turns character, weapon, shell, mask and talent data into combat numbers: hit damage, defense
 * against a hit, attack rate, range, health and mana, costs, cooldowns, experience and drop rolls.
 * Most methods follow one pattern. Talent values read through Talents and per-mask values summed
 * over TrackedMasks become percentage multipliers that start at 1, flat bonuses are added, and the
 * result is clamped. A hit is built by CalculateHitDamage for the attacker and then passed to
 * ApplyDefense for the defender, which may tag it as dodged; splash hits go through
 * ApplyArmorReduction. RollChance is the shared percent roll, and two static rollers keep state
 * between drop and soul rolls until a roll succeeds or they are released.
 */
using System;
using UnityEngine;
using Defense.Core.Assets;
using Telravo;
using Defense.LevelGame;
using Defense.LevelUp;

namespace Defense
{
    public static class CombatFormulas
    {
        /// <summary>
        /// Every caller shares these. Each is created on its first roll and set back to null after
        /// a successful roll or a release, so its accumulated state lasts between those points.
        /// </summary>
        private static LevelDebugCommands dropRoller;
        private static LevelDebugCommands soulRoller;

        /// <summary>
        /// This is read from the singleton on every access, so each formula sees the current talent
        /// data. Methods that read talents use this property or the same singleton directly.
        /// </summary>
        public static Core.Assets.TalentData Talents => Singleton<AssetDataBaseManager>.Instance2.Talents;
        /// <summary>
        /// With no weapon, or with amunition 0, the result is 0, so the talent bonus never gives
        /// ammunition to a weapon that has none. Otherwise the talent value is added flat, e.g. 12
        /// + 3 = 15.
        /// </summary>
        public static int GetAmmoCount(Core.Assets.WeaponAsset weapon)
        {
            if (weapon == null || weapon.amunition == 0) return 0;
            int amunition = weapon.amunition + Talents.amunition;
            return amunition;
        }
        /// <summary>
        /// CalculateHitDamage fills Power only when Multiplier comes out 0, so the two parts come
        /// from alternative paths.
        /// </summary>
        public static float GetHitTotal(LevelGame.DamageInfo2 damage)
        {
            return damage.Power + damage.Multiplier;
        }
        /// <summary>
        /// Adds the total of spent level-up points as a flat amount, one per point, e.g. 50 with 4
        /// points spent gives 54.
        /// </summary>
        public static float AddLevelBonus(float value)
        {
            return value + Singleton<LevelUpManager>.Instance2.GetTotalSpentPoints();
        }

        /// <summary>
        /// Builds an outgoing hit for the attacking character. Each multiplier starts at 1 and each
        /// flat or chance term at 0, and only the branches that apply to the attacker, weapon,
        /// shell and masks change them, so an absent source adds nothing. The result carries magic
        /// damage in Multiplier and physical damage in Power.
        /// </summary>
        public static DamageInfo2 CalculateHitDamage(CharacterAssets character, Core.Assets.WeaponAsset weapon, Core.Assets.ShellAsset shell, MasksController masks)
        {
            var damage = new DamageInfo2(DamageKind.Normal, string.Empty);
            float heroBaseDamage = 0f;
            float weaponDamage = 0f;
            float shellDamage = 0f;
            float weaponClassMult = 1f;
            float maskDamageMult = 1f;
            float weaponTypeMult = 1f;
            float levelMult = 1f;
            float shellTypeMult = 1f;
            float maskWeaponTypeMult = 1f;
            float maskWeaponClassMult = 1f;
            float shellReductionMult = 1f;
            float maskCritDamage = 0f;
            float talentCritDamage = 0f;
            float maskMagicMult = 1f;
            float maskCritChanceMult = 1f;
            float maskCritChance = 0f;
            float unitClassMult = 1f;
            float maskShellTypeMult = 1f;
            float critChance = 0f;
            float magicDamage = 0f;
            float magicMult = 1f;
            float critMult = 1f;
            float talentCritChance = 0f;
            float weaponCritChance = 0f;
            float shellCritChance = 0f;
            // Mask percentages are summed, not compounded: masks with dmg_m 10 and 20 give
            // maskDamageMult 1 + 0.1 + 0.2 = 1.3. Crit chance from masks is kept both as a
            // multiplier and as a flat addition.
            if (masks != null)
            {
                masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
                {
                    maskDamageMult += mask.dmg_m / 100f;
                    maskCritDamage += mask.crit_damage_mult / 100f;
                    maskMagicMult += mask.dmg_magic_m / 100f;
                    maskCritChanceMult += mask.crit_chanse_m / 100f;
                    maskCritChance += mask.crit_chanse;
                    // Each mask's weapon bonus is looked up by the weapon's type and class, and
                    // its shell bonus by both shell kinds, so a shell with two kinds can collect
                    // two bonuses from one mask.
                    if (weapon != null)
                    {
                        maskWeaponTypeMult += GetWeaponTypeDamageBonus(weapon.type, mask) / 100f;
                        maskWeaponClassMult += GetWeaponClassDamageBonus(weapon.Class, mask) / 100f;
                    }
                    if (shell != null)
                    {
                        maskShellTypeMult += GetShellTypeDamageBonus(shell.shellType1, mask) / 100f;
                        maskShellTypeMult += GetShellTypeDamageBonus(shell.shellType2, mask) / 100f;
                    }
                });
            }
            // Shell physical damage counts for every attacker type. A shell with dodge_ignore
            // marks the hit through IsActive, which ApplyDefense checks before applying a dodge.
            if (shell != null)
            {
                shellDamage += shell.physic_dmg;
                if (shell.dodge_ignore) damage.IsActive = true;
            }
            // Hero attackers get the talent, difficulty and weapon terms. This branch reads weapon
            // without a null check, so a hero has to carry a weapon.
            if (character is HeroesAsset)
            {
                heroBaseDamage += Talents.base_damage;
                levelMult = GetLevelDamageMultiplier();
                talentCritDamage = Talents.crit_damage_mult / 100f;
                talentCritChance = Talents.base_crit_chance;
                weaponClassMult += GetWeaponClassDamageBonus(weapon.Class) / 100f;
                weaponTypeMult += GetWeaponTypeDamageBonus(weapon.type) / 100f;
                weaponDamage = weapon.physic_dmg;
                weaponCritChance = weapon.crit_chance;
                // Magic damage comes only from a hero's shell. For every other attacker
                // magicDamage stays 0, so its hit is physical.
                if (shell != null)
                {
                    shellCritChance = shell.crit_chance;
                    shellTypeMult += GetShellTypeDamageBonus(shell.shellType1) / 100f;
                    shellTypeMult += GetShellTypeDamageBonus(shell.shellType2) / 100f;
                    magicDamage = shell.magic_dmg;
                    magicMult += Talents.base_magic_damage / 100f;
                }
            }
            else if (character is UnitAsset)
            {
                // For unit attackers, each of the three class slots adds the talent reduction
                // percentage for that class, and a shell adds the shell reduction talent. A slot
                // of None adds 0. Both terms scale only the physical Power below.
                unitClassMult += GetUnitClassDamageReduction((character as UnitAsset).unit_class1) / 100f;
                unitClassMult += GetUnitClassDamageReduction((character as UnitAsset).unit_class2) / 100f;
                unitClassMult += GetUnitClassDamageReduction((character as UnitAsset).unit_class3) / 100f;
                if (shell != null)
                    shellReductionMult += Talents.shell_damage_reduction / 100f;

            }
            // The chance is a percentage. The flat sources are summed, scaled by the mask
            // multiplier, and then the flat mask chance is added. E.g. base 5, weapon 5 and talent
            // 10, with one mask of crit_chanse_m 50 and crit_chanse 2, give 20 * 1.5 + 2 = 32.
            critChance = (character.crit_chance_base + weaponCritChance + shellCritChance + talentCritChance) * maskCritChanceMult + maskCritChance;
            // The chance is clamped to 0..100 before the roll.
            if (RollChance(Mathf.Clamp(critChance, 0f, 100f)))
            {
                damage.ApplyDamageKind(DamageKind.Critical);
                // The critical multiplier starts at 1.5, and the talent percentage and summed mask
                // percentages are added on top, e.g. talent 20 and masks 10 give 1.5 + 0.2 + 0.1 =
                // 1.8. critMult enters only the physical formula below.
                critMult = 1.5f + talentCritDamage + maskCritDamage;
            }
            // Magic damage is the shell's magic_dmg scaled by the talent magic bonus, the shell
            // kind bonuses from talents and masks, and the mask magic multiplier. If any factor is
            // 0 the whole product is 0, and the hit takes the physical path.
            damage.Multiplier = magicDamage * magicMult * shellTypeMult * maskMagicMult * maskShellTypeMult;
            if (damage.Multiplier == 0f)
            {
                // Physical damage is the flat sum of character base, hero talent base, weapon and
                // shell, times every applicable multiplier. Factors from branches that did not run
                // stay at 1. E.g. flat 20 with level multiplier 1.1 and a 1.5 crit gives 33.
                damage.Power = ((character.dmg_base + heroBaseDamage) + weaponDamage + shellDamage) * weaponClassMult * weaponTypeMult * levelMult * shellTypeMult * unitClassMult * shellReductionMult * maskDamageMult * maskWeaponTypeMult * maskWeaponClassMult * maskShellTypeMult * critMult;
            }
            return damage;
        }
        /// <summary>
        /// The reward grows more slowly than elapsed whole minutes: 1.5 * multiplier * (minutes^0.4
        /// * 12 - 12), truncated. With multiplier 1, 60 minutes gives 60^0.4 ≈ 5.14, so 1.5 * (61.7
        /// - 12) ≈ 74. Zero or one minute gives 0 or less.
        /// </summary>
        internal static int CalculateRewardCount(System.TimeSpan elapsed, float multiplier)
        {
            int count = (int)elapsed.TotalMinutes;
            count = (int)(1.5f * multiplier * (Mathf.Pow((float)count, 0.4f) * 12f - 12f));
            // The result is never below 1, even for zero elapsed time or a zero or negative
            // multiplier.
            return (count < 1) ? 1 : count;
        }
        /// <summary>
        /// Each difficulty level adds 5% hero damage: level 0 gives 1 and level 4 gives 1.2.
        /// </summary>
        private static float GetLevelDamageMultiplier()
        {
            return 1f + Singleton<LevelController>.Instance2.CurrentState.GetDifficultyLevel() * 0.05f;
        }
        /// <summary>
        /// Only the Ultra slot takes a talent adjustment. Other slots return the skill's own
        /// cooldown, truncated to int.
        /// </summary>
        public static int GetSkillCooldown(SkillSlot slot, SkillAsset skill)
        {
            float cooldownMult = 1f;
            if (slot == SkillSlot.Ultra)
                cooldownMult += Talents.cooldown_red_ultra_mult / 100f;
            float cooldown = skill.cooldown * cooldownMult;
            // Clamping before the cast turns a negative product into 0 and keeps large values
            // inside int range.
            return (int)Mathf.Clamp(cooldown, 0f, 2.14748365E+09f);
        }
        /// <summary>
        /// Finds the smallest time scale among tracked masks. The search starts from 1, so values
        /// above 1 never win and an empty list yields 1. A mask timescale of 0 is skipped, e.g.
        /// masks 0.8, 0 and 0.5 give 0.5. masks is used without a null check.
        /// </summary>
        internal static float GetMinMaskTimescale(MasksController masks)
        {
            float minTimescale = 1f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                if (mask.timescale < minTimescale && mask.timescale != 0f) minTimescale = mask.timescale;
            });
            return minTimescale;
        }
        /// <summary>
        /// Attack rate per ten seconds: the character, main weapon and second weapon rates are
        /// summed, scaled by summed mask percentages and truncated, and then flat mask attacks are
        /// added. E.g. 5 + 3 + 2 with masks giving +50% and +1 yields 15 + 1 = 16. masks is used
        /// without a null check.
        /// </summary>
        public static int CalculateAttacksPer10Sec(CharacterAssets character, Core.Assets.WeaponAsset weapon, Core.Assets.WeaponAsset secondWeapon, MasksController masks)
        {
            float weaponAttacks = 0f, secondWeaponAttacks = 0f; float maskMult = 1f; int maskAttacks = 0;
            if (weapon != null) weaponAttacks += weapon.attack_per_10sec;
            if (secondWeapon != null) secondWeaponAttacks += secondWeapon.attack_per_10sec;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                maskMult += mask.attack_per_10_sec_m / 100f;
                maskAttacks += mask.attack_per_10_sec;
            });
            int attacks = (int)((character.attacks_per_10sec + weaponAttacks + secondWeaponAttacks) * maskMult) + maskAttacks;
            // The result is at least 1, never 0 or negative.
            return Mathf.Clamp(attacks, 1, int.MaxValue);

        }
        /// <summary>
        /// Applies the defender's side to a hit from CalculateHitDamage and returns it with both
        /// parts scaled. Bonus percentages add to a multiplier that starts at 1. Defense
        /// percentages subtract from 1, so a talent base_physic_defense of 20 leaves 0.8 of Power.
        /// </summary>
        public static DamageInfo2 ApplyDefense(DamageInfo2 damage, CharacterAssets character, MasksController masks, Core.Assets.WeaponAsset secondWeapon)
        {
            float unitClassMult = 1f;
            float towerMult = 1f;
            float dodgeChance = 0f;
            float talentDodge = 0f;
            float talentDefenseMult = 1f;
            float shieldDefenseMult = 1f;
            float maskDodgeMult = 1f;
            float maskDodge = 0f;
            float hitMult = 1f;
            float weaponDefenseMult = 1f;

            // Unit defenders take extra damage per class from talents, summed over three slots.
            // Towers also pass the UnitAsset check and add the tower talent on top.
            if (character is UnitAsset)
            {
                unitClassMult += GetUnitClassDamageBonus((character as UnitAsset).unit_class1) / 100f;
                unitClassMult += GetUnitClassDamageBonus((character as UnitAsset).unit_class2) / 100f;
                unitClassMult += GetUnitClassDamageBonus((character as UnitAsset).unit_class3) / 100f;

                if (character is TowerAsset)
                    towerMult += Talents.tower_damage_additional / 100f;
            }
            else if (character is HeroesAsset)
            {
                // Hero defenders get talent dodge and physical defense. A second weapon adds both
                // the shield talent and that item's own physical defense, as separate factors.
                talentDodge += Talents.base_dodge_chance;
                talentDefenseMult -= Talents.base_physic_defense / 100f;

                if (secondWeapon != null)
                {
                    shieldDefenseMult -= Talents.shield_pdef_add / 100f;
                    weaponDefenseMult -= secondWeapon.base_physic_defense / 100f;
                }
            }

            if (masks != null)
            {
                masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
                {
                    maskDodgeMult += mask.dodge_chance_m / 100f;
                    maskDodge += mask.dodge_chance;
                });
            }
            // The dodge percentage is base plus talent, scaled by summed mask multipliers, plus
            // flat mask dodge. It is not clamped here, and RollChance treats 100 or more as
            // certain.
            dodgeChance = (character.base_dodge_chance + talentDodge) * maskDodgeMult + maskDodge;
            // The roll always happens, but a hit marked IsActive by a dodge_ignore shell cannot be
            // dodged. A dodge zeroes both parts through hitMult and tags the hit as Dodge.
            if (RollChance(dodgeChance) && !damage.IsActive)
            {
                hitMult = 0f;
                damage.ApplyDamageKind(DamageKind.Dodge);
            }
            // Magic is reduced by the character's mdef_base and physical by pdef_base, both as
            // percentages. Only Power also takes the hero talent, shield and second-weapon
            // factors.
            damage.Multiplier *= hitMult * unitClassMult * towerMult * (1f - character.mdef_base / 100f);
            damage.Power *= hitMult * unitClassMult * towerMult * (1f - character.pdef_base / 100f) * talentDefenseMult * shieldDefenseMult * weaponDefenseMult;

            // Mask defenses compound instead of adding: pdef 10 on one mask and 20 on another
            // leave 0.9 * 0.8 = 0.72 of Power. Each mask's flat and _m values are applied as two
            // separate factors.
            if (masks != null)
            {
                masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
                {
                    damage.Multiplier *= 1f - mask.mdef / 100f;
                    damage.Multiplier *= 1f - mask.mdef_m / 100f;
                    damage.Power *= 1f - mask.pdef / 100f;
                    damage.Power *= 1f - mask.pdef_m / 100f;
                });
            }

            // Whichever part carries the hit is floored at 1. A dodged hit has Multiplier 0, so it
            // takes the first branch and its Power becomes 1.
            if (damage.Multiplier <= 0f)
                damage.Power = Mathf.Clamp(damage.Power, 1f, float.MaxValue);
            else
                damage.Multiplier = Mathf.Clamp(damage.Multiplier, 1f, float.MaxValue);

            return damage;
        }
        /// <summary>
        /// Scales splash Power by distance along the fade curve. Each curve removes Power *
        /// distance^n, so at distance 0.5 Linear keeps 50%, Quadratic 75% and Cubic 87.5%. Distance
        /// is not clamped here, and at distance 1 every curve except None leaves 0. Multiplier is
        /// untouched, and the hit is tagged Splash in every case, including None.
        /// </summary>
        public static DamageInfo2 ApplyArmorReduction(SplashFading fading, float distance, DamageInfo2 damage)
        {
            switch (fading)
            {
                case SplashFading.None:
                    break;
                case SplashFading.Linear:
                    damage.Power = damage.Power - damage.Power * distance;
                    break;
                case SplashFading.Quadratic:
                    damage.Power = damage.Power - distance * distance * damage.Power;
                    break;
                case SplashFading.Cubic:
                    damage.Power = damage.Power - distance * distance * distance * damage.Power;
                    break;
            }
            damage.ApplyDamageKind(DamageKind.Splash);
            return damage;
        }
        /// <summary>
        /// Range is character base plus weapon range, scaled by summed mask percentages, plus flat
        /// mask range, floored at 0. E.g. base 2 and weapon 3, with one mask of range_m 20 and
        /// range 1, give 5 * 1.2 + 1 = 7. masks is used without a null check.
        /// </summary>
        public static float CalculateRange(CharacterAssets character, Core.Assets.WeaponAsset weapon, MasksController masks)
        {
            float weaponRange = 0f;
            float maskRangeMult = 1f;
            float maskRange = 0f;
            if (weapon != null) weaponRange = weapon.range;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                maskRangeMult += mask.range_m / 100f;
                maskRange += mask.range;
            });
            float result = (character.range_base + weaponRange) * maskRangeMult + maskRange;
            return Mathf.Clamp(result, 0f, float.MaxValue);
        }
        /// <summary>
        /// Heroes add the talent health regen flat to the base value. Mask regeneration comes from
        /// GetMaskHpRegen.
        /// </summary>
        public static float GetHpRegen(CharacterAssets character)
        {
            float talentRegen = 0f;
            if (character is HeroesAsset) talentRegen += Talents.health_regen;
            float result = character.hp_reg_base + talentRegen;
            return result;
        }
        /// <summary>
        /// Each mask adds a percentage of the character's raw hp_max_base, not the adjusted
        /// maximum, plus its flat value. E.g. hp_max_base 200 and one mask with 5 and 2 give 10 + 2
        /// = 12.
        /// </summary>
        public static float GetMaskHpRegen(CharacterAssets character, MasksController masks)
        {
            float regenMult = 1f;
            float maskRegen = 0f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                maskRegen += character.hp_max_base * (mask.hp_reg_persec_m / 100f);
                maskRegen += mask.hp_reg_persec;
            });
            float result = maskRegen * regenMult;
            return result;
        }
        /// <summary>
        /// The talent mana regen is added flat to the hero's base regen.
        /// </summary>
        public static float GetMpRegen(HeroesAsset hero)
        {
            float talentRegen = Talents.base_mana_regen;
            float result = hero.mp_reg_base + talentRegen;
            return result;
        }
        /// <summary>
        /// The percentage part uses the masked maximum from GetMaskMaxMp, which already includes
        /// talent and mask bonuses. E.g. a maximum of 150 and one mask with 2 and 1 give 3 + 1 = 4.
        /// </summary>
        public static float GetMaskMpRegen(HeroesAsset hero, MasksController masks)
        {
            float regenMult = 1f;
            float maskRegen = 0f;
            float maxMp = GetMaskMaxMp(hero, masks);
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                maskRegen += maxMp * (mask.mp_reg_persec_m / 100f);
                maskRegen += mask.mp_reg_persec;
            });
            float result = regenMult * maskRegen;
            return result;
        }
        /// <summary>
        /// Periodic damage from masks is the summed flat dmg_persec plus the summed percentage of
        /// the character's masked maximum health. E.g. flat 3, with two masks of 1 each on 500 max
        /// HP, gives 3 + 0.02 * 500 = 13. Only Power is set.
        /// </summary>
        public static DamageInfo2 CreateDamagePerSecResult(CharacterAssets character, MasksController masks)
        {
            float damageMult = 0f;
            float flatDamage = 0f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                damageMult += mask.dmg_persec_m / 100f;
                flatDamage += mask.dmg_persec;
            });
            DamageInfo2 damage = new DamageInfo2(DamageKind.Periodic, string.Empty) { Power = flatDamage + damageMult * GetMaskMaxHp(character, masks) };
            return damage;
        }
        /// <summary>
        /// Heroes scale base max HP by the talent percentage, and other characters keep
        /// hp_max_base. E.g. 100 with talent 20 gives 120.
        /// </summary>
        public static float GetMaxHp(CharacterAssets character)
        {
            float hpMult = 1f;
            if (character is HeroesAsset)
                hpMult += Talents.base_health / 100f;
            float result = character.hp_max_base * hpMult;
            return result;
        }
        /// <summary>
        /// The talent base_mana percentage scales the hero's base maximum, e.g. 100 with 10 gives
        /// 110.
        /// </summary>
        public static float GetMaxMp(HeroesAsset hero)
        {
            float mpMult = 1f + Talents.base_mana / 100f;
            float result = hero.mp_max_base * mpMult;
            return result;
        }
        /// <summary>
        /// Takes the talent-adjusted value from GetMaxMp, multiplies it by one plus the summed mask
        /// percentages, and adds flat mask MP.
        /// </summary>
        public static float GetMaskMaxMp(HeroesAsset hero, MasksController masks)
        {
            float mpMult = 1f;
            float maskMp = 0f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                mpMult += mask.mp_max_m / 100f;
                maskMp += mask.mp_max;
            });
            float maxMp = GetMaxMp(hero) * mpMult + maskMp;
            return maxMp;
        }
        /// <summary>
        /// Takes GetMaxHp, multiplies it by one plus the summed mask percentages, and adds flat
        /// mask HP. E.g. 120 with one mask of 10% and +5 gives 137.
        /// </summary>
        public static float GetMaskMaxHp(CharacterAssets character, MasksController masks)
        {
            float hpMult = 1f;
            float maskHp = 0f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                hpMult += mask.hp_max_m / 100f;
                maskHp += mask.hp_max;
            });
            float maxHp = GetMaxHp(character) * hpMult + maskHp;
            return maxHp;
        }
        /// <summary>
        /// Returns the same flat character plus hero talent term used inside CalculateHitDamage,
        /// with no multipliers.
        /// </summary>
        public static float GetBaseDamage(CharacterAssets character)
        {
            float talentDamage = 0f;
            if (character is HeroesAsset)
                talentDamage = Singleton<AssetDataBaseManager>.Instance2.Talents.base_damage;
            return character.dmg_base + talentDamage;
        }
        /// <summary>
        /// Knockback is the character's value plus flat mask values, with no percentage term.
        /// </summary>
        public static float GetKnockback(CharacterAssets character, MasksController masks)
        {
            float maskKnockback = 0f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                maskKnockback += mask.knockback_speed;
            });
            return character.knockback_speed_base + maskKnockback;
        }
        /// <summary>
        /// Experience is randomized by up to ten percent either way and rounded, then scaled by the
        /// talent percentage and truncated. E.g. 100 with a roll of 1.05 gives 105, and talent 10
        /// turns that into 115.5, returned as 115.
        /// </summary>
        public static int RollExperience(int experience)
        {
            float expMult = 1f + Talents.exp_mult / 100f;
            experience = Mathf.RoundToInt(UnityEngine.Random.Range(0.9f, 1.1f) * experience);
            int result = (int)(experience * expMult);
            return result;
        }
        /// <summary>
        /// The hero talent is divided by 100 before it is added to base_dodge_chance, and the
        /// result is clamped to 0..100.
        /// </summary>
        public static float GetDodgeChance(CharacterAssets character, MasksController masks)
        {
            float talentDodge = 0f;
            float maskDodgeMult = 1f;
            float maskDodge = 0f;
            if (character is HeroesAsset)
                talentDodge += Talents.base_dodge_chance / 100f;
            masks.TrackedMasks.ForEach(delegate (MaskAsset mask)
            {
                maskDodgeMult += mask.dodge_chance_m / 100f;
                maskDodge += mask.dodge_chance;
            });
            float result = (character.base_dodge_chance + talentDodge) * maskDodgeMult + maskDodge;
            return Mathf.Clamp(result, 0f, 100f);
        }
        /// <summary>
        /// Rolls an integer from 0 to 99 and succeeds when it is below chance, so chance is a
        /// percentage. A chance of 0 or less never succeeds and 100 or more always does; 37.5
        /// succeeds on rolls 0..37, 38 times in 100. Each call makes a new System.Random seeded
        /// from Unity's generator.
        /// </summary>
        public static bool RollChance(float chance)
        {
            var random = new System.Random(UnityEngine.Random.Range(-2147483648, 2147483647));
            int roll = random.Next(0, 100);
            return (roll < chance);
        }
        /// <summary>
        /// Mathf.RoundToInt rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int ToRoundedInt(float value)
        {
            return Mathf.RoundToInt(value);
        }
        /// <summary>
        /// Returns the character's own delay with no talent or mask adjustment.
        /// </summary>
        public static float GetHpRegenDelay(CharacterAssets character)
        {
            float delay = character.hp_reg_delay;
            return delay;
        }
        /// <summary>
        /// Heroes get the raw talent crit_damage_mult floored at 1, and every other character gets
        /// 1.
        /// </summary>
        public static float GetCritMultiplier(CharacterAssets character)
        {
            float critMult = 1f;
            if (character is HeroesAsset)
                critMult = Singleton<AssetDataBaseManager>.Instance2.Talents.crit_damage_mult;

            float result = critMult < 1f ? 1f : critMult;
            return result;
        }

        /// <summary>
        /// Each part is its cost times one plus its reduction percentage, truncated separately
        /// before the two are added. E.g. skill 30 with -10 gives 27, and weapon 5 with -50 gives
        /// 2.5, truncated to 2, for 29. A missing skill or weapon adds 0, and the total is floored
        /// at 0.
        /// </summary>
        public static int GetManaCost(SkillAsset skill, Core.Assets.WeaponAsset weapon, Core.Assets.SkillSlot slot)
        {
            float skillCostMult = 1f;
            float weaponCostMult = 1f;
            float skillCost = 0f;
            float weaponCost = 0f;
            if (skill != null)
            {
                skillCostMult += GetManacostReduction(slot) / 100f;
                skillCost = skill.manacost;
            }
            else
            {
                skillCostMult = 0f;
            }
            if (weapon != null)
            {
                weaponCost = weapon.manacost;
                weaponCostMult += Talents.weapon_manacost_reduction / 100f;
            }
            else
            {
                weaponCostMult = 0f;
            }
            int manaCost = (int)(skillCost * skillCostMult) + (int)(weaponCost * weaponCostMult);
            return Mathf.Clamp(manaCost, 0, int.MaxValue);
        }

        /// <summary>
        /// Returns the talent mana cost percentage for the slot. Other slots add nothing.
        /// </summary>
        private static float GetManacostReduction(SkillSlot slot)
        {
            switch (slot)
            {
                case SkillSlot.Base:
                    return Talents.manacost_red_base_mult;
                case SkillSlot.Middle:
                    return Talents.manacost_red_middle_mult;
                case SkillSlot.Ultra:
                    return Talents.manacost_red_ultra_mult;
                default:
                    return 0f;

            }
        }

        /// <summary>
        /// Multiplies the value by 10 and by difficulty level + 1, truncates it, and adds 10 to
        /// results under 20. E.g. value 1 gives 10 at level 0, raised to 20, and 20 at level 1,
        /// which stays. A value of 0 returns 10.
        /// </summary>
        public static int GetScaledMinValue(float value)
        {
            int result = (int)(value * 10f * (Singleton<LevelController>.Instance2.CurrentState.GetDifficultyLevel() + 1));
            if (result < 20) result += 10;
            return result;
        }
        /// <summary>
        /// Same scaling without the addition, so value 1 at level 0 gives 10.
        /// </summary>
        public static int GetScaledValue(float value) => (int)(value * 10f * (Singleton<LevelController>.Instance2.CurrentState.GetDifficultyLevel() + 1));
        #region DROP ENERGY
        /// <summary>
        /// Creates the drop roller from the game asset's delay, increase period and chance step,
        /// overwriting any current one.
        /// </summary>
        public static void InitDropRoller()
        {
            dropRoller = new LevelDebugCommands("drop",
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropDelay,
                                            Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropIncreasePeriod,
                                            Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropChanceStep);
        }
        /// <summary>
        /// With no roller it returns at once. Otherwise the roller is reset before the reference is
        /// dropped, and the next TryDropRoll creates a new one.
        /// </summary>
        public static void ReleaseDropRoller()
        {
            if (dropRoller == null)
                return;
            dropRoller.ResetRoutines05();
            dropRoller = null;
        }
        /// <summary>
        /// Creates the roller if needed and rolls with its accumulated chance as a percentage. A
        /// success resets and discards the roller, so the next roll starts from a new one. A
        /// failure keeps the roller and its accumulated state.
        /// </summary>
        public static bool TryDropRoll()
        {
            if (dropRoller == null) InitDropRoller();
            var dropped = RollChance(dropRoller.GetAccumulated18());
            if (dropped)
            {
                dropRoller.ResetRoutines05();
                dropRoller = null;
            }
            return dropped;
        }
        #endregion
        #region DROP SOUL
        public static void InitSoulRoller()
        {
            // Built from the game asset's soul delay, period and step. The soul roller is separate
            // from the drop roller.
            soulRoller = new LevelDebugCommands("soul",
                Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropSoulDelay,
                                            Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropSoulIncreasePeriod,
                                            Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dropSoulChanceStep);
        }
        public static void ReleaseSoulRoller()
        {
            if (soulRoller == null)
                return;
            soulRoller.ResetRoutines05();
            soulRoller = null;
        }
        /// <summary>
        /// Same flow as TryDropRoll on the soul roller: it is created when missing, rolled on its
        /// accumulated chance, and reset and discarded on success.
        /// </summary>
        public static bool TrySoulRoll()
        {
            if (soulRoller == null) InitSoulRoller();
            var dropped = RollChance(soulRoller.GetAccumulated18());
            if (dropped)
            {
                soulRoller.ResetRoutines05();
                soulRoller = null;
            }
            return dropped;
        }
        #endregion
        /// <summary>
        /// Multiplies by difficulty level + 1: level 0 leaves the value unchanged and level 2
        /// triples it.
        /// </summary>
        public static int ScaleByLevel(int value) => (Singleton<LevelController>.Instance2.CurrentState.GetDifficultyLevel() + 1) * value;
        /// <summary>
        /// Physical damage times (attacks per 10 s + 10) / 10, e.g. 10 damage and 5 attacks give 10
        /// * 15 / 10 = 15.
        /// </summary>
        public static float GetWeaponDps(Core.Assets.WeaponAsset weapon) => weapon.physic_dmg * (weapon.attack_per_10sec + 10) / 10f;
        /// <summary>
        /// Talent percentage of extra damage taken by a defender of this class, used by
        /// ApplyDefense. None and unlisted classes give 0.
        /// </summary>
        private static float GetUnitClassDamageBonus(UnitClass unitClass)
        {
            switch (unitClass)
            {
                case UnitClass.None:
                    return 0f;
                case UnitClass.Air:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.air_damage_additional;
                case UnitClass.Armored:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.armored_damage_additional;
                case UnitClass.Big:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.big_damage_additional;
                case UnitClass.Magic:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.magic_damage_additional;
                case UnitClass.Simple:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.simple_damage_additional;
                case UnitClass.Small:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.small_damage_additional;
                case UnitClass.Archer:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.archer_damage_additional;
                case UnitClass.Boss:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.boss_damage_additional;
                default:
                    return 0f;
            }
        }

        /// <summary>
        /// Talent percentage for an attacking unit of this class. CalculateHitDamage adds it to the
        /// unit's physical multiplier.
        /// </summary>
        private static float GetUnitClassDamageReduction(UnitClass unitClass)
        {
            switch (unitClass)
            {
                case UnitClass.None:
                    return 0f;
                case UnitClass.Air:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.air_damage_reduction;
                case UnitClass.Armored:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.armored_damage_reduction;
                case UnitClass.Big:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.big_damage_reduction;
                case UnitClass.Magic:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.magic_damage_reduction;
                case UnitClass.Simple:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.simple_damage_reduction;
                case UnitClass.Small:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.small_damage_reduction;
                case UnitClass.Archer:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.archer_damage_reduction;
                case UnitClass.Boss:
                    return Singleton<AssetDataBaseManager>.Instance2.Talents.boss_damage_reduction;
                default:
                    return 0f;
            }
        }

        /// <summary>
        /// Per-mask percentage for a shell kind. CalculateHitDamage uses it for both of a shell's
        /// kinds, and unlisted kinds give 0.
        /// </summary>
        private static float GetShellTypeDamageBonus(ShellKind shellKind, MaskAsset mask)
        {
            switch (shellKind)
            {
                case ShellKind.Ballistic:
                    return mask.ballistic_shell_type_dmg_add;
                case ShellKind.Crossbow:
                    return mask.crossbow_shell_type_dmg_add;
                case ShellKind.Fire:
                    return mask.fire_shell_type_dmg_add;
                case ShellKind.Ice:
                    return mask.ice_shell_type_dmg_add;
                case ShellKind.Light:
                    return mask.light_shell_type_dmg_add;
                case ShellKind.Poison:
                    return mask.poison_shell_type_dmg_add;
                case ShellKind.Skill:
                    return mask.skill_shell_type_dmg_add;
                case ShellKind.Unit:
                    return mask.unit_shell_type_dmg_add;
                case ShellKind.Wand:
                    return mask.wand_shell_type_dmg_add;
                default:
                    return 0f;
            }
        }
        /// <summary>
        /// Per-mask reduction percentage for a shell kind. Unlisted kinds give 0.
        /// </summary>
        private static float GetShellTypeDamageReduction(ShellKind shellKind, MaskAsset mask)
        {
            switch (shellKind)
            {
                case ShellKind.Ballistic:
                    return mask.ballistic_shell_type_dmg_red;
                case ShellKind.Crossbow:
                    return mask.crossbow_shell_type_dmg_red;
                case ShellKind.Fire:
                    return mask.fire_shell_type_dmg_red;
                case ShellKind.Ice:
                    return mask.ice_shell_type_dmg_red;
                case ShellKind.Light:
                    return mask.light_shell_type_dmg_red;
                case ShellKind.Poison:
                    return mask.poison_shell_type_dmg_red;
                case ShellKind.Skill:
                    return mask.skill_shell_type_dmg_red;
                case ShellKind.Unit:
                    return mask.unit_shell_type_dmg_red;
                case ShellKind.Wand:
                    return mask.wand_shell_type_dmg_red;
                default:
                    return 0f;
            }
        }
        /// <summary>
        /// Talent percentage for a shell kind, applied only to hero attackers in
        /// CalculateHitDamage.
        /// </summary>
        private static float GetShellTypeDamageBonus(ShellKind shellKind)
        {
            switch (shellKind)
            {
                case ShellKind.Ballistic:
                    return Talents.ballistic_shell_type_dmg_add;
                case ShellKind.Crossbow:
                    return Talents.crossbow_shell_type_dmg_add;
                case ShellKind.Fire:
                    return Talents.fire_shell_type_dmg_add;
                case ShellKind.Ice:
                    return Talents.ice_shell_type_dmg_add;
                case ShellKind.Light:
                    return Talents.light_shell_type_dmg_add;
                case ShellKind.Poison:
                    return Talents.poison_shell_type_dmg_add;
                case ShellKind.Skill:
                    return Talents.skill_shell_type_dmg_add;
                case ShellKind.Unit:
                    return Talents.unit_shell_type_dmg_add;
                case ShellKind.Wand:
                    return Talents.wand_shell_type_dmg_add;
                default:
                    return 0f;
            }
        }
        /// <summary>
        /// Per-mask percentage for the weapon's type. Types other than the four listed give 0.
        /// </summary>
        private static float GetWeaponTypeDamageBonus(WeaponType weaponType, MaskAsset mask)
        {
            switch (weaponType)
            {
                case WeaponType.Onehand:
                    return mask.onehand_type_damage_additional;
                case WeaponType.Twohand:
                    return mask.twohand_type_damage_additional;
                case WeaponType.Bow:
                    return mask.bow_type_damage_additional;
                case WeaponType.Wand:
                    return mask.wand_type_damage_additional;
                default:
                    return 0f;
            }
        }
        /// <summary>
        /// Talent percentage for the weapon's type, applied only to hero attackers.
        /// </summary>
        private static float GetWeaponTypeDamageBonus(WeaponType weaponType)
        {
            switch (weaponType)
            {
                case WeaponType.Onehand:
                    return Talents.onehand_type_damage_additional;
                case WeaponType.Twohand:
                    return Talents.twohand_type_damage_additional;
                case WeaponType.Bow:
                    return Talents.bow_type_damage_additional;
                case WeaponType.Wand:
                    return Talents.wand_type_damage_additional;
                default:
                    return 0f;
            }
        }
        /// <summary>
        /// Per-mask percentage for the weapon's class. Unlisted classes give 0.
        /// </summary>
        private static float GetWeaponClassDamageBonus(AssetClass weaponClass, MaskAsset mask)
        {
            switch (weaponClass)
            {
                case AssetClass.Axe:
                    return mask.axe_class_damage_additional;
                case AssetClass.Bow:
                    return mask.bow_class_damage_additional;
                case AssetClass.Hammer:
                    return mask.hammer_class_damage_additional;
                case AssetClass.Sword:
                    return mask.sword_class_damage_additional;
                case AssetClass.Wand:
                    return mask.wand_class_damage_additional;
                default:
                    return 0f;
            }
        }
        /// <summary>
        /// Talent percentage for the weapon's class, applied only to hero attackers.
        /// </summary>
        private static float GetWeaponClassDamageBonus(AssetClass weaponClass)
        {
            switch (weaponClass)
            {
                case AssetClass.Axe:
                    return Talents.axe_class_damage_additional;
                case AssetClass.Bow:
                    return Talents.bow_class_damage_additional;
                case AssetClass.Hammer:
                    return Talents.hammer_class_damage_additional;
                case AssetClass.Sword:
                    return Talents.sword_class_damage_additional;
                case AssetClass.Wand:
                    return Talents.wand_class_damage_additional;
                default:
                    return 0f;
            }
        }
        public static int GetWeaponDurability(Core.Assets.WeaponAsset weapon)
        {
            // A durability of 0 skips the talent bonus. Any other value gets the talent durability
            // added flat, e.g. 40 + 10 = 50.
            if (weapon.durability == 0)
                return -1; // Unbreakable
            int talentDurability = Talents.weapon_durability;
            int durability = weapon.durability + talentDurability;
            return durability;
        }
        /// <summary>
        /// Energy from spent level-up points at the catalog rate, truncated, plus the game asset's
        /// base energy. E.g. 7 points at 0.5 give 3.5, truncated to 3, and then the base is added.
        /// </summary>
        public static int GetRadeEnergy()
        {
            var spentPoints = Singleton<LevelUpManager>.Instance2.GetTotalSpentPoints();
            float energyPerPoint = Singleton<LevelUpManager>.Instance2.Catalog.RadeEnergy;
            float pointsEnergy = energyPerPoint * spentPoints;
            return (int)pointsEnergy + Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().baseRadeEnergy;
        }
    }
}
