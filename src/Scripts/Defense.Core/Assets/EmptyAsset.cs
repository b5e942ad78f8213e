/*
 * An action asset that adds only a livetime value; a TimelineGraf can hold one of these.
 */
using System;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class EmptyAsset : ActionAsset
	{
		[Tooltip("Livetime")]
		public float livetime;
	}
}
