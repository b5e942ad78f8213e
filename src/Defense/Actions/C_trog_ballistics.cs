/*
 * Each frame with no cooldown running, this checks the hero's horizontal distance. Between 6.5 and
 * 8 units, it calls RollChance(20f), switches the condition to TutorialStepRules2 if the roll
 * succeeds, and starts a ten-second cooldown either way.
 */
using System.Collections;
using Defense.LevelGame;
using UnityEngine;
using Telravo;

namespace Defense.Actions
{
	public class C_trog_ballistics : global::Defense.LevelGame.Action, IActionScript
	{
		private bool isCoolingDown;


		public void Begine(string eventName)
		{
		}


		public void SendEvent(string eventName)
		{
		}


		private void Update()
		{
			if (!isCoolingDown)
			{
				float dist = Mathf.Abs(Singleton<LevelController>.Instance2.HeroTransform.position.x - this.transform.position.x);
				if (dist > 6.5f && dist < 8f)
				{
					bool play = CombatFormulas.RollChance(20f);
					if (play)
					{
						this.ChangeCondition<TutorialStepRules2>();
					}
					base.StartCoroutine(Cooldown());
				}
			}
		}


		private IEnumerator Cooldown()
		{
			// This is set before the wait so that Update stops rolling on the frames that follow.
			isCoolingDown = true;
			yield return new WaitForSeconds(10f);
			isCoolingDown = false;
		}
	}
}
