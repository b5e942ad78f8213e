/*
 * Holds the rules for one condition in a condition-driven flow. Entry is allowed only when the
 * context's current condition type is none of seven listed types. Entering sends two auto-attack
 * arguments through the context, and exiting sends one end argument. Besides those overrides, the
 * class has seven more yes/no tests over the same seven types, each with its own answer table and
 * fallback, plus helpers that send fixed strings as arguments or audio keys and getters that
 * return fixed ConditionEnum values. The class has no fields, so every result depends only on the
 * context passed in.
 */
namespace Defense.LevelGame {
    public class LevelConditionRules : ConditionBase {
        /// <summary>
        /// Entry gate that returns AllowsNonCombatCondition's answer, so any edit to that method's
        /// table changes when this condition can be entered. For example, a current type of
        /// UnitStep yields false, while an unlisted type, including LevelConditionRules itself,
        /// yields true.
        /// </summary>
        public override bool CanEnter(ConditionContext context) { return AllowsNonCombatCondition(context); }
        /// <summary>
        /// Reuses SetAutoAttackBeginArguments, so Enter passes "BegineAutoAttack" and then
        /// "EndMove" to the context in that order; editing that helper changes what every Enter
        /// sends.
        /// </summary>
        public override void Enter(ConditionContext context) { SetAutoAttackBeginArguments(context); }
        /// <summary>
        /// Sends the single argument "EndAutoAttack" through SetEndAutoAttackArgument, the end
        /// counterpart of the begin argument sent on Enter.
        /// </summary>
        public override void Exit(ConditionContext context) { SetEndAutoAttackArgument(context); }

