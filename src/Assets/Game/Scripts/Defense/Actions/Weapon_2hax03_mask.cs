/*
 * When the action begins, spawns an empty from the controller at index 0; the action name is not
 * used.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Weapon_2hax03_mask : Action, IActionScript
    {
		public Weapon_2hax03_mask()
        {
            
        }
		public void Begine(string ActionName) {
			SpawnEmptyFromController(0);
		}
	}
}
