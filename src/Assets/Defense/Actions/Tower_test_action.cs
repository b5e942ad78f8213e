/*
 * Fires one shell immediately and a second shell half a second later.
 */
namespace Defense.Actions {
using Defense.LevelGame;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Tower_test_action : Defense.LevelGame.Action , IActionScript
{
private void FireShell () {
        
// Integer Random.Range excludes its upper bound, so the first argument is 0 or 1.
SpawnShellAt (UnityEngine.Random.Range (0, 2), 0, new Vector2 (0f, 0f), CollisionType . HeroCollision , false , SpawnLane . Right);
        
}

    public void Begine(string parameter) {
        FireShell () ;
DelayedCallback (0.5f , ( ) => { FireShell () ; });

    }

}

}
