/*
 * Each handler maps a named event to one call to an inherited spawn helper: it first builds the
 * position as a local Vector2, then passes it with two integers, a flag and a SpawnLane. eventName
 * is ignored, and with no fields and an empty constructor every handler's arguments stay fixed
 * regardless of call order.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Tower_magic_snow_impact : Defense.LevelGame.Action, IActionScript
	{
		public void PlaySnowBurstLeft(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1080f, 1481f);
			// The Left, Right or Center in a method name does not decide the lane. This one passes
			// SpawnLane.Right, while PlaySnowWaveRight and PlaySnowShockRight pass SpawnLane.Left.
			SpawnEffectAt(0, 1, position, false, SpawnLane.Right);
		}

		public void PlaySnowShockLeft(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(395f, 559f);
			SpawnEffectNode(0, 0, position, false, SpawnLane.Left);
		}

		public void PlaySnowWaveLeft(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(961f, 1110f);
			SpawnEffectOnController(0, 0, position, false, SpawnLane.Left);
		}

		public void PlaySnowBurstRight(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1189f, 1656f);
			SpawnEffectAt(0, 0, position, false, SpawnLane.Right);
		}

		public void PlaySnowBurstCenter(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(213f, 1242f);
			SpawnEffectAt(1, 0, position, true, SpawnLane.Left);
		}

		public void PlaySnowBurstEdge(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1900f, 324f);
			SpawnEffectOnController(0, 0, position, false, SpawnLane.Right);
		}

		public void PlaySnowWaveRight(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1802f, 242f);
			SpawnEffectOnController(1, 0, position, false, SpawnLane.Left);
		}

		public void PlaySnowShockRight(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1563f, 317f);
			SpawnEffectNode(0, 0, position, true, SpawnLane.Left);
		}

		public Tower_magic_snow_impact()
		{
		}

		public void PlaySnowWaveCenter(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1082f, 1013f);
			SpawnEffectOnController(0, 1, position, true, SpawnLane.Left);
		}

		public void PlaySnowFlashLeft(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1634f, 1781f);
			// PlaySnowFlashLeft and PlaySnowFlashRight make the same SpawnEffectFromController
			// call with the same integers, flag and lane; only the position differs.
			SpawnEffectFromController(0, 0, position, true, SpawnLane.Right);
		}

		public void PlaySnowFlashRight(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(1280f, 764f);
			SpawnEffectFromController(0, 0, position, true, SpawnLane.Right);
		}

		public void Begine(string eventName)
		{
			// Begine's vector (0.5, -4) is far smaller than the others in this class, whose
			// components lie between 155 and 1900, and it is the only one with a negative
			// component.
			UnityEngine.Vector2 position = new UnityEngine.Vector2(0.5f, -4f);
			SpawnEffectFromOthers(0, 0, position, true, SpawnLane.Right);
		}

		public void PlaySnowShockCenter(string eventName)
		{
			UnityEngine.Vector2 position = new UnityEngine.Vector2(155f, 982f);
			SpawnEffectNode(1, 0, position, true, SpawnLane.Right);
		}
	}
}
