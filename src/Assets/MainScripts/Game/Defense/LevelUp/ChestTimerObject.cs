/*
 * Ties a chest timer to an EventSettingAsset by passing the given duration, a fixed object key, no
 * condition and the timer name "chest" to the LevelUpTimerObject base.
 */
using System;
using UnityEngine;
using Telravo.Soomla;
using Telravo.LevelUp;
using Defense.Core.Assets;

namespace Defense.LevelUp {
	public class ChestTimerObject : LevelUpTimerObject
	{
		public static readonly string ObjectKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] {56, 39, 141}, true);

		/// <summary>
		/// A compile-time constant, so referencing code gets the value built in at compile time.
		/// </summary>
		public const string TimerName = "chest";

		public ChestTimerObject(StorageManager storageManager, EventSettingAsset asset, TimeSpan duration) : base( storageManager, asset, duration, ObjectKey, null, TimerName){}

	}
}
