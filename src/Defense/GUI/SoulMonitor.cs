/*
 * On start, asks GuiMessenger to show a soul monitor under this transform.
 */
using UnityEngine;

namespace Defense.GUI
{
    public class SoulMonitor : MonoBehaviour
    {
        public bool IsEnabled = false;

        void Start()
        {
            GuiMessenger.ShowSoulMonitor(this.transform, IsEnabled);
        }
    }
}
