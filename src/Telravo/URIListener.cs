/*
 * On any pointer click on this object, opens an app store page in the system browser, with the app
 * id taken from Suffix.
 */
using UnityEngine.EventSystems;

namespace Telravo
{
    using UnityEngine;

    public class URIListener : MonoBehaviour, IPointerClickHandler
    {
        public string Suffix;
        public string Note;

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            RateUpButton();
        }

        public void RateUpButton()
        {
			// Suffix is appended unescaped as the id query value.
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + Suffix);
        }
    }
}
