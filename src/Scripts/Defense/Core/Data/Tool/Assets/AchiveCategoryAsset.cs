/*
 * Holds a talent category's sprite icon; its check returns a message when the icon is unset and
 * null otherwise.
 */
using System;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class AchiveCategoryAsset : global::Telravo.Serialized.Scriptable
	{
		[Tooltip("Icon Select")]
		public SpriteAsset icon;

		public virtual string CheckIconMissing05()
		{
			return (!(icon == null)) ? null : "Иконка категории таланта должна быть назначенна";
		}
	}
}
