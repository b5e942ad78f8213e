/*
 * Part of a Spine-animated character controller: a coroutine that waits 0.2 seconds, equips the
 * broken weapon from the asset database through the level controller, then spawns the
 * weapon-broken effect at HeroTransform.
 */
using Defense.Core.Assets;
using Telravo;
using Spine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelGame
{
    [RequireComponent(typeof(SkeletonAnimation))]
    public partial class DCharacterController<TScriptable, TMechanic> : SpineScriptable<TScriptable, TMechanic>, IActionReceiver, IGameCharacter
    where TScriptable : CharacterAssets
    where TMechanic : CharacterMechanic<TScriptable>
    {
        private enum MoveDirection
        {
            Idle = 0,
            Active = 1,
            Cooldown = 2
        }

        /// <summary>
        /// Has to be started as a coroutine: the equip and the effect run only after the enumerator
        /// is resumed past the wait.
        /// </summary>
        private IEnumerator BuyBrokenWeapon()
        {
            yield return new RealtimeWait(0.2f);
            Singleton<LevelController>.Instance2.EquipWeapon(Singleton<AssetDataBaseManager>.Instance2.GetBrokenWeapon(), true);
            // Spawning comes after equipping, so the effect follows the weapon swap in the same
            // resumed step.
            Singleton<LevelController>.Instance2.SpawnFx(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().weaponBrokenEffect, Singleton<LevelController>.Instance2.HeroTransform, Vector3.zero, true, null);
        }
    }
}
