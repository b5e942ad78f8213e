/*
 * Orders SortableUnit items by ascending value and returns -1, 0 or 1.
 */
using System.Collections.Generic;

namespace Defense.Core.Assets {
	public class ValueComparer : IComparer<SortableUnit> {
		public int Compare(SortableUnit x, SortableUnit y) {
			if (x.value > y.value) {
				return 1;
			}
			else if (x.value < y.value) {
				return -1;
			}
			else {
				return 0;
			}
		}
	}
}
