/*
 * Potion action whose Begine ignores the event name and only calls the inherited
 * ClearNegativeMasks.
 */
using Defense.Core.Assets;
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.Actions
{
    public class Potion_cleance : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string eventName)
        {
            ClearNegativeMasks();
        }
    }
}
