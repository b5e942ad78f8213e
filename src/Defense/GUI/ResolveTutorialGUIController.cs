/*
 * Forwards a UI button press to the player controller to resolve the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;

namespace Defense.GUI{
public class ResolveTutorialGUIController : MonoBehaviour {
public void ResolveButton(){
    Singleton<PlayerController>.Instance2.ResolveTutorial();
}
}
}
