/*
 * Animates a horizontal UI bar made of RectTransforms. The SetBarValue variants turn a value into
 * a target right edge on targetRect, and each frame Update moves fillRect's right edge up toward
 * that target at moveSpeed units per second, snapping down at once when the target is at or below
 * it. On a drop, trailRect stays at the old level for delaySeconds and then slides down to meet
 * the fill. barWidth and lastValue come from ResetBarState or one of its identical twins, so one
 * of those must run before any SetBarValue variant; until then barWidth is 0.
 */
using UnityEngine;
using System.Collections;

namespace Defense.GUI
{
	public class GUIBarController : MonoBehaviour
	{
		public RectTransform fillRect;
		
		private bool activating;
		public float moveSpeed;
		public float delaySeconds;
		
		/// <summary>
		/// Cleared when a drop starts DelayedFlagRoutine and set again once delaySeconds pass;
		/// while true, the trail slides toward the fill, and it stays true until the next drop.
		/// </summary>
		private bool activateHoldingTime;
		public RectTransform targetRect;
		/// <summary>
		/// Optional: every SetBarValue variant skips the margin step when this is null.
		/// </summary>
		public RectTransform marginRect;
		
		private RectTransform ownRect;

		/// <summary>
		/// Fetches this object's RectTransform on first use and reuses it afterwards.
		/// </summary>
		private RectTransform OwnRect
		{
			get
			{
				if (ownRect == null){ownRect = GetComponent<RectTransform>();}
				return ownRect;
			}
		}
		
		/// <summary>
		/// Set only by the reset-style methods; each SetBarValue variant subtracts its own fixed
		/// amount from it to get the usable width.
		/// </summary>
		private float barWidth;
		
		/// <summary>
		/// The previous value passed to a SetBarValue variant, used to tell a rise from a drop.
		/// </summary>
		private float lastValue;
		public RectTransform trailRect;
		
		/// <summary>
		/// Holds the trail still for delaySeconds after a drop, then lets Update start shrinking
		/// it.
		/// </summary>
		IEnumerator DelayedFlagRoutine ()
		{
			
			activateHoldingTime = false;
			yield return new WaitForSeconds(delaySeconds);
			activateHoldingTime = true;
			
		}
		
		/// <summary>
		/// The trail only ever moves left toward the fill, and only after the hold delay.
		/// </summary>
		void Update () {
			
			if (activateHoldingTime)
			{
				if (fillRect.offsetMax.x < trailRect.offsetMax.x)
				{
					float trailX = trailRect.offsetMax.x - moveSpeed * Time.deltaTime;
					trailRect.offsetMax = new Vector2(trailX, trailRect.offsetMax.y);
				}
			}
			// The fill rises gradually, but any target at or left of it is copied straight across,
			// so a drop shows instantly while the trail marks the lost part.
			if(targetRect.offsetMax.x > fillRect.offsetMax.x)
			{
				float fillX = fillRect.offsetMax.x + moveSpeed * Time.deltaTime;
				fillRect.offsetMax = new Vector2(fillX, fillRect.offsetMax.y);
				
			} else {
				fillRect.offsetMax = targetRect.offsetMax;
			}
		}
		
		/// <summary>
		/// Stores the width and starting value and copies the fill's current edge into the target,
		/// so the fill has nothing to move toward and stays put until the next value arrives.
		/// </summary>
		internal void ResetBarState(float width, float startValue)
		{
			lastValue = startValue;
			barWidth = width;
			targetRect.offsetMax = fillRect.offsetMax;
		}
		
		/// <summary>
		/// Performs the same one-frame step as Update, so calling it while Update also runs
		/// advances the bar twice in that frame.
		/// </summary>
		public void StepBarHighlight()
		{
			if (activateHoldingTime){
				if (fillRect.offsetMax.x < trailRect.offsetMax.x)
				{
					float trailX = trailRect.offsetMax.x - moveSpeed * Time.deltaTime;
					trailRect.offsetMax = new Vector2(trailX, trailRect.offsetMax.y);
				}
			}
			if(targetRect.offsetMax.x > fillRect.offsetMax.x)
			{
				float fillX = fillRect.offsetMax.x + moveSpeed * Time.deltaTime;
				fillRect.offsetMax = new Vector2(fillX, fillRect.offsetMax.y);
				
			} else {
				fillRect.offsetMax = targetRect.offsetMax;
			}
		}
		
		/// <summary>
		/// Sets only the x of this object's own right offset and keeps its y.
		/// </summary>
		internal void SetCachedRectExtent(float value)
		{
			OwnRect.offsetMax = new Vector2(value, OwnRect.offsetMax.y);
		}
		
