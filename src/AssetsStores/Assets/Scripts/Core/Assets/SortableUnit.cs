namespace Defense.Core.Assets {
	/// <summary>
	/// Generator unit reduced to the value it is sorted by (its power).
	/// </summary>
	public struct SortableUnit {
		public int value;

		public static explicit operator SortableUnit(GeneratorUnit unit) {
			SortableUnit sortable;
			sortable.value = unit.Power;
			return sortable;
		}
	}
}
