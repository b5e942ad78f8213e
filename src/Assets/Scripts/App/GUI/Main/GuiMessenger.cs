using UnityEngine;

namespace Defense.GUI
{
    public static class GuiMessenger
    {
        public static void SetLoadingText(string message, string detail)
        {
            MainLoadingController loading = Object.FindObjectOfType<MainLoadingController>();
            if (loading != null)
                loading.UpdateLoadText(message, detail);
        }
    }
}
