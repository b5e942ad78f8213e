/*
 * Scripted action that heals by 100 when begun and ignores its argument.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions;

public class Kingrider_selfheal : Defense.LevelGame.Action, IScriptedAction
{
	public void Begine(string argument)
	{
		Heal(100f);
	}
}
