/*
 * Test action that, when begun, writes the float read by GetFloatValue(0) to the Unity console;
 * the argument is ignored.
 */
using UnityEngine;

using System;
using Defense.LevelGame;

#pragma warning disable 0219, 0649, 0675, 1587, 1633, 0618, 0169, 0067,0414,0108
#pragma warning disable 0109,0168
namespace Defense.Actions
{
	public class Test_floatCollection : Defense.LevelGame.Action, IActionScript
	{
		public Test_floatCollection()
		{
		}
		public void Begine(string argument)
		{
			UnityEngine.Debug.Log("Test Float Collection. " + GetFloatValue(0));
		}
	}
}
#pragma warning restore 0219, 0649, 0675, 1587, 1633, 0618, 0169, 0067, 0414, 0108
