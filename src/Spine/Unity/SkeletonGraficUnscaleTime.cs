/*
 * Advances a SkeletonGraphic by unscaled delta time, so its animation keeps running even when
 * Time.timeScale is zero.
 */
using UnityEngine;

namespace Spine.Unity
{
	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	[RequireComponent(typeof(CanvasRenderer), typeof(RectTransform))]
	public class SkeletonGraficUnscaleTime : SkeletonGraphic
	{
		public override void Update ()
		{
			if (freeze) {
				return;
			} 

			this.Update (Time.unscaledDeltaTime);
		}
	}
}
