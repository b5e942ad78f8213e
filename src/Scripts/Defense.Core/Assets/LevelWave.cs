/*
 * One step of a level: a delay and the list of waves it runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class LevelWave
	{
		[Tooltip("Delay")]
		public float delay;
		[Tooltip("Wave")]
		public List<WaveAsset> wave;
	}
}
