/*
 * Starting the skill grants mask 0, plays sound 0 and spawns an effect, then swaps the player to
 * skin 1 after 0.5 s and back to skin 0 at 19.9 s.
 */
using Defense.LevelGame;
using System;
using UnityEngine;
namespace Defense.Actions
{
public class Skill_Berserker : Defense.LevelGame.Action, IActionScript
{
private void EndRage()
{
this.SetSkinOnPlayer(0);
this.PlayAudioOneShot(1);
}
public void Begine(string parameter)
{
this.GrantMask(0);
this.PlayAudioOneShot(0);
this.SpawnEffectFromOthers(0, 0, default(UnityEngine.Vector2), true, SpawnLane.Left);
this.DelayedCallback(0.5f, new System.Action(this.StartRage));
// Both delays count from Begine, so skin 1 shows for about 19.4 seconds (19.9 − 0.5).
this.DelayedCallback(19.9f, new System.Action(this.EndRage));
}
private void StartRage()
{
this.ShakeCamera(0.4f);
this.SetSkinOnPlayer(1);
}
// Constructors
public Skill_Berserker()
{
}
}
}
