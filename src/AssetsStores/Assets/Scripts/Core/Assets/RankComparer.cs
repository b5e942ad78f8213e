using System.Collections.Generic;

namespace Defense.Core.Assets {
	/// <summary>
	/// Orders units by rank: the highest value comes first.
	/// </summary>
	public class RankComparer : IComparer<SortableUnit> {
		public int Compare(SortableUnit x, SortableUnit y) {
			if (x.value > y.value) {
				return -1;
			}
			else if (x.value < y.value) {
				return 1;
			}
			else {
				return 0;
			}
		}
	}
}