		/// <summary>
		/// Example: barWidth 200.064 gives usableWidth 200, and value 25 gives fillOffset 50, so
		/// the target edge x is -150. Value 100 gives x 0, the full width.
		/// </summary>
		internal void SetBarValue(float value, float secondaryValue = 0)
		{
			float usableWidth = barWidth - 0.064f;
			
			float fillOffset = (usableWidth / 100) * value;
			float marginOffset = (usableWidth / 100) * secondaryValue;
			targetRect.offsetMax = new Vector2(-(usableWidth - fillOffset), fillRect.offsetMax.y);
			if (marginRect != null)
			{
				float marginStart = usableWidth - marginOffset;
				
				// This is true when secondaryValue is 0, and then offsetMin.x becomes usableWidth;
				// otherwise it comes out as marginOffset.
				if (marginStart == usableWidth)
					marginStart = 0;
				
				marginRect.offsetMin = new Vector2(usableWidth-marginStart,marginRect.offsetMin.y);
			}
			// On a rise, the trail jumps straight to the new target, so it never trails behind a
			// growing fill.
			if (value > lastValue) {
				trailRect.offsetMax = targetRect.offsetMax;
			}
			// Coroutines can only start on an active, enabled component; a drop while inactive
			// leaves the trail-hold flag as it was.
			if (value < lastValue && isActiveAndEnabled)
			{
				StartCoroutine (DelayedFlagRoutine());
			}
			lastValue = value;
		}
		
		
		/// <summary>
		/// Follows the same steps as SetBarValue, with different constants for usable width, scale
		/// and the zero-margin case.
		/// </summary>
		internal void SetBarValueMedium(float value, float secondaryValue = 0)
		{
			float usableWidth = barWidth - 989f;
			
			float fillOffset = (usableWidth / 1306f) * value;
			float marginOffset = (usableWidth / 682f) * secondaryValue;
			targetRect.offsetMax = new Vector2(-(usableWidth - fillOffset), fillRect.offsetMax.y);
			if (marginRect != null)
			{
				float marginStart = usableWidth - marginOffset;
				
				if (marginStart == usableWidth)
					marginStart = 718f;
				
				marginRect.offsetMin = new Vector2(usableWidth-marginStart,marginRect.offsetMin.y);
			}
			if (value > lastValue) {
				trailRect.offsetMax = targetRect.offsetMax;
			}
			if (value < lastValue && isActiveAndEnabled)
			{
				StartCoroutine (DelayedFlagRoutine());
			}
			lastValue = value;
		}
		
		internal void SetCachedRectMax(float value)
		{
			OwnRect.offsetMax = new Vector2(value, OwnRect.offsetMax.y);
		}
		
		/// <summary>
		/// Performs the same per-frame step as Update.
		/// </summary>
		public void StepBarMotion()
		{
			if (activateHoldingTime){
				if (fillRect.offsetMax.x < trailRect.offsetMax.x)
				{
					float trailX = trailRect.offsetMax.x - moveSpeed * Time.deltaTime;
					trailRect.offsetMax = new Vector2(trailX, trailRect.offsetMax.y);
				}
			}
			if(targetRect.offsetMax.x > fillRect.offsetMax.x)
			{
				float fillX = fillRect.offsetMax.x + moveSpeed * Time.deltaTime;
				fillRect.offsetMax = new Vector2(fillX, fillRect.offsetMax.y);
				
			} else {
				fillRect.offsetMax = targetRect.offsetMax;
			}
		}
		
		internal void SetCachedRectWidth(float value)
		{
			OwnRect.offsetMax = new Vector2(value, OwnRect.offsetMax.y);
		}
		
		/// <summary>
		/// Performs the same per-frame step as Update.
		/// </summary>
		public void StepBarAnimation()
		{
			if (activateHoldingTime){
				if (fillRect.offsetMax.x < trailRect.offsetMax.x)
				{
					float trailX = trailRect.offsetMax.x - moveSpeed * Time.deltaTime;
					trailRect.offsetMax = new Vector2(trailX, trailRect.offsetMax.y);
				}
			}
			if(targetRect.offsetMax.x > fillRect.offsetMax.x)
			{
				float fillX = fillRect.offsetMax.x + moveSpeed * Time.deltaTime;
				fillRect.offsetMax = new Vector2(fillX, fillRect.offsetMax.y);
				
			} else {
				fillRect.offsetMax = targetRect.offsetMax;
			}
		}
		
		/// <summary>
		/// Does the same as ResetBarState.
		/// </summary>
		internal void RestoreBarPosition(float width, float startValue)
		{
			lastValue = startValue;
			barWidth = width;
			targetRect.offsetMax = fillRect.offsetMax;
		}
		
