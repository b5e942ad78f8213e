using Defense.Core.Assets;
using Defense.GameFields;
using Defense.LevelGame;
using Defense.Projectiles;
using Defense.SimpleElements;
using Defense.Towers;
using Defense.UI;
using Defense.Units;
using Defense.Units.UnitState;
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
