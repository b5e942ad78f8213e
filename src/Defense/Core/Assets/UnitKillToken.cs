/*
 * Describes a unit kill and also serves as a filter over such kills. An instance built by the
 * eight-argument constructor carries the kill's data in private fields, while an instance whose
 * public lists and flags are set acts as the criterion. Matches is called on the criterion with
 * the event token and runs each enabled check in turn. It returns false at the first check that
 * fails and true when all of them pass. All instances share one static TokenEvent, which GetSignal
 * hands out.
 */
namespace Defense.Core.Assets
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    [Serializable]
    public class UnitKillToken : Token
    {
        #region Properties

        /// <summary>
        /// Only element 0 is compared in Matches, and only when _unitAssetId is set; a null or
        /// empty list lets every unit pass the id check.
        /// </summary>
        public List<UnitAsset> unitList;

        /// <summary>
        /// Matches accepts a unit if any of its three class slots equals this value, provided
        /// _unitClass is set.
        /// </summary>
        public UnitClass unitClass;


        /// <summary>
        /// Like unitList, only the first entry is compared, and a null or empty list leaves the
        /// weapon id unconstrained.
        /// </summary>
        public List<WeaponAsset> weaponList;

        public AssetClass weaponClass;


        public WeaponType weaponType;


        /// <summary>
        /// Compared by its first entry only, the same way as weaponList.
        /// </summary>
        public List<WeaponAsset> shieldList;

        public AssetClass shieldClass;


        public WeaponType shieldType;


        /// <summary>
        /// Unlike the other asset lists, every entry counts here: a shell whose id equals any entry
        /// passes.
        /// </summary>
        public List<ShellAsset> shellList;

        public ShellKind shellType;


        public List<HeroesAsset> heroesList;


        /// <summary>
        /// Used in both roles: on an event token it is the kill's skin index, and on a filter it is
        /// the required value when _skinIndex is set.
        /// </summary>
        public int skinIndex;

        /// <summary>
        /// On a filter only the first mask is required, while on an event token the whole list is
        /// searched for it.
        /// </summary>
        public List<MaskAsset> unitMaskList;


        public List<MaskAsset> heroMaskList;


        #region Booleans

        /// <summary>
        /// Each flag enables one check in Matches, and a cleared flag skips that check, so a filter
        /// with no flags set matches any token.
        /// </summary>
        public bool _unitAssetId;

        public bool _unitClass;


        public bool _weaponAssetid;

        public bool _weaponClass;
        public bool _weaponType;


        public bool _shieldAssetId;

        public bool _shieldClass;
        public bool _shieldType;


        public bool _shellAssetId;


        public bool _heroAssetId;

        public bool _skinIndex;

        public bool _shellType;

        public bool _unitMask;

        public bool _heroMask;

        #endregion



        /// <summary>
        /// Event data, set only by the eight-argument constructor; Matches reads these fields from
        /// the token it is given, never from the filter itself.
        /// </summary>
        UnitAsset unit;

        WeaponAsset weapon;

        WeaponAsset shield;

        ShellAsset shell;

        HeroesAsset hero;

        /// <summary>
        /// Static, so every UnitKillToken returns this same event instance from GetSignal.
        /// </summary>
        public static Telravo.ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new Telravo.ThreeArgEvent<Token, TokenKind, bool>();

        #endregion


        /// <summary>
        /// Leaves the event fields null, so a token made this way fails every enabled check that
        /// requires the matching asset to be present.
        /// </summary>
        public UnitKillToken()
        {
        }

        public UnitKillToken(UnitAsset _unit, WeaponAsset _weapon, WeaponAsset _shield, ShellAsset _shell, HeroesAsset _hero, int _skinIndex, List<MaskAsset> _unitMaskList, List<MaskAsset> _heroMaskList)
        {
            unit = _unit;
            weapon = _weapon;
            shield = _shield;
            shell = _shell;
            hero = _hero;
            skinIndex = _skinIndex;
            playload = 1;
            unitMaskList = _unitMaskList;
            heroMaskList = _heroMaskList;
        }

        public override Telravo.ThreeArgEvent<Token, TokenKind, bool> GetSignal()
        {
            return TokenEvent;
        }


        #region TokenFilter

        public override bool Matches(Token _token)
        {
            // The argument supplies the event data, while the flags and lists read below belong to
            // this filter.
            var _tok = _token as UnitKillToken;
            if (_unitAssetId == true)
            {
                if (unitList != null)
                {
                    // A null or empty list leaves the unit unconstrained even when the flag is
                    // set.
                    if (unitList.Count > 0)
                    {
                        if (_tok.unit == null)
                        {
                            return false;
                        }

                        if (_tok.unit.id != unitList[0].id)
                        {
                            return false;
                        }
                    }
                }
            }
            if (_unitClass == true)
            {
                if (_tok.unit == null)
                {
                    return false;
                }

                // Example: if unitClass is held only in unit_class2, the first and third
                // comparisons are true but the second is false, so the unit passes.
                if (_tok.unit.unit_class1 != unitClass &&
                    _tok.unit.unit_class2 != unitClass &&
                    _tok.unit.unit_class3 != unitClass)
                {
                    return false;
                }
            }


            if (_shellType == true)
            {
                if (_tok.shell == null)
                {
                    return false;
                }

                // The shell passes if either of its two type slots matches shellType.
                if (_tok.shell.shellType1 != shellType &&
                _tok.shell.shellType2 != shellType)
                {
                    return false;
                }
            }


            if (_weaponAssetid == true)
            {
                if (weaponList != null)
                {
                    if (weaponList.Count > 0)
                    {
                        if (_tok.weapon == null)
                        {
                            return false;
                        }

                        if (_tok.weapon.id != weaponList[0].id)
                        {
                            return false;
                        }
                    }
                }
            }
            // The class and type checks need a weapon on the event token even when the id check
            // above was skipped because the list was empty.
            if (_weaponClass == true)
            {
                if (_tok.weapon == null)
                {
                    return false;
                }

                if (_tok.weapon.Class != weaponClass)
                {
                    return false;
                }
            }

            if (_weaponType == true)
            {
                if (_tok.weapon == null)
                {
                    return false;
                }

                if (_tok.weapon.type != weaponType)
                {
                    return false;
                }
            }


            if (_shieldAssetId == true)
            {
                if (shieldList != null)
                {
                    if (shieldList.Count > 0)
                    {
                        if (_tok.shield == null)
                        {
                            return false;
                        }

                        if (_tok.shield.id != shieldList[0].id)
                        {
                            return false;
                        }
                    }
                }
            }
            // The shield checks mirror the weapon checks but read the token's separate shield
            // field.
            if (_shieldClass == true)
            {
                if (_tok.shield == null)
                {
                    return false;
                }

                if (_tok.shield.Class != shieldClass)
                {
                    return false;
                }
            }

            if (_shieldType == true)
            {
                if (_tok.shield == null)
                {
                    return false;
                }

                if (_tok.shield.type != shieldType)
                {
                    return false;
                }
            }


            if (_shellAssetId == true)
            {
                if (shellList != null)
                {
                    if (shellList.Count > 0)
                    {
                        if (_tok.shell == null)
                        {
                            return false;
                        }

                        // Find returns null when no entry in the filter list has the shell's id,
                        // so any listed shell is accepted.
                        var _shellAsset = shellList.Find(_shell => _shell.id == _tok.shell.id);
                        if (_shellAsset == null)
                        {
                            return false;
                        }
                    }
                }
            }

            if (_heroAssetId == true)
            {
                if (heroesList != null)
                {
                    if (heroesList.Count > 0)
                    {
                        if (_tok.hero == null)
                        {
                            return false;
                        }

                        if (_tok.hero.id != heroesList[0].id)
                        {
                            return false;
                        }
                    }
                }
            }
            // Compared on its own, independent of the hero checks; a token built without arguments
            // keeps the int default of zero.
            if (_skinIndex == true)
            {
                if (_tok.skinIndex != skinIndex)
                {
                    return false;
                }
            }


            if (_heroMask == true)
            {
                if (heroMaskList != null)
                {
                    if (heroMaskList.Count > 0)
                    {
                        // A filter mask can only match an event token that carries a non-empty
                        // mask list.
                        if (_tok.heroMaskList == null || _tok.heroMaskList.Count == 0)
                        {
                            return false;
                        }

                        // Only the filter's first mask id is looked for, and any further masks in
                        // heroMaskList are ignored.
                        var _heroMask = _tok.heroMaskList.Find(_mask => _mask.id == heroMaskList[0].id);
                        if (_heroMask == null)
                        {
                            return false;
                        }
                    }
                }
            }

            // Unit mask.
            if (_unitMask == true)
            {
                if (unitMaskList != null)
                {
                    if (unitMaskList.Count > 0)
                    {
                        if (_tok.unitMaskList == null || _tok.unitMaskList.Count == 0)
                        {
                            return false;
                        }

                        // Same rule as for hero masks: the event's unit masks must include the
                        // filter's first unit mask id.
                        var _unitMask = _tok.unitMaskList.Find(_mask => _mask.id == unitMaskList[0].id);
                        if (_unitMask == null)
                        {
                            return false;
                        }
                    }
                }
            }

            // Reached only when every enabled check has passed.
            return true;
        }

        #endregion
    }
}
