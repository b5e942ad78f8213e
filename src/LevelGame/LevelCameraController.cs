/*
 * Moves the camera along the x axis only, either by easing it toward a target plus an offset or by
 * letting the player drag it with touch events from LevelTouchController. In both modes the camera
 * is held between LeftBound and RightBound, inset by half the visible world width so the view's
 * edges stay inside them. Prepare sets the target and snaps the camera to it. Start measures the
 * screen and subscribes to touch. While a drag is active, following is suspended.
 */
using Telravo;
using static Telravo.Delegates;
using UnityEngine;
namespace Defense.LevelGame
{
	[RequireComponent(typeof(Camera))]
	public class LevelCameraController : MonoBehaviour
	{
		public float DragSensitivity = 1f;
		public bool SubscribeToTouch;
		public float DragThreshold;
		public float TargetOffsetX;
		public float FollowSpeed;
		public Transform LeftBound;
		public Transform RightBound;
		private Transform target;
		private float screenWorldWidth;
		private Camera cam;
		private bool isDragging;
		private Vector2 dragStartScreenPosition;
		private Vector3 dragStartCameraPosition;
		/// <summary>
		/// The value -1 marks the length as not yet computed, and the getter fills it on first use.
		/// It reads cam, so it needs Start to have run first.
		/// </summary>
		private float worldUnitLength = -1f;
		private float WorldUnitLength
		{
			get
			{
				if (this.worldUnitLength == -1f)
				{
					this.worldUnitLength = CameraUtils.GetWorldUnitLength(this.cam);
				}
				return this.worldUnitLength;
			}
		}
		private float GetMinX()
		{
			// The view's centre stops half a screen inside the bound. For example, a left bound at
			// 0 and a width of 10 give a minimum of 5.
			return this.LeftBound.position.x + this.screenWorldWidth / 2f;
		}
		private float GetMaxX()
		{
			return this.RightBound.position.x - this.screenWorldWidth / 2f;
		}
		private Vector3 WithX(float x)
		{
			return new Vector3(x, base.transform.position.y, base.transform.position.z);
		}
		public void Prepare(Transform target)
		{
			this.target = target;
			base.transform.position = this.WithX(target.position.x + this.TargetOffsetX);
		}
		private void OnTouchBegan(Vector2 screenPosition)
		{
			this.dragStartScreenPosition = screenPosition;
			this.dragStartCameraPosition = base.transform.position;
			this.isDragging = true;
		}
		private void OnTouchMoved(Vector2 screenPosition)
		{
			// Drags are ignored while the game is paused.
			if (Time.timeScale == 0f)
			{
				return;
			}
			if (Mathf.Abs(screenPosition.x - this.dragStartScreenPosition.x) < this.DragThreshold)
			{
				return;
			}
			// The threshold is taken off the finger's offset so movement starts from zero and does
			// not jump. With a threshold of 20, a finger 30 pixels right of its start counts as 10
			// pixels.
			Vector3 a = this.cam.ScreenToViewportPoint(screenPosition - this.dragStartScreenPosition + new Vector2((screenPosition.x < this.dragStartScreenPosition.x) ? this.DragThreshold : (-this.DragThreshold), 0f));
			Vector3 b = new Vector3(a.x * this.WorldUnitLength * this.DragSensitivity, 0f, 0f);
			// The camera moves opposite to the finger, measured from where it stood when the touch
			// began.
			base.transform.position = this.dragStartCameraPosition - b;
			if (base.transform.position.x <= this.GetMinX())
			{
				base.transform.position = this.WithX(this.GetMinX());
				return;
			}
			if (base.transform.position.x >= this.GetMaxX())
			{
				base.transform.position = this.WithX(this.GetMaxX());
			}
		}
		private void OnTouchEnded(Vector2 screenPosition)
		{
			this.dragStartScreenPosition = Vector2.zero;
			this.isDragging = false;
		}
		private void OnDestroy()
		{
			// The events are static, so the handlers must be removed here or they would still be
			// called after this controller is destroyed.
			LevelTouchController.TouchBegan -= new SingleAction<Vector2>(this.OnTouchBegan);
			LevelTouchController.TouchMoved -= new SingleAction<Vector2>(this.OnTouchMoved);
			LevelTouchController.TouchEnded -= new SingleAction<Vector2>(this.OnTouchEnded);
		}
		private void Start()
		{
			this.screenWorldWidth = CameraUtils.GetWorldScreenWidth(Camera.main);
			this.cam = base.GetComponent<Camera>();
			if (!this.SubscribeToTouch)
			{
				return;
			}
			LevelTouchController.TouchBegan += new SingleAction<Vector2>(this.OnTouchBegan);
			LevelTouchController.TouchMoved += new SingleAction<Vector2>(this.OnTouchMoved);
			LevelTouchController.TouchEnded += new SingleAction<Vector2>(this.OnTouchEnded);
		}
		public void Update()
		{
			if (this.target == null || this.isDragging)
			{
				return;
			}
			// The camera is pinned at the edge only when the target's goal position also lies past
			// it.
			if (base.transform.position.x <= this.GetMinX() && this.target.position.x + this.TargetOffsetX <= this.GetMinX())
			{
				base.transform.position = this.WithX(this.GetMinX());
				return;
			}
			if (base.transform.position.x >= this.GetMaxX() && this.target.position.x + this.TargetOffsetX >= this.GetMaxX())
			{
				base.transform.position = this.WithX(this.GetMaxX());
				return;
			}
			// The step is a fraction of the remaining gap. At 60 fps with FollowSpeed 5, about 8%
			// of the gap closes each frame.
			base.transform.position = Vector3.Lerp(base.transform.position, this.WithX(this.target.position.x + this.TargetOffsetX), Time.deltaTime * this.FollowSpeed);
		}
	}
}
