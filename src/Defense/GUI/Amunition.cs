/*
 * Shows an on/off state on a UI Image by swapping between two assigned sprites.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class Amunition : MonoBehaviour
    {
        /// <summary>
        /// Must be assigned before Repaint is called.
        /// </summary>
        public Image TargetImage;
        public Sprite InactiveSprite;
        public Sprite ActiveSprite;

        public void Repaint(bool active)
        {
            this.TargetImage.sprite = active ? this.ActiveSprite : this.InactiveSprite;
        }
    }
}
