/*
 * One wave: its time, plus TimelineGraf entries that place units along it.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class WaveAsset : Scriptable
	{
		[Tooltip("Wave Time")]
		public float time;
		[TooltipAttribute2("TimelineDrawer")]
		public List<TimelineGraf> timelineGrafs;
	}
}
