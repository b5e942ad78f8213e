/*
 * Describes a gate as serialized data: its list of levels, a timer and a localized description,
 * plus a check that rejects a gate with no levels or without a positive timer span.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine.Events;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class GateAsset : Scriptable
	{
		#region Fields

		[ComponentType(typeof(LevelAsset), int.MaxValue, false)]
		[Tooltip("Levels")]
		public List<LevelAsset> levels;
		[Tooltip("Timer")]
		public TimerAsset timer;
		[Tooltip("Description")]
		public StringLocalizationAsset descript;

		#endregion
		#region Inherit

		public virtual string ValidateRequiredAssets ()
		{
			if (levels == null || levels.Count == 0) {
				return "Список уровней должен быть назначен";
			}
			// A span of zero or less fails. Levels are checked first, so their message wins when
			// both checks would fail.
			if (timer.GetSpanFromSeconds1().TotalSeconds <= 0)
				return "Таймер не может быть равен нулую";
			return null;

		}

		#endregion
	}
}
