/*
 * Places one unit or empty entry on a wave's timeline by line and position percentage. The
 * three-argument constructor sets unit, line and position and leaves empty null.
 */
using System;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class TimelineGraf
	{
		[Tooltip("Unit")]
		public UnitAsset unit;
		[Tooltip("Empty")]
		public EmptyAsset empty;
		[Tooltip("Line")]
		public int line;
		[Tooltip("Position (%)")]
		public float position;

		public TimelineGraf()
		{
		}

		public TimelineGraf(UnitAsset unit, int line, float position)
		{
			this.unit = unit;
			this.line = line;
			this.position = position;
		}
	}
}
