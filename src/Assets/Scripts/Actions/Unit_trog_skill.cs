/*
 * On Begine, calls GrantMask(0) and then SetSkinOnPlayer(1); eventData is ignored.
 */
using UnityEngine;
using System;

namespace Defense.Actions
{
    public class Unit_trog_skill : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string eventData)
        {
            GrantMask(0);
            SetSkinOnPlayer(1);
        }
    }
}
