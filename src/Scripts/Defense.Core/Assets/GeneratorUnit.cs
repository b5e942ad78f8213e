/*
 * A weighted spawn entry. Weight reads the weight field and its setter ignores writes, and Power
 * is the value a SortableUnit carries for sorting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public struct GeneratorUnit : Telravo.IWeighted
	{
		[Tooltip("Unit")]
		public List<UnitAsset> unitAsset;
		[Tooltip("Power")]
		public int Power;
		[Tooltip("Weight")]
		public int weight;
		public int line;
		public float position;

		public int Weight { get => weight; set {} }
	}
}
