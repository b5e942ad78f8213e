/*
 * Ignores its parameter; calls SpawnEmptyFromController and PlayAudioOneShot, each with index 0.
 */
using System;
using UnityEngine;
using Defense;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Runes_weapons_FX : LevelGame.Action, IScriptedAction
	{
		public void Begine(string parameter)
		{
			SpawnEmptyFromController(0);
			PlayAudioOneShot(0);
		}
	}
}
