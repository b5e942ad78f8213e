/*
 * Scripted action that spawns an effect right away and, after a 0.08 delay, an Anchor unit at a
 * random index.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions;

public class Jelly_snowboss_skill : Defense.LevelGame.Action, IScriptedAction
{
	public void Begine(string argument)
	{
		DelayedCallback(0.08f, SpawnRandomUnit);
		SpawnEffectFromOthers(4, 0, Vector2.zero, false, SpawnLane.Right);
	}

	private void SpawnRandomUnit()
	{
		// Integer Random.Range excludes its upper bound, so the index is 0, 1 or 2.
		SpawnUnitInRange(0, UnityEngine.Random.Range(0, 3), EnemyType.Anchor, 0f);
	}
}
