/*
 * Converts numeric action ids into movement and skip events for the mechanic, changes the skin for
 * a step, passes combo count and weapon damage to the health component, and runs a timed pause
 * during which isEnabled is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;

namespace Defense.LevelGame
{
    public partial class DCharacterController<TScriptable, TMechanic> : SpineScriptable<TScriptable, TMechanic>, IActionReceiver, Telravo.IGameCharacter where TScriptable : Defense.Core.Assets.CharacterAssets where TMechanic : CharacterMechanic<TScriptable> 
    {
        /// <summary>
        /// Ids "1" to "4" map to left, right, up and down moves, and "5" maps to EnableSkip; each
        /// event carries an empty string and this game object, and any other id does nothing.
        /// </summary>
        protected virtual void InvokeAction(string actionId)
        {
            if( actionId == "1" )
            {
                Mechanic.InvokeActoinEvent( ActionEvent.LeftMove, string.Empty, this.gameObject ) ;
            }
            else if( actionId == "2" )
            {
                Mechanic.InvokeActoinEvent( ActionEvent.RightMove, string.Empty, this.gameObject ) ;
            }
            else if( actionId == "3" )
            {
                Mechanic.InvokeActoinEvent( ActionEvent.UPMove, string.Empty, this.gameObject ) ;
            }
            else if( actionId == "4" )
            {
                Mechanic.InvokeActoinEvent( ActionEvent.DownMove, string.Empty, this.gameObject ) ;
            }
            else if( actionId == "5" )
            {
                Mechanic.InvokeActoinEvent( ActionEvent.EnableSkip, string.Empty, this.gameObject ) ;
            }
        }
        private void SetStep(int step)
        {      
            ApplySkinName(step);
        }

        private void RegisterState()
        {
            // The last argument is true only when this controller is a HeroController.
            Health.ConfigureRandomSteps(Mechanic.ComboCount, GetWeaponDamage(), this is HeroController);
        }

        private IEnumerator AutoAttackCoroutine()
        {
            isEnabled = false;
            // isEnabled stays false for GameConfig.FadeDelay seconds of scaled game time, because
            // WaitForSeconds follows Time.timeScale.
            yield return new WaitForSeconds(GameConfig.FadeDelay) ;
            isEnabled = true;
            yield break;
        }
    }
}
