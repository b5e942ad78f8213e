using UnityEngine;
using UnityEngine.UI;
using GreatArcStudios;
using Telravo;
using Symbols;
using Defense.Missions;

namespace Defense.GUI{
public class ResolveTutorialGUIController : MonoBehaviour {
public void ResolveButton(){
    Singleton<PlayerController>.Instance2.ResolveTutorial();
}
}
}