        /// <summary>
        /// Passes two literals, "EndMove" first and "asset_id" second; the second is the literal
        /// text itself, not an id looked up from anywhere.
        /// </summary>
        public void SetMoveEndArguments(ConditionContext context) {
            context.SetArgument("EndMove");
            context.SetArgument("asset_id");
        }
        public void SetPlaytimeArguments(ConditionContext context) {
            // Sends the same "totalplaytime" literal used by SetHeroPlaytimeArguments, followed by
            // a fixed message string; neither depends on the context.
            context.SetArgument("totalplaytime");
            context.SetArgument("Префаб эффекта должен быть назначен.");
        }
        /// <summary>
        /// Returns the fixed Freez member without reading any state.
        /// </summary>
        public ConditionEnum GetFreezeCondition() {
            return ConditionEnum.Freez;
        }
        /// <summary>
        /// The argument is a one-character string holding a space, not an empty string.
        /// </summary>
        public void SetBlankArgument(ConditionContext context) {
            context.SetArgument(" ");
        }
        /// <summary>
        /// Returns MoveForward, the same value GetMoveForwardStateCondition returns.
        /// </summary>
        public ConditionEnum GetMoveForwardCondition() {
            return ConditionEnum.MoveForward;
        }
        /// <summary>
        /// The message text itself is passed as the audio key to PlayAudio; nothing else is looked
        /// up here.
        /// </summary>
        public void PlayMissingAudioError(ConditionContext context) {
            context.PlayAudio("Один из аудиоассетов == null");
        }
        /// <summary>
        /// Tests the current condition type by exact Type equality against seven types in a fixed
        /// order, so a subclass of a listed type does not match and falls through to the end. Every
        /// listed type returns false and any other type returns true. GetCurrentConditionType is
        /// called again for each test, up to seven times per check, so it must return the same type
        /// on every call within one check for the answer to be consistent.
        /// </summary>
        public bool AllowsNonCombatCondition(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            return true;
        }
        public void PlayHeroSlotSound(ConditionContext context) {
            // The audio key is the literal "HeroGUIItemSlot", passed unchanged.
            context.PlayAudio("HeroGUIItemSlot");
        }
        public void SetAuthenticateLoading(ConditionContext context) {
            // Sends the key with its @ separator kept as part of one string, not as two arguments.
            context.SetArgument("loading@authenticate");
        }
        public void SetTargetArguments(ConditionContext context) {
            context.SetArgument("target");
            context.SetArgument("x");
        }
        public void PlayUnitSound(ConditionContext context) {
            context.PlayAudio("Unit");
        }
        /// <summary>
        /// Uses the same seven exact-type tests. It returns true only for StunKnockBackState,
        /// LevelConditionRules2 and UnitStep, and false for the other four and for any unlisted
        /// type. For example, TutorialStepRules returns false at the third test.
        /// </summary>
        public bool MatchesSelectedConditionTypes(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            return false;
        }
        public void PlayResourceLoadingSound(ConditionContext context) {
            context.PlayAudio("loading@resources");
        }
        public void SetSkillTreeArguments(ConditionContext context) {
            // Sends "skilltree_base_id" and then an SNTP message string, both as plain arguments
            // in that order.
            context.SetArgument("skilltree_base_id");
            context.SetArgument("SNTP: IsResponseInvalid");
        }
        public void PlayPeriodSound(ConditionContext context) {
            // The audio key is a single period.
            context.PlayAudio(".");
        }
        public void SetFullToHalfArguments(ConditionContext context) {
            // Sends "fulltohalf" and then "Dm" in that order.
            context.SetArgument("fulltohalf");
            context.SetArgument("Dm");
        }
        public void PlaySkillSound(ConditionContext context) {
            context.PlayAudio("skill_");
        }
        /// <summary>
        /// Returns true for TutorialStepRules2, TutorialStepRules, UiDebugActions,
        /// LevelConditionRules2 and UnitStep. Returns false for ActionConditionRules,
        /// StunKnockBackState and any unlisted type.
        /// </summary>
        public bool AppliesToDefaultConditions(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only ActionConditionRules and TutorialStepRules return false. Every other listed type
        /// and any unlisted type returns true.
        /// </summary>
        public bool AlwaysAllowsCondition(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return true;
            }
            return true;
        }
        public void SetMinNegativeArgument(ConditionContext context) {
            context.SetArgument("min < 0");
        }
        public void SetGetArgument(ConditionContext context) {
            context.SetArgument("get");
        }
        public void SetShopCardCountArgument(ConditionContext context) {
            // The literal ends with a trailing space and carries no count; nothing is appended to
            // it here.
            context.SetArgument("Колличество карточек в магазине должно быть ");
        }
        public void PlayTutorialLevelError(ConditionContext context) {
            context.PlayAudio("Уровень туториала должен быть назначен в игру");
        }
        /// <summary>
        /// GetAttackStanceCondition and GetAutoAttackStateCondition return this same AutoAttack
        /// value, so all three are interchangeable in their results.
        /// </summary>
        public ConditionEnum GetAutoAttackCondition() {
            return ConditionEnum.AutoAttack;
        }
        public ConditionEnum GetFullToHalfTowerCondition() {
            return ConditionEnum.FullToHalfTower;
        }
        public void PlayOneHandComboSound(ConditionContext context) {
            context.PlayAudio("Onehand_combo_2");
        }
        /// <summary>
        /// Returns true only for TutorialStepRules2 and UiDebugActions. The other five listed types
        /// and any unlisted type return false.
        /// </summary>
        public bool IsSpecialConditionType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Called by Exit, so changing this literal changes what every exit sends.
        /// </summary>
        public void SetEndAutoAttackArgument(ConditionContext context) {
            context.SetArgument("EndAutoAttack");
        }
        public void SetSaveLoadingArguments(ConditionContext context) {
            // Sends the "loading@save" key and then "bwd", in that order.
            context.SetArgument("loading@save");
            context.SetArgument("bwd");
        }
        public void SetWaveArguments(ConditionContext context) {
            context.SetArgument("wave");
            context.SetArgument("Сумарное количество масок на оружие не должно быть более 4-х");
        }
        public void SetWeaponPropsArguments(ConditionContext context) {
            context.SetArgument("GUI@weapon_props_defense");
            context.SetArgument("Ассет звука == null");
        }
        public void SetNewTalentAlertArguments(ConditionContext context) {
            context.SetArgument("gui@new_talent_alert");
            context.SetArgument("Покупка оффера должна содержаться в покупках магазина");
        }
        /// <summary>
        /// Returns Skill, the same value GetSkillStateCondition and GetSkillActionCondition return.
        /// </summary>
        public ConditionEnum GetSkillCondition() {
            return ConditionEnum.Skill;
        }
        public void SetSearchQueryArgument(ConditionContext context) {
            // The literal keeps its escaped quotes and stops right after the opening quote of the
            // metadata.level value. It is sent exactly as written, with nothing appended here.
            context.SetArgument("search?game_id=<GAME_ID>&filter={\"metadata.level\":\"");
        }
        /// <summary>
        /// Returns KnockBack, the same value GetKnockBackStateCondition returns.
        /// </summary>
        public ConditionEnum GetKnockBackCondition() {
            return ConditionEnum.KnockBack;
        }
        public void SetLoadGameArguments(ConditionContext context) {
            // The first argument is the literal "Load Game". The second is produced at call time
            // by LiteralDecryptor.Decrypt.DecryptLiteral from the inline byte array with the flag
            // true, so its text comes only from that call and changes if any byte changes.
            context.SetArgument("Load Game");
            context.SetArgument(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{69, 245, 24, 13, 30, 246, 201, 170, 87, 250, 16, 231, 90, 176, 75, 158, 116, 167, 180, 221, 52, 142, 186, 161, 200, 213, 176, 43, 103, 164, 144, 99, 205, 156, 199, 202, 66, 166, 192, 201, 71, 179, 57, 85, 221, 25, 186, 53, 127, 132, 45, 145, 171, 78, 139, 20, 154, 47, 74, 164, 133, 244, 182, 52, 69, 156, 154, 111, 253, 35, 2, 46, 110, 79, 117, 23, 160, 143, 88, 189, 121, 43, 98, 5, 17, 159, 135, 150, 2, 22, 126, 45, 149, 199, 241, 249, 17, 85, 95, 144, 37, 172, 144, 28, 249, 75, 159, 115, 73, 193, 194, 205, 214, 159, 218, 21, 195, 117, 212, 101, 94, 179, 135, 209, 6, 103, 104, 123}, true));
        }
        /// <summary>
        /// Returns false for TutorialStepRules2, ActionConditionRules and UnitStep, and true for
        /// the other four listed types and any unlisted type. A StunKnockBackState context gives
        /// true here but false in AllowsNonCombatCondition, which rejects all seven listed types.
        /// With ActionConditionRules as the current type, all eight tests in this class return
        /// false.
        /// </summary>
        public bool AllowsCombatConditionTypes(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false for ActionConditionRules, TutorialStepRules, StunKnockBackState,
        /// UiDebugActions and UnitStep. Returns true for TutorialStepRules2, LevelConditionRules2
        /// and any unlisted type, because the fallback is true.
        /// </summary>
        public bool IsLimitedConditionType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false for ActionConditionRules, UiDebugActions and UnitStep. Returns true for
        /// the remaining four listed types and for any unlisted type.
        /// </summary>
        public bool IsSelectiveConditionType(ConditionContext context) {
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(ActionConditionRules)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(TutorialStepRules)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(StunKnockBackState)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UiDebugActions)) {
                return false;
            }
            if (context.GetCurrentConditionType() == typeof(LevelConditionRules2)) {
                return true;
            }
            if (context.GetCurrentConditionType() == typeof(UnitStep)) {
                return false;
            }
            return true;
        }
        public ConditionEnum GetAttackStanceCondition() {
            return ConditionEnum.AutoAttack;
        }
        public ConditionEnum GetAutoAttackStateCondition() {
            return ConditionEnum.AutoAttack;
        }
        public void SetOverrideButtonArgument(ConditionContext context) {
            context.SetArgument("OverrideBtn");
        }
        public void SetSeparatorArguments(ConditionContext context) {
            // Sends two single-character arguments, the pipe first and then the period.
            context.SetArgument("|");
            context.SetArgument(".");
        }
        public void SetSkyPrefabArguments(ConditionContext context) {
            // Sends two fixed message literals in this order; neither depends on the context.
            context.SetArgument("Префаб неба уровня должен быть назначен");
            context.SetArgument("Commit Update Error. Status ");
        }
        public void SetShellUpdateArguments(ConditionContext context) {
            context.SetArgument("shell");
            context.SetArgument("Update");
        }
        public void SetKeyArgument(ConditionContext context) {
            context.SetArgument("key");
        }
        /// <summary>
        /// Called by Enter, which means this pair is what every Enter sends. The strings are passed
        /// exactly as written.
        /// </summary>
        public void SetAutoAttackBeginArguments(ConditionContext context) {
            context.SetArgument("BegineAutoAttack");
            context.SetArgument("EndMove");
        }
        /// <summary>
        /// Sends the same "totalplaytime" literal as SetPlaytimeArguments, but preceded here by
        /// "hero_id".
        /// </summary>
        public void SetHeroPlaytimeArguments(ConditionContext context) {
            context.SetArgument("hero_id");
            context.SetArgument("totalplaytime");
        }
        public ConditionEnum GetKnockBackStateCondition() {
            return ConditionEnum.KnockBack;
        }
        public void PlayEndAutoAttackSound(ConditionContext context) {
            // Uses as an audio key the same "EndAutoAttack" string that SetEndAutoAttackArgument
            // sends as an argument.
            context.PlayAudio("EndAutoAttack");
        }
        public void PlayAttackSound(ConditionContext context) {
            context.PlayAudio("attack");
        }
        public void PlayChestSound(ConditionContext context) {
            context.PlayAudio("chest");
        }
        public void SetStarsArgument(ConditionContext context) {
            context.SetArgument("stars");
        }
        public void SetDropChanceLogArgument(ConditionContext context) {
            // The literal ends with a separator and carries no value; nothing is appended to it
            // here.
            context.SetArgument("Логировать шанс дропа в терминал - ");
        }
        public void PlaySntpConnectError(ConditionContext context) {
            // The connection error message itself is passed as the audio key.
            context.PlayAudio("Error to connect Telravo SNTP ");
        }
        public ConditionEnum GetMoveForwardStateCondition() {
            return ConditionEnum.MoveForward;
        }
        public ConditionEnum GetSkillStateCondition() {
            return ConditionEnum.Skill;
        }
        public ConditionEnum GetSkillActionCondition() {
            return ConditionEnum.Skill;
        }
        public void PlayHitSound(ConditionContext context) {
            context.PlayAudio("hit");
        }
        public void SetPlusArgument(ConditionContext context) {
            // Sends a single plus sign as the whole argument.
            context.SetArgument("+");
        }
        public void SetShowPlaytimeArgument(ConditionContext context) {
            context.SetArgument("Показать время игры");
        }
    }
}
