/*
 * Begine ignores its parameter and passes audio id 0 once to the inherited PlayAudioOneShot.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions{

public class Wolf_howl_audio : Defense.LevelGame.Action, IActionScript {

	public Wolf_howl_audio () {}

	public void Begine (string parameter){

		int audioId = 0;
		this.PlayAudioOneShot(audioId);
	}
}
}
