namespace Defense.GUI
{
    using System;
    using Telravo;
    using UnityEngine;
    using UnityEngine.UI;

    [RequireComponent(typeof(Animator))]
    public class NotificationGUIController : DialogWindowsController
    {
        public static OneArgEvent<NotificationGUIController> WindowBroadcaster
            = new OneArgEvent<NotificationGUIController>();

        private Action continueAction;

        public void CloseWindow()
        {
            Destroy(gameObject);
        }

        public void ContinueButton()
        {
            if (continueAction != null)
            {
                continueAction();
            }

            this.CloseButton();
        }

        public void SetArgs(Action continueAction, Button continueButton)
        {
            this.continueAction = continueAction;
            if (continueButton != null)
            {
                continueButton.onClick.AddListener(this.ContinueButton);
            }

            WindowBroadcaster.Invoke(this);
        }

        public override void CloseButton()
        {
            this.CloseWindow();
        }
    }
}
