/*
 * Pairs an effect prefab with a duration, in which 0 means the effect is endless.
 */
using System;
using UnityEngine;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class FXAsset : Scriptable
	{
		[Tooltip("Prefab")]
		public PrefabAsset prefab;
		[Tooltip("Duration (0 - endless)")]
		public float duration;
	}
}
