/*
 * When the action begins, applies damage equal to float value 0, with 0f as the second argument;
 * the action name is not used.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Weapon_2hax04_empty : Action, IActionScript
    {
		public Weapon_2hax04_empty()
        {
            
        }
		public void Begine(string ActionName) {
			ApplyDamage(GetFloatValue(0), 0f);
		}
	}
}
