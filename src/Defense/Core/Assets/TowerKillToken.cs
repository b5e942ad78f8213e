/*
 * Describes a tower kill and tests whether one kill meets a set of configured filters. A token
 * built with the three-argument constructor carries the tower, weapon and shield involved. A token
 * set up through the public fields holds the criteria, and each criterion is active only while its
 * bool flag is true. Matches runs on the criteria token with the kill token as its argument and
 * rejects on the first enabled filter that fails. Every instance hands out the same static event
 * through GetSignal.
 */
namespace Defense.Core.Assets
{
    [System.Serializable]
    public class TowerKillToken : global::Defense.Core.Assets.Token
    {
        /// <summary>
        /// Only the first entry's id is compared, and only while _towerAssetId is set. A null or
        /// empty list switches the id filter off instead of failing it.
        /// </summary>
        public System.Collections.Generic.List<global::Defense.Core.Assets.TowerAsset> towerList;
        public UnitClass towerClass;
        public System.Collections.Generic.List<global::Defense.Core.Assets.WeaponAsset> weaponList;
        public AssetClass weaponClass;
        public global::Defense.Core.Assets.WeaponType weaponType;
        public System.Collections.Generic.List<global::Defense.Core.Assets.WeaponAsset> shieldList;
        public AssetClass shieldClass;
        public global::Defense.Core.Assets.WeaponType shieldType;
        /// <summary>
        /// Each flag enables one filter in Matches. With all of them false, every token matches.
        /// </summary>
        public bool _towerAssetId = false;
        public bool _towerClass = false;
        public bool _weaponAssetid = false;
        public bool _weaponClass = false;
        public bool _weaponType = false;
        public bool _shieldAssetId = false;
        public bool _shieldClass = false;
        public bool _shieldType = false;
        /// <summary>
        /// These hold the kill's data and are set only by the three-argument constructor. Matches
        /// reads them from the argument token, never from this one.
        /// </summary>
        private global::Defense.Core.Assets.TowerAsset tower;
        private global::Defense.Core.Assets.WeaponAsset weapon;
        private global::Defense.Core.Assets.WeaponAsset shield;
        /// <summary>
        /// Static, so all instances and every GetSignal call share this single event object.
        /// </summary>
        public static global::Telravo.ThreeArgEvent<global::Defense.Core.Assets.Token, TokenKind, bool> TokenEvent = new global::Telravo.ThreeArgEvent<global::Defense.Core.Assets.Token, TokenKind, bool>();

        public override global::Telravo.ThreeArgEvent<global::Defense.Core.Assets.Token, TokenKind, bool> GetSignal()
        {
            return global::Defense.Core.Assets.TowerKillToken.TokenEvent;
        }

        public override bool Matches(global::Defense.Core.Assets.Token token)
        {
            // Here this holds the criteria and other holds the kill being tested.
            global::Defense.Core.Assets.TowerKillToken other = token as global::Defense.Core.Assets.TowerKillToken;
            if (this._towerAssetId && this.towerList != null && this.towerList.Count > 0)
            {
                // The null test goes through UnityEngine.Object so Unity's equality is used. A
                // missing tower fails an enabled id filter rather than skipping it.
                if (((UnityEngine.Object)other.tower == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.tower.id != this.towerList[0].id)
                {
                    return false;
                }
            }

            if (this._towerClass)
            {
                if (((UnityEngine.Object)other.tower == (UnityEngine.Object)null))
                {
                    return false;
                }

                // Passes if any of the tower's three unit classes equals towerClass. For example,
                // classes (A, X, B) with towerClass X pass, while (A, B, C) fail.
                if (((other.tower.unit_class1 != this.towerClass) && (other.tower.unit_class2 != this.towerClass)) && (other.tower.unit_class3 != this.towerClass))
                {
                    return false;
                }
            }

            // The weapon id filter follows the tower's rule: first list entry only, and off when
            // the list is null or empty.
            if (this._weaponAssetid && this.weaponList != null && this.weaponList.Count > 0)
            {
                if (((UnityEngine.Object)other.weapon == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.weapon.id != this.weaponList[0].id)
                {
                    return false;
                }
            }

            if (this._weaponClass)
            {
                if (((UnityEngine.Object)other.weapon == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.weapon.Class != this.weaponClass)
                {
                    return false;
                }
            }

            if (this._weaponType)
            {
                if (((UnityEngine.Object)other.weapon == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.weapon.type != this.weaponType)
                {
                    return false;
                }
            }

            // The shield is also a WeaponAsset, so it gets the same id, Class and type checks as
            // the weapon, but against its own field.
            if (this._shieldAssetId && this.shieldList != null && this.shieldList.Count > 0)
            {
                if (((UnityEngine.Object)other.shield == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.shield.id != this.shieldList[0].id)
                {
                    return false;
                }
            }

            if (this._shieldClass)
            {
                if (((UnityEngine.Object)other.shield == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.shield.Class != this.shieldClass)
                {
                    return false;
                }
            }

            if (this._shieldType)
            {
                if (((UnityEngine.Object)other.shield == (UnityEngine.Object)null))
                {
                    return false;
                }

                if (other.shield.type != this.shieldType)
                {
                    return false;
                }
            }

            // Reached once every enabled filter has passed, including the case where none are
            // enabled.
            return true;
        }

        /// <summary>
        /// Leaves tower, weapon and shield null, so tokens made this way serve only as criteria.
        /// </summary>
        public TowerKillToken()
        {
        }

        public TowerKillToken(global::Defense.Core.Assets.TowerAsset SerializedTower, global::Defense.Core.Assets.WeaponAsset SerializedWeapon, global::Defense.Core.Assets.WeaponAsset SerializedShield)
        {
            this.tower = SerializedTower;
            this.weapon = SerializedWeapon;
            this.shield = SerializedShield;
            // Each kill token built here sets the inherited playload to 1.
            this.playload = 1;
        }
    }
}
