/*
 * On start, asks GuiMessenger to show a stars monitor under this transform.
 */
using UnityEngine;

namespace Defense.GUI
{
    public class StarsMonitor : MonoBehaviour
    {
        void Start()
        {
            GuiMessenger.ShowStarsMonitor(this.transform);
        }
    }
}
