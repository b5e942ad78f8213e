/*
 * Turns live touches, replayed touches and the mouse position into static events, once per frame.
 * Update reports the newest touch by phase unless it is over UI and ProcessUiTouches is off.
 * Without such a touch, it repeats a held replay position as a move, or else reports the mouse.
 * The replay callbacks set the held state that Update reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static Telravo.Delegates;

namespace Defense.LevelGame{
	public class LevelTouchController : MonoBehaviour, Telravo.TouchHandler, Telravo.DragHandler{
		
		public static event SingleAction<Vector2> TouchMoved;
		public static event SingleAction<Vector2> TouchBegan;
		public static event SingleAction<Vector2> TouchEnded;
		public static event SingleAction<Vector2> MouseInput;
		public bool ProcessUiTouches;
		private bool replayHeld;
		private Vector2 replayPosition;
		public void Update(){
		// Only the newest touch (index touchCount - 1) is checked and reported, so earlier fingers
		// are ignored.
		if(Input.touchCount > 0 && (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(Input.touchCount - 1).fingerId) || ProcessUiTouches)){
		Touch touch = Input.GetTouch(Input.touchCount - 1);
		if(touch.phase == TouchPhase.Began){
		if(LevelTouchController.TouchBegan != null)
		LevelTouchController.TouchBegan(touch.position);}

				
		
		if(touch.phase == TouchPhase.Ended){
		if(LevelTouchController.TouchEnded != null)
		LevelTouchController.TouchEnded(touch.position);}

				
		
		
		// Stationary counts as moved, so a resting finger keeps sending its position every frame.
		if(touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved){
		if(LevelTouchController.TouchMoved != null)
		LevelTouchController.TouchMoved(touch.position);}
		}else if(replayHeld){
		// A held replay takes precedence over the mouse and resends its last position each frame.
		if(LevelTouchController.TouchMoved != null)
		LevelTouchController.TouchMoved(replayPosition);
		}else if(LevelTouchController.MouseInput != null)
		LevelTouchController.MouseInput(Input.mousePosition);
		}
		
		// a replayed touch (GrabRecordController) is a finger held where it was last put, as a live one
		public void OnTouchBegine(Vector2 position){
		replayHeld = true;
		replayPosition = position;
		if(LevelTouchController.TouchBegan != null)
		LevelTouchController.TouchBegan(position);}
		
		public void OnTouchEnded(Vector2 position){
		replayHeld = false;
		if(LevelTouchController.TouchEnded != null)
		LevelTouchController.TouchEnded(position);}
		
		/// <summary>
		/// Only the stored position changes here; the move event is raised by Update on the next
		/// frame.
		/// </summary>
		public void OnDrag(Vector2 position){
		replayHeld = true;
		replayPosition = position;}
		
		/// <summary>
		/// Ending a drag clears the held state and raises TouchEnded, the same as a touch end.
		/// </summary>
		public void OnDragEnded(Vector2 position){
		OnTouchEnded(position);}
	}
}
