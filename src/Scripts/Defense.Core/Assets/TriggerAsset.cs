/*
 * A scriptable asset with no fields of its own; Trigger keys its fired list by the asset's id.
 */
using System;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class TriggerAsset : Scriptable
	{
	}
}
