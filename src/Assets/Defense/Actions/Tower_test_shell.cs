/*
 * When begun, spawns one effect on the right lane through the inherited SpawnEffectFromOthers,
 * ignoring the parameter.
 */
namespace Defense.Actions {
using Defense.LevelGame;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Tower_test_shell : Defense.LevelGame.Action , IActionScript
{

    public void Begine(string parameter) {
        
SpawnEffectFromOthers (2, 0, new Vector2 (0f, 0f), false , SpawnLane . Right);
        
}

    public Tower_test_shell ()
{ }

}

}
