using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static Telravo.Delegates;

namespace Defense.LevelGame{
	public class LevelTouchController : MonoBehaviour{
		
		public static event SingleAction<Vector2> TouchMoved;
		public static event SingleAction<Vector2> TouchBegan;
		public static event SingleAction<Vector2> TouchEnded;
		public static event SingleAction<Vector2> MouseInput;
		public bool ProcessUiTouches;
		public void Update(){
		if(Input.touchCount > 0 && (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(Input.touchCount - 1).fingerId) || ProcessUiTouches)){
		Touch touch = Input.GetTouch(Input.touchCount - 1);
		if(touch.phase == TouchPhase.Began){
		if(LevelTouchController.TouchBegan != null)
		LevelTouchController.TouchBegan(touch.position);}

				
		
		if(touch.phase == TouchPhase.Ended){
		if(LevelTouchController.TouchEnded != null)
		LevelTouchController.TouchEnded(touch.position);}

				
		
		
		if(touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved){
		if(LevelTouchController.TouchMoved != null)
		LevelTouchController.TouchMoved(touch.position);}
		}else if(LevelTouchController.MouseInput != null)
		LevelTouchController.MouseInput(Input.mousePosition);
		}
	}
}
