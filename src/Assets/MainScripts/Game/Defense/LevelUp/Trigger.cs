using System;
using System.Collections.Generic;
using UnityEngine;
using Telravo.Soomla;
using Defense.Core.Assets;

namespace Defense.LevelUp {
	/// <summary>
	/// The player's one-time triggers (tutorial steps, first-launch seeding, popups shown once): a trigger is
	/// active until it is fired, and the fired ones are saved. The last one created is the one PlayerStateChecks use.
	/// </summary>
	[Serializable]
	public class Trigger : PersistentRecord
	{
		public static readonly string ObjectKey = "triggers";

		[SerializeField]
		private List<string> fired = new List<string>();

		internal static Trigger Current { get; private set; }

		public Trigger(StorageManager storageManager) : base(storageManager, ObjectKey)
		{
			Current = this;
		}

		/// <summary>True while the trigger was not fired yet.</summary>
		public bool IsActive(TriggerAsset trigger)
		{
			return trigger != null && !fired.Contains(trigger.id);
		}

		/// <summary>Fires the trigger: it is no longer active, and this is saved.</summary>
		public void Fire(TriggerAsset trigger)
		{
			if (trigger == null || fired.Contains(trigger.id))
			{
				return;
			}
			fired.Add(trigger.id);
			SaveToNew();
		}
	}
}
