/*
 * Turns a stat of the active hero into a mana amount and passes it to one of the inherited mana
 * methods. There is one public method per variant, each taking a string argument. Each method
 * starts from a literal default. Only while the game is playing does it replace that default with
 * an ActiveHero stat times a per-method factor. The stat is one of MaxMana, GetMaximumManaA,
 * GetMaximumHealthA, GetMaximumHealthB or GetMaskCount. The amount then goes to AddMana,
 * RestoreMana, IncreaseManaNode, ReplenishMana or AddManaOnController. No state is kept between
 * calls.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// The methods differ in four choices: the edit-mode default, which hero stat is read, the
    /// factor, and which inherited mana method receives the amount. Adding a variant means picking
    /// those four.
    /// </summary>
    public class Forceshield01_manasteal : Action, IActionScript
    {
        /// <summary>
        /// In play mode the amount is MaxMana × 415, so MaxMana 20 gives 8300 for AddMana. Outside
        /// play mode the literal 1970 is passed instead.
        /// </summary>
        public void ManaStealByScaleN(string argument)
        {
            // Fallback that stays in effect when Application.isPlaying is false, i.e. in edit
            // mode, where no hero is looked up.
            float _productivescore = 1970;
            // The guard confines the LevelController singleton and ActiveHero lookup to play mode.
            // The same check appears in each method below.
            if (Application.isPlaying)
            {
                // The hero is fetched on every call rather than cached, so a different ActiveHero
                // between calls is picked up.
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                // Overwrites the default. The result scales linearly with MaxMana, so a hero with
                // MaxMana 0 yields 0 rather than the default.
                _productivescore = _lvl.MaxMana * 415f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// Scales by GetMaximumHealthA rather than a mana stat: a value of 50 gives 50 × 155 = 7750
        /// for RestoreMana.
        /// </summary>
        public void ManaStealByRateA(string argument)
        {
            float _productivescore = 135;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 155f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// Same MaxMana basis as ManaStealByScaleN but with factor 1178 and RestoreMana as the
        /// target; MaxMana 10 gives 11780.
        /// </summary>
        public void ManaStealByMaxManaB(string argument)
        {
            float _productivescore = 1548;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 1178f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// The amount grows with GetMaskCount: a count of 3 gives 453 in play mode, while edit mode
        /// passes 1309.
        /// </summary>
        public void ManaStealByRateB(string argument)
        {
            float _productivescore = 1309;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 151f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// Routes to IncreaseManaNode instead of AddMana or RestoreMana; GetMaximumManaA of 2 gives
        /// 3388.
        /// </summary>
        public void ManaStealByScaleA(string argument)
        {
            float _productivescore = 1901;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 1694f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 709 goes to AddMana, e.g. 4 → 2836.
        /// </summary>
        public void ManaStealByScaleB(string argument)
        {
            float _productivescore = 934;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 709f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// MaxMana × 323 for RestoreMana; MaxMana 10 gives 3230.
        /// </summary>
        public void ManaStealByMaxManaC(string argument)
        {
            float _productivescore = 1288;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 323f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// Uses GetMaximumManaA, not the MaxMana value read by the MaxMana-based methods, with
        /// factor 661.
        /// </summary>
        public void ManaStealByScaleC(string argument)
        {
            float _productivescore = 351;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 661f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// MaxMana × 809 for RestoreMana.
        /// </summary>
        public void ManaStealByMaxManaD(string argument)
        {
            float _productivescore = 1483;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 809f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 507 goes to IncreaseManaNode; 10 gives 5070.
        /// </summary>
        public void ManaStealByLevelA(string argument)
        {
            float _productivescore = 1759;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 507f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumManaA × 1643 for IncreaseManaNode.
        /// </summary>
        public void ManaStealByScaleD(string argument)
        {
            float _productivescore = 1859;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 1643f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthA × 1533 for AddMana; a health value of 2 gives 3066.
        /// </summary>
        public void ManaStealByLevelB(string argument)
        {
            float _productivescore = 1866;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 1533f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 162 for RestoreMana.
        /// </summary>
        public void ManaStealByRateC(string argument)
        {
            float _productivescore = 1199;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 162f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// Follows the same pattern as the mana methods: GetMaximumHealthB × 264 goes to AddMana,
        /// e.g. 10 → 2640, with 1955 used outside play mode.
        /// </summary>
        public void SendEvent(string argument)
        {
            float _productivescore = 1955;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 264f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 1561 for AddMana; a count of 0 yields 0 in play mode.
        /// </summary>
        public void ManaStealByLevelC(string argument)
        {
            float _productivescore = 1021;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1561f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 1237 for AddMana.
        /// </summary>
        public void ManaStealByLevelD(string argument)
        {
            float _productivescore = 1986;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1237f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumManaA × 342 for AddMana; the edit-mode default is 231.
        /// </summary>
        public void ManaStealByScaleE(string argument)
        {
            float _productivescore = 231;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 342f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// Same shape as SendEvent but factor 1909 and ReplenishMana as target; GetMaximumHealthB 3
        /// gives 5727.
        /// </summary>
        public void SendEventAlt(string argument)
        {
            float _productivescore = 926;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 1909f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthA × 1514 goes to ReplenishMana.
        /// </summary>
        public void ManaStealByLevelE(string argument)
        {
            float _productivescore = 306;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 1514f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 212 goes to ReplenishMana.
        /// </summary>
        public void ManaStealByRateF(string argument)
        {
            float _productivescore = 514;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 212f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumManaA × 1908 for ReplenishMana.
        /// </summary>
        public void ManaStealByScaleF(string argument)
        {
            float _productivescore = 1665;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 1908f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 1279 for AddMana.
        /// </summary>
        public void ManaStealByLevelF(string argument)
        {
            float _productivescore = 1702;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1279f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// Despite its MaxMana-style name, the amount comes from GetMaximumHealthB × 74 and goes to
        /// IncreaseManaNode.
        /// </summary>
        public void ManaStealByMaxManaE(string argument)
        {
            float _productivescore = 1838;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 74f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 696 for AddMana.
        /// </summary>
        public void ManaStealByMaxManaF(string argument)
        {
            float _productivescore = 699;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 696f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// The only method in this class that uses AddManaOnController as its target:
        /// GetMaximumHealthA × 1198, e.g. 5 → 5990.
        /// </summary>
        public void ManaStealByLevelG(string argument)
        {
            float _productivescore = 1393;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 1198f;
            }
            AddManaOnController(_productivescore);
        }

        /// <summary>
        /// MaxMana × 757 for RestoreMana; edit mode passes 136.
        /// </summary>
        public void ManaStealByMaxManaG(string argument)
        {
            float _productivescore = 136;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 757f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// MaxMana × 345 for IncreaseManaNode.
        /// </summary>
        public void ManaStealByMaxManaH(string argument)
        {
            float _productivescore = 841;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 345f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 1977 for AddMana.
        /// </summary>
        public void ManaStealByLevelH(string argument)
        {
            float _productivescore = 1032;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1977f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 902 for RestoreMana.
        /// </summary>
        public void ManaStealByLevelI(string argument)
        {
            float _productivescore = 1789;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 902f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// The only method here whose factor is a fraction: it passes 2.5% of MaxMana to
        /// RestoreMana, so MaxMana 200 gives 5.
        /// </summary>
        public void Begine(string argument)
        {
            // Unlike every other default in this class, this one is 0, so edit mode passes 0 to
            // RestoreMana.
            float _productivescore = 0;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 0.025f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 452 for AddMana.
        /// </summary>
        public void ManaStealByScaleG(string argument)
        {
            float _productivescore = 83;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 452f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumManaA × 363 for AddMana.
        /// </summary>
        public void ManaStealByScaleH(string argument)
        {
            float _productivescore = 1133;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 363f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 106 goes to ReplenishMana.
        /// </summary>
        public void ManaStealByRateG(string argument)
        {
            float _productivescore = 1823;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 106f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthA × 360 for IncreaseManaNode.
        /// </summary>
        public void ManaStealByLevelJ(string argument)
        {
            float _productivescore = 1873;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 360f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 435 for IncreaseManaNode.
        /// </summary>
        public void ManaStealByScaleI(string argument)
        {
            float _productivescore = 248;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 435f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 1268 for RestoreMana.
        /// </summary>
        public void ManaStealByRateH(string argument)
        {
            float _productivescore = 1342;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 1268f;
            }
            RestoreMana(_productivescore);
        }

        /// <summary>
        /// MaxMana × 1980 for IncreaseManaNode; MaxMana 10 gives 19800.
        /// </summary>
        public void ManaStealByMaxManaI(string argument)
        {
            float _productivescore = 1812;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 1980f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 1742 for AddMana.
        /// </summary>
        public void ManaStealByScaleJ(string argument)
        {
            float _productivescore = 1015;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 1742f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// GetMaskCount × 1630 goes to ReplenishMana.
        /// </summary>
        public void ManaStealByLevelK(string argument)
        {
            float _productivescore = 1871;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaskCount() * 1630f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumManaA × 88 goes to ReplenishMana.
        /// </summary>
        public void ManaStealByRateI(string argument)
        {
            float _productivescore = 1014;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 88f;
            }
            ReplenishMana(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthB × 1174 for IncreaseManaNode.
        /// </summary>
        public void ManaStealByScaleK(string argument)
        {
            float _productivescore = 1084;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthB() * 1174f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumHealthA × 1448 for AddMana.
        /// </summary>
        public void ManaStealByLevelL(string argument)
        {
            float _productivescore = 887;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumHealthA() * 1448f;
            }
            AddMana(_productivescore);
        }

        /// <summary>
        /// MaxMana × 43 for IncreaseManaNode; MaxMana 100 gives 4300.
        /// </summary>
        public void ManaStealByScaleL(string argument)
        {
            float _productivescore = 801;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.MaxMana * 43f;
            }
            IncreaseManaNode(_productivescore);
        }

        /// <summary>
        /// GetMaximumManaA × 1747 for AddMana, with 201 as the edit-mode default.
        /// </summary>
        public void ManaStealByRateJ(string argument)
        {
            float _productivescore = 201;
            if (Application.isPlaying)
            {
                HeroMechanic _lvl = Telravo.Singleton<LevelController>.Instance2.ActiveHero;
                _productivescore = _lvl.GetMaximumManaA() * 1747f;
            }
            AddMana(_productivescore);
        }
    }
}
