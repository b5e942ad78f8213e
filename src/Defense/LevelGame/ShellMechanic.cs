/*
 * Wraps a ShellAsset and exposes its projectile settings (gravity, velosity, lifetime, collision
 * and splash values, target mask chances) as read-only properties and getter methods. The class
 * holds no fields of its own; every member reads the inherited Asset when called, so nothing is
 * cached. The CreateEffect methods build a hit result on each call from data in
 * Actions.LevelEvents plus this shell's asset. The CreateFadedEffect methods take such a result
 * and pass it, with the asset's splash_fading and a distance, to
 * CombatFormulas.ApplyArmorReduction.
 */
using System.Collections.Generic;
using Defense.Core.Assets;
using UnityEngine;

namespace Defense.LevelGame
{
    /// <summary>
    /// Binding the generic Mechanic base to ShellAsset gives the Asset that every member here
    /// reads. A returned value is whatever the asset holds at the moment of the call.
    /// </summary>
    public class ShellMechanic
        : Mechanic<ShellAsset>
    {
        /// <summary>
        /// Vector2 is a struct, so callers get a copy; changing its x or y does not alter the
        /// asset.
        /// </summary>
        internal Vector2 Gravity
        {
            get
            {
                return Asset.gravity;
            }
        }
        /// <summary>
        /// This is the same UnityEngine.Vector2 type as Gravity, written with its full namespace,
        /// and it is read from the asset's velosity field.
        /// </summary>
        internal UnityEngine.Vector2 Velocity
        {
            get
            {
                return Asset.velosity;
            }
        }

        internal bool SplashDamage
        {
            get
            {
                return Asset.splash_damage;
            }
        }
        internal bool RotateToVelocity
        {
            get
            {
                return Asset.rotateToVelocity;
            }
        }
        /// <summary>
        /// The int is passed through unchanged; this class does not filter out zero or negative
        /// counts.
        /// </summary>
        internal int CollisionCount
        {
            get
            {
                return Asset.collision_count;
            }
        }

        /// <summary>
        /// There is no range check or clamp here, so a stored value such as 1.5 or -0.2 reaches
        /// callers exactly as it is.
        /// </summary>
        internal float CollisionChance
        {
            get
            {
                return Asset.collision_chance;
            }
        }
        internal float SplashChance
        {
            get
            {
                return Asset.splash_chance;
            }
        }
        /// <summary>
        /// The float comes straight from splash_radius with no conversion or validation in this
        /// class.
        /// </summary>
        internal float SplashRadius
        {
            get
            {
                return Asset.splash_radius;
            }
        }
        /// <summary>
        /// The lifetime value is returned as stored, with no unit conversion here.
        /// </summary>
        internal float Lifetime
        {
            get
            {
                return Asset.lifetime;
            }
        }
        internal float GroundCollisionHeight
        {
            get
            {
                return Asset.groundCollisionHeight;
            }
        }
        internal float Radius
        {
            get
            {
                return Asset.radius;
            }
        }
        /// <summary>
        /// This flag is read from the asset on each access, so a change to the asset is seen on the
        /// next read.
        /// </summary>
        internal bool Ballistics
        {
            get
            {
                return Asset.ballistics;
            }
        }
        /// <summary>
        /// The list reference held by the asset is returned and this class makes no copy, so a
        /// caller that adds or removes entries changes the asset's data for every later reader.
        /// </summary>
        internal List<MaskAssetChance> TargetMasksChance
        {
            get
            {
                return Asset.targetMasksChance;
            }
        }

        /// <summary>
        /// This returns the ShellAsset instance itself, so edits made through it show up in every
        /// property of this class.
        /// </summary>
        internal ShellAsset GetAsset()
        {
            return Asset;
        }
        /// <summary>
        /// A fresh hit result is built with CreateEffect4, then handed to ApplyArmorReduction with
        /// splash_fading and the given distance. The distance is passed on as given, with no clamp
        /// for zero or negative values.
        /// </summary>
        internal DamageInfo2 CreateFadedEffect(float distance)
        {
            return CombatFormulas.ApplyArmorReduction(Asset.splash_fading, distance, CreateEffect4());
        }
        /// <summary>
        /// The inputs are gathered at call time: the asset, weapon and action from
        /// Actions.LevelEvents, plus this shell's asset. The action's MasksController comes from
        /// GetComponent, which in Unity yields null when the object has no such component. Call
        /// this only while LevelEvents has a current action.
        /// </summary>
        internal DamageInfo2 CreateEffect2()
        {
            return CombatFormulas.CalculateHitDamage(Actions.LevelEvents.GetAsset(), Actions.LevelEvents.GetWeapon(), Asset, Actions.LevelEvents.GetAction().GetComponent<MasksController>());
        }
        /// <summary>
        /// This works like CreateFadedEffect but builds its base hit with CreateEffect3.
        /// </summary>
        internal DamageInfo2 CreateFadedEffect2(float distance)
        {
            return CombatFormulas.ApplyArmorReduction(Asset.splash_fading, distance, CreateEffect3());
        }
        /// <summary>
        /// It makes the same CalculateHitDamage call as CreateEffect2, and the result is recomputed
        /// on every call.
        /// </summary>
        internal DamageInfo2 CreateEffect4()
        {
            return CombatFormulas.CalculateHitDamage(Actions.LevelEvents.GetAsset(), Actions.LevelEvents.GetWeapon(), Asset, Actions.LevelEvents.GetAction().GetComponent<MasksController>());
        }
        /// <summary>
        /// This is the base hit used by both CreateFadedEffect2 and CreateFadedEffect3.
        /// </summary>
        internal DamageInfo2 CreateEffect3()
        {
            return CombatFormulas.CalculateHitDamage(Actions.LevelEvents.GetAsset(), Actions.LevelEvents.GetWeapon(), Asset, Actions.LevelEvents.GetAction().GetComponent<MasksController>());
        }

        /// <summary>
        /// The base hit here comes from CreateEffect, and the distance is again forwarded
        /// unchanged.
        /// </summary>
        internal DamageInfo2 CreateFadedEffect4(float distance)
        {
            return CombatFormulas.ApplyArmorReduction(Asset.splash_fading, distance, CreateEffect());
        }
        /// <summary>
        /// All four CreateEffect methods pass identical arguments, so for the same LevelEvents
        /// state they differ only in which faded variant calls them.
        /// </summary>
        internal DamageInfo2 CreateEffect()
        {
            return CombatFormulas.CalculateHitDamage(Actions.LevelEvents.GetAsset(), Actions.LevelEvents.GetWeapon(), Asset, Actions.LevelEvents.GetAction().GetComponent<MasksController>());
        }

        /// <summary>
        /// Like CreateFadedEffect2, this builds on CreateEffect3, so both faded methods compute
        /// from the same kind of base hit.
        /// </summary>
        internal DamageInfo2 CreateFadedEffect3(float distance)
        {
            return CombatFormulas.ApplyArmorReduction(Asset.splash_fading, distance, CreateEffect3());
        }

        /// <summary>
        /// GetAsset2, GetAsset3 and GetAsset4 return the same object as GetAsset.
        /// </summary>
        internal ShellAsset GetAsset2()
        {
            return Asset;
        }
        internal ShellAsset GetAsset3()
        {
            return Asset;
        }
        internal ShellAsset GetAsset4()
        {
            return Asset;
        }

        /// <summary>
        /// Every getter method from here to the end returns one asset field with no logic,
        /// mirroring the properties above. Numbered variants of a name, such as GetGravity through
        /// GetGravity9, return the same field.
        /// </summary>
        internal float GetGroundCollisionHeight()
        {
            return Asset.groundCollisionHeight;
        }
        internal Vector2 GetGravity()
        {
            return Asset.gravity;
        }
        internal bool GetBallistics()
        {
            return Asset.ballistics;
        }
        /// <summary>
        /// As with TargetMasksChance, this is the asset's own list reference, not a copy.
        /// </summary>
        internal List<MaskAssetChance> GetTargetMasksChance()
        {
            return Asset.targetMasksChance;
        }
        internal List<MaskAssetChance> GetTargetMasksChance2()
        {
            return Asset.targetMasksChance;
        }
        internal float GetGroundCollisionHeight2()
        {
            return Asset.groundCollisionHeight;
        }
        internal float GetSplashRadius()
        {
            return Asset.splash_radius;
        }
        internal List<MaskAssetChance> GetTargetMasksChance3()
        {
            return Asset.targetMasksChance;
        }
        /// <summary>
        /// GetActiveController returns the asset's lifetime as a float, the same value as Lifetime
        /// and GetLifetime2 through GetLifetime6.
        /// </summary>
        internal float GetActiveController()
        {
            return Asset.lifetime;
        }
        internal bool GetRotateToVelocity()
        {
            return Asset.rotateToVelocity;
        }
        internal Vector2 GetGravity2()
        {
            return Asset.gravity;
        }
        internal Vector2 GetGravity3()
        {
            return Asset.gravity;
        }
        internal float GetGroundCollisionHeight3()
        {
            return Asset.groundCollisionHeight;
        }
        internal bool GetRotateToVelocity2()
        {
            return Asset.rotateToVelocity;
        }
        internal Vector2 GetGravity4()
        {
            return Asset.gravity;
        }
        internal float GetSplashChance()
        {
            return Asset.splash_chance;
        }
        internal float GetCollisionChance()
        {
            return Asset.collision_chance;
        }
        internal bool GetBallistics2()
        {
            return Asset.ballistics;
        }
        internal float GetSplashRadius2()
        {
            return Asset.splash_radius;
        }
        internal float GetCollisionChance2()
        {
            return Asset.collision_chance;
        }
        internal bool GetRotateToVelocity3()
        {
            return Asset.rotateToVelocity;
        }
        internal float GetLifetime2()
        {
            return Asset.lifetime;
        }
        /// <summary>
        /// This returns the asset's velosity as a struct copy, the same value as the Velocity
        /// property.
        /// </summary>
        internal Vector2 GetVelocity()
        {
            return Asset.velosity;
        }
        internal float GetGroundCollisionHeight4()
        {
            return Asset.groundCollisionHeight;
        }
        internal bool GetRotateToVelocity4()
        {
            return Asset.rotateToVelocity;
        }
        internal float GetLifetime3()
        {
            return Asset.lifetime;
        }
        /// <summary>
        /// GetLinkedController returns collision_count, matching CollisionCount and the
        /// GetCollisionCount variants.
        /// </summary>
        internal int GetLinkedController()
        {
            return Asset.collision_count;
        }
        internal int GetCollisionCount2()
        {
            return Asset.collision_count;
        }
        internal List<MaskAssetChance> GetTargetMasksChance4()
        {
            return Asset.targetMasksChance;
        }
        internal float GetSplashChance2()
        {
            return Asset.splash_chance;
        }
        internal int GetCollisionCount3()
        {
            return Asset.collision_count;
        }
        internal float GetSplashChance3()
        {
            return Asset.splash_chance;
        }
        internal int GetCollisionCount4()
        {
            return Asset.collision_count;
        }
        internal bool GetSplashDamage()
        {
            return Asset.splash_damage;
        }
        /// <summary>
        /// GetLinkedAsset returns the targetMasksChance list reference, as TargetMasksChance does.
        /// </summary>
        internal List<MaskAssetChance> GetLinkedAsset()
        {
            return Asset.targetMasksChance;
        }
        internal bool GetRotateToVelocity5()
        {
            return Asset.rotateToVelocity;
        }
        internal float GetCollisionChance3()
        {
            return Asset.collision_chance;
        }
        internal List<MaskAssetChance> GetTargetMasksChance6()
        {
            return Asset.targetMasksChance;
        }
        internal float GetCollisionChance4()
        {
            return Asset.collision_chance;
        }
        internal List<MaskAssetChance> GetTargetMasksChance7()
        {
            return Asset.targetMasksChance;
        }
        /// <summary>
        /// GetActionController reads splash_damage, the same bool as SplashDamage.
        /// </summary>
        internal bool GetActionController()
        {
            return Asset.splash_damage;
        }
        internal int GetCollisionCount5()
        {
            return Asset.collision_count;
        }
        internal float GetGroundCollisionHeight5()
        {
            return Asset.groundCollisionHeight;
        }
        internal float GetSplashChance4()
        {
            return Asset.splash_chance;
        }
        internal float GetCollisionChance5()
        {
            return Asset.collision_chance;
        }
        internal float GetSplashRadius3()
        {
            return Asset.splash_radius;
        }
        internal bool GetRotateToVelocity6()
        {
            return Asset.rotateToVelocity;
        }
        internal bool GetBallistics3()
        {
            return Asset.ballistics;
        }
        internal float GetCollisionChance6()
        {
            return Asset.collision_chance;
        }
        internal Vector2 GetVelocity2()
        {
            return Asset.velosity;
        }
        internal bool GetBallistics4()
        {
            return Asset.ballistics;
        }
        internal float GetGroundCollisionHeight6()
        {
            return Asset.groundCollisionHeight;
        }
        internal float GetSplashRadius4()
        {
            return Asset.splash_radius;
        }
        internal float GetSplashRadius5()
        {
            return Asset.splash_radius;
        }
        internal float GetLifetime4()
        {
            return Asset.lifetime;
        }
        internal bool GetBallistics5()
        {
            return Asset.ballistics;
        }
        internal float GetGroundCollisionHeight7()
        {
            return Asset.groundCollisionHeight;
        }
        internal Vector2 GetVelocity3()
        {
            return Asset.velosity;
        }
        internal bool GetBallistics6()
        {
            return Asset.ballistics;
        }
        internal List<MaskAssetChance> GetTargetMasksChance8()
        {
            return Asset.targetMasksChance;
        }
        /// <summary>
        /// GetActionAsset returns splash_radius, equal to SplashRadius and the GetSplashRadius
        /// variants.
        /// </summary>
        internal float GetActionAsset()
        {
            return Asset.splash_radius;
        }
        internal bool GetSplashDamage3()
        {
            return Asset.splash_damage;
        }
        internal float GetLifetime5()
        {
            return Asset.lifetime;
        }
        internal Vector2 GetVelocity4()
        {
            return Asset.velosity;
        }
        /// <summary>
        /// GetMasksController returns the asset's radius. Apart from the Radius property, it is the
        /// only member that reads that field.
        /// </summary>
        internal float GetMasksController()
        {
            return Asset.radius;
        }
        /// <summary>
        /// GetCurrentController returns collision_chance as a float, the same value as
        /// CollisionChance.
        /// </summary>
        internal float GetCurrentController()
        {
            return Asset.collision_chance;
        }
        internal float GetLifetime6()
        {
            return Asset.lifetime;
        }
        internal Vector2 GetVelocity5()
        {
            return Asset.velosity;
        }
        internal Vector2 GetGravity5()
        {
            return Asset.gravity;
        }
        internal Vector2 GetVelocity6()
        {
            return Asset.velosity;
        }
        internal float GetSplashRadius7()
        {
            return Asset.splash_radius;
        }
        internal float GetGroundCollisionHeight8()
        {
            return Asset.groundCollisionHeight;
        }
        internal Vector2 GetGravity6()
        {
            return Asset.gravity;
        }
        internal Vector2 GetGravity7()
        {
            return Asset.gravity;
        }
        /// <summary>
        /// Each GetGravity variant returns a separate copy of the same asset gravity vector.
        /// </summary>
        internal Vector2 GetGravity8()
        {
            return Asset.gravity;
        }
        internal float GetCollisionChance8()
        {
            return Asset.collision_chance;
        }
        internal List<MaskAssetChance> GetTargetMasksChance9()
        {
            return Asset.targetMasksChance;
        }
        internal bool GetRotateToVelocity7()
        {
            return Asset.rotateToVelocity;
        }
        internal float GetCollisionChance9()
        {
            return Asset.collision_chance;
        }
        internal int GetCollisionCount6()
        {
            return Asset.collision_count;
        }
        /// <summary>
        /// GetAttachedMasks returns the splash_damage flag.
        /// </summary>
        internal bool GetAttachedMasks()
        {
            return Asset.splash_damage;
        }
        internal float GetCollisionChance10()
        {
            return Asset.collision_chance;
        }
        internal int GetCollisionCount7()
        {
            return Asset.collision_count;
        }
        internal Vector2 GetGravity9()
        {
            return Asset.gravity;
        }
        /// <summary>
        /// GetCurrentAsset also returns splash_damage, not the asset object.
        /// </summary>
        internal bool GetCurrentAsset()
        {
            return Asset.splash_damage;
        }
        internal int GetCollisionCount8()
        {
            return Asset.collision_count;
        }
        internal bool GetSplashDamage6()
        {
            return Asset.splash_damage;
        }
        internal float GetGroundCollisionHeight9()
        {
            return Asset.groundCollisionHeight;
        }
        internal List<MaskAssetChance> GetTargetMasksChance10()
        {
            return Asset.targetMasksChance;
        }
        /// <summary>
        /// Other members reading splash_damage are SplashDamage, GetSplashDamage, GetSplashDamage3,
        /// GetSplashDamage6, GetActionController, GetAttachedMasks and GetCurrentAsset, and all
        /// give the same result.
        /// </summary>
        internal bool GetSplashDamage7()
        {
            return Asset.splash_damage;
        }
    }

}
