/*
 * Scripted action whose Begine creates a fully opaque red light effect with fixed settings.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class CreatLightAction : Action, IScriptedAction
	{
		public void Begine(string debug)
		{
			CreateLightEffect (0.1f, 0f, 0.1f, 3f, new Color32(255, 0, 0, 255));
		}
	}
}
