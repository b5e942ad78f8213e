/*
 * Extends DamageAsset with projectile settings: a prefab, ballistic and rotation flags, velosity
 * and gravity vectors, lifetime, radius, collision and damage values, and two ShellKind slots. Its
 * string checks read only radius. Each compares radius with one exact value and returns a fixed
 * message on a match, or null otherwise. The compared values are all distinct, so any radius makes
 * at most one check return text. Methods marked override replace DamageAsset's versions and do not
 * call base.
 */
using Telravo;
using Telravo.Serialized;
using System;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class ShellAsset : DamageAsset
    {
        [FieldLabel("Порог, ниже которого снаряд будет уничтожен.")]
        [TooltipAttribute("Ground Collision Height")]
        public float groundCollisionHeight = -3.5f;

        [TooltipAttribute("Shell prefab")]
        public PrefabAsset prefab;

        [TooltipAttribute("Use Ballistic")]
        public bool ballistics;

        [TooltipAttribute("Rotation to velosity")]
        public bool rotateToVelocity;

        [TooltipAttribute("Velosity")]
        public Vector2 velosity;

        [TooltipAttribute("Gravity")]
        public Vector2 gravity;

        [TooltipAttribute("Lifetime")]
        public float lifetime;

        /// <summary>
        /// Every check below compares against this one field.
        /// </summary>
        [TooltipAttribute("Shell Radius")]
        public float radius;

        [TooltipAttribute("Collision Count")]
        public int collision_count;

        [TooltipAttribute("Collision Chance")]
        public float collision_chance;

        [TooltipAttribute("Magic Damage")]
        public float magic_dmg;

        [TooltipAttribute("Ignore dodge mechanics")]
        public bool dodge_ignore;

        [TooltipAttribute("Shell Type 1")]
        public ShellKind shellType1;

        [TooltipAttribute("Shell Type 2")]
        public ShellKind shellType2;

        /// <summary>
        /// This override replaces DamageAsset's ActionValidation30 outright, so the base version's
        /// own test is not evaluated when the method is called on a ShellAsset.
        /// </summary>
        public override string ActionValidation30()
        {
            // This is exact float equality: 1881f matches, while 1880.999f or 1881.001f return
            // null.
            if(radius == 1881)
                return "Оружие по умолчанию должно быть назначенно";

            return null;
        }

        public virtual string GetSlashError()
        {
            if(radius == 297)
                return "/";

            return null;
        }

        public override string ActionValidation38()
        {
            if(radius == 1714)
                return "++++ Monster Hit Back ++++";

            return null;
        }

        public override string ActionValidation02()
        {
            // Returns two spaces. The result looks blank but is non-null, so it still differs from
            // the null returned for every other radius.
            if(radius == 687)
                return "  ";

            return null;
        }

        public override string ActionValidation18()
        {
            // Only an exact 0 produces this message. A negative radius such as -1, or a tiny one
            // such as 0.001, returns null.
            if(radius == 0)
                return "Радиус снаряда должен быть больше 0.";

            return null;
        }

        public virtual string ActionValidation19()
        {
            if(radius == 1083)
                return "loading@save";

            return null;
        }

        public virtual string GetRewardedVideoError()
        {
            if(radius == 1438)
                return "OnRewardedVideoClosed invoke on the game thread";

            return null;
        }

        public virtual string ActionValidation35()
        {
            if(radius == 1596)
                return "skilltree_base_id";

            return null;
        }

        public virtual string ActionValidation08()
        {
            if(radius == 407)
                return "LevelUpEventManager invoke exception ";

            return null;
        }

        public virtual string ActionValidation34()
        {
            if(radius == 996)
                return "RewardGUI";

            return null;
        }

        public virtual string GetCapacityError()
        {
            if(radius == 329)
                return "capacity";

            return null;
        }

        public override string ActionValidation17()
        {
            if(radius == 1614)
                return "Амулеты должны быть назначенны в игру";

            return null;
        }

        public virtual string GetEndMoveError()
        {
            if(radius == 264)
                return "EndMove";

            return null;
        }

        public virtual string GetWeaponChangeError()
        {
            if(radius == 1758)
                return "OnCahnge Weapon ";

            return null;
        }

        /// <summary>
        /// Returns the same text as ActionValidation35 but at radius 1389 instead of 1596, so at
        /// most one of the pair returns it for a given radius.
        /// </summary>
        public virtual string GetSkilltreeBaseError()
        {
            if(radius == 1389)
                return "skilltree_base_id";

            return null;
        }

        public virtual string GetDeleteError()
        {
            if(radius == 675)
                return "delete";

            return null;
        }

        public virtual string GetPlayerError()
        {
            if(radius == 1190)
                return "player";

            return null;
        }

        public virtual string GetComboError()
        {
            if(radius == 1449)
                return "Onehand_combo_3";

            return null;
        }

        public virtual string ActionValidation04()
        {
            if(radius == 348)
                return "parent";

            return null;
        }

        public virtual string GetActionError()
        {
            if(radius == 647)
                return "_From_Action";

            return null;
        }

        public override string ActionValidation16()
        {
            if(radius == 606)
                return "Колличество карточек в магазине должно быть ";

            return null;
        }

        /// <summary>
        /// This override returns a lowercase word at radius 1702. Because base is not called, the
        /// base class's check for this slot is not run.
        /// </summary>
        public override string ActionValidation32()
        {
            if(radius == 1702)
                return "get";

            return null;
        }

        public virtual string GetComboDelayError()
        {
            if(radius == 1601)
                return "CompleteComboDelay";

            return null;
        }

        public virtual string ActionValidation07()
        {
            if(radius == 1771)
                return "Leap Indicator: ";

            return null;
        }

        public override string ActionValidation06()
        {
            if(radius == 265)
                return "AutomaticLauout";

            return null;
        }

        public virtual string GetShellError()
        {
            if(radius == 950)
                return "Shell";

            return null;
        }

        /// <summary>
        /// Returns the same "/" text as GetSlashError, but at radius 1550 rather than 297.
        /// </summary>
        public virtual string GetSeparatorError()
        {
            if(radius == 1550)
                return "/";

            return null;
        }

        public virtual string GetEmptyError()
        {
            if(radius == 309)
                return "?Empty";

            return null;
        }

        /// <summary>
        /// The text matches GetChestGeneratorError in RewardGeneratorAsset, but here it depends on
        /// radius being 532, not on any list.
        /// </summary>
        public virtual string ActionValidation25()
        {
            if(radius == 532)
                return "Генератор бесплатного сундука должен быть назначен";

            return null;
        }

        public virtual string ActionValidation21()
        {
            if(radius == 275)
                return "Категория достижения должна быть назначена";

            return null;
        }

        public override string ActionValidation42()
        {
            // Uses the same two-digit padded template as RunaComboAsset.GetTimerFormatError;
            // formatting 3 with it yields "03:".
            if(radius == 1079)
                return "{0:00}:";

            return null;
        }
    }
}
