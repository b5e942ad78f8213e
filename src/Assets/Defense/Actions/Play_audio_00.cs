/*
 * When begun, plays audio entry 0 once through the inherited helper, ignoring the parameter.
 */
namespace Defense.Actions {
using Defense.LevelGame;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Play_audio_00 : Defense.LevelGame.Action , IActionScript
{
    public void Begine(string parameter) {
        
PlayAudioOneShot (0);
        
}
    public Play_audio_00 ()
{ }
}

}
