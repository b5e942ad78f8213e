/*
 * Applies the same pattern as Forceshield01_manasteal to a smaller set of variants. Each method
 * holds a literal default and, in play mode, replaces it with a stat of LevelController's
 * ActiveHero times a factor. The amount then goes to one inherited mana method. The hero is read
 * anew on each call.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Some method names repeat those in Forceshield01_manasteal with different stat, factor or
    /// target, so behavior depends on which class handles the call.
    /// </summary>
    public class Forceshield02_manasteal : Action, IActionScript
    {
        /// <summary>
        /// GetMaximumManaA × 1771 for AddMana; 2 gives 3542.
        /// </summary>
        public void ManaStealByRateK(string argument)
        {
            float _productivescore = 143;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 1771f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 1707 goes to ReplenishMana.
        /// </summary>
        public void ManaStealByLevelM(string argument)
        {
            float _productivescore = 1293;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1707f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// Same computation as Forceshield01_manasteal.Begine: 2.5% of MaxMana goes to RestoreMana,
        /// so MaxMana 400 gives 10, and 0 is passed outside play mode.
        /// </summary>
        public void Begine(string argument)
        {
            float _productivescore = 0;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 0.025f;
            }
            RestoreMana(_productivescore);
        }

        public void ManaStealByLevelN(string argument)
        {
            float _productivescore = 663;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1107f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// MaxMana × 100 goes to AddManaOnController; MaxMana 5 gives 500.
        /// </summary>
        public void ManaStealByMaxManaJ(string argument)
        {
            float _productivescore = 138;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 100f;
            }
            AddManaOnController(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthA × 812 for AddManaOnController.
        /// </summary>
        public void ManaStealByLevelO(string argument)
        {
            float _productivescore = 897;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 812f;
            }
            AddManaOnController(_productivescore);
        }

        public void ManaStealByScaleM(string argument)
        {
            float _productivescore = 381;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 611f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// Shares its name with a method in Forceshield01_manasteal but reads GetMaximumManaA × 388
        /// and targets AddManaOnController, where that one uses MaxMana × 415 and AddMana.
        /// </summary>
        public void ManaStealByScaleN(string argument)
        {
            float _productivescore = 1038;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 388f;
            }
            AddManaOnController(_productivescore);
        }

        public void ManaStealByRateL(string argument)
        {
            float _productivescore = 594;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 423f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 1344 for RestoreMana; a health value of 2 gives 2688.
        /// </summary>
        public void ManaStealByRateM(string argument)
        {
            float _productivescore = 220;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 1344f;
            }
            RestoreMana(_productivescore);
        }
    }
}
