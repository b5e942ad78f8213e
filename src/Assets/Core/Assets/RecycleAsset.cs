/*
 * Serializable data holders: a weighted list of key assets, a price in cards and souls, and a row
 * giving a card choose type its weight, color and tag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public struct GeneratorKey : Telravo.IWeighted
	{
		public List<KeyAsset> keys;
		public int weight;

		/// <summary>
		/// Assigning Weight does nothing; only the weight field changes the value it returns.
		/// </summary>
		public int Weight { get => weight; set {} }
	}

    [Serializable]
    public class CardPrice
    {
        public int cards;
        public int souls;
    }

    [Serializable]
    public class CardChooseTypeTable
    {
        public CardChooseType cardChooseType;
        public int weight;
        public Color color;
        public string name_tag;
    }
}
