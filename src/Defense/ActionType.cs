/*
 * Describes one serializable action entry: an event, a script type name, a condition index and a
 * load flag, with shallow copying and field-by-field equality.
 */
using System;

namespace Defense
{
	[Serializable]
	public class ActionType : ICloneable
	{
		public ActionEvent actionEvent;

		public string actionScriptType;

		public int conditionIndex;

		public bool disableOnLoad;

		public object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Returns false for null or any object that is not an ActionType; otherwise all four
		/// fields must match.
		/// </summary>
		public override bool Equals(object other)
		{
			ActionType obj = other as ActionType;
			if (obj == null)
			{
				return false;
			}
			return actionEvent == obj.actionEvent && actionScriptType == obj.actionScriptType && conditionIndex == obj.conditionIndex && disableOnLoad == obj.disableOnLoad;
		}
	}
}