		/// <summary>
		/// Does the same as ResetBarState.
		/// </summary>
		internal void SyncBarPosition(float width, float startValue)
		{
			lastValue = startValue;
			barWidth = width;
			targetRect.offsetMax = fillRect.offsetMax;
		}
		
		/// <summary>
		/// Does the same as ResetBarState.
		/// </summary>
		internal void ReseedBarPosition(float width, float startValue)
		{
			lastValue = startValue;
			barWidth = width;
			targetRect.offsetMax = fillRect.offsetMax;
		}
		
		/// <summary>
		/// Does the same as ResetBarState.
		/// </summary>
		internal void RealignBarPosition(float width, float startValue)
		{
			lastValue = startValue;
			barWidth = width;
			targetRect.offsetMax = fillRect.offsetMax;
		}
		
		/// <summary>
		/// Follows the same steps as SetBarValue, with its own constants for usable width, scale
		/// and the zero-margin case.
		/// </summary>
		internal void SetBarValueWide(float value, float secondaryValue = 0)
		{
			float usableWidth = barWidth - 1741f;
			
			float fillOffset = (usableWidth / 479) * value;
			float marginOffset = (usableWidth / 963) * secondaryValue;
			targetRect.offsetMax = new Vector2(-(usableWidth - fillOffset), fillRect.offsetMax.y);
			if (marginRect != null)
			{
				float marginStart = usableWidth - marginOffset;
				
				if (marginStart == usableWidth)
					marginStart = 999f;
				
				marginRect.offsetMin = new Vector2(usableWidth-marginStart,marginRect.offsetMin.y);
			}
			if (value > lastValue) {
				trailRect.offsetMax = targetRect.offsetMax;
			}
			if (value < lastValue && isActiveAndEnabled)
			{
				StartCoroutine (DelayedFlagRoutine());
			}
			lastValue = value;
		}
		
		/// <summary>
		/// Performs the same per-frame step as Update.
		/// </summary>
		public void StepBarTrail()
		{
			if (activateHoldingTime){
				if (fillRect.offsetMax.x < trailRect.offsetMax.x)
				{
					float trailX = trailRect.offsetMax.x - moveSpeed * Time.deltaTime;
					trailRect.offsetMax = new Vector2(trailX, trailRect.offsetMax.y);
				}
			}
			if(targetRect.offsetMax.x > fillRect.offsetMax.x)
			{
				float fillX = fillRect.offsetMax.x + moveSpeed * Time.deltaTime;
				fillRect.offsetMax = new Vector2(fillX, fillRect.offsetMax.y);
				
			} else {
				fillRect.offsetMax = targetRect.offsetMax;
			}
		}
		
		/// <summary>
		/// Performs the same per-frame step as Update.
		/// </summary>
		public void StepBarSmoothing()
		{
			if (activateHoldingTime){
				if (fillRect.offsetMax.x < trailRect.offsetMax.x)
				{
					float trailX = trailRect.offsetMax.x - moveSpeed * Time.deltaTime;
					trailRect.offsetMax = new Vector2(trailX, trailRect.offsetMax.y);
				}
			}
			if(targetRect.offsetMax.x > fillRect.offsetMax.x)
			{
				float fillX = fillRect.offsetMax.x + moveSpeed * Time.deltaTime;
				fillRect.offsetMax = new Vector2(fillX, fillRect.offsetMax.y);
				
			} else {
				fillRect.offsetMax = targetRect.offsetMax;
			}
		}
		
		/// <summary>
		/// Follows the same steps as SetBarValue, with its own constants for usable width, scale
		/// and the zero-margin case.
		/// </summary>
		internal void SetBarValueNarrow(float value, float secondaryValue = 0)
		{
			float usableWidth = barWidth - 484f;
			
			float fillOffset = (usableWidth / 1606f) * value;
			float marginOffset = (usableWidth / 1997f) * secondaryValue;
			targetRect.offsetMax = new Vector2(-(usableWidth - fillOffset), fillRect.offsetMax.y);
			if (marginRect != null)
			{
				float marginStart = usableWidth - marginOffset;
				
				if (marginStart == usableWidth)
					marginStart = 1568f;
				
				marginRect.offsetMin = new Vector2(usableWidth-marginStart,marginRect.offsetMin.y);
			}
			if (value > lastValue) {
				trailRect.offsetMax = targetRect.offsetMax;
			}
			if (value < lastValue && isActiveAndEnabled)
			{
				StartCoroutine (DelayedFlagRoutine());
			}
			// Recorded last, after the comparisons above, so the next call compares against this
			// value.
			lastValue = value;
		}
	}
}
