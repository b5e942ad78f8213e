/*
 * Shows a notification window that holds an optional callback, hooks it to an optional UI button
 * and announces itself to listeners through a static event. SetArgs does the setup: it stores the
 * callback, subscribes the button and then raises WindowBroadcaster. Pressing continue runs the
 * callback and then closes the window. Closing always ends in CloseWindow, which destroys the
 * window's own GameObject, so a window is used once and never reopened.
 */
namespace Defense.GUI
{
    using System;
    using Telravo;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Unity adds an Animator when this component is added, though nothing in this class reads it.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class NotificationGUIController : DialogWindowsController
    {
        /// <summary>
        /// Static, so one event is shared by every notification window and its subscribers stay
        /// registered across windows; SetArgs raises it with the window just set up.
        /// </summary>
        public static OneArgEvent<NotificationGUIController> WindowBroadcaster
            = new OneArgEvent<NotificationGUIController>();

        /// <summary>
        /// Stays null until SetArgs runs and may be set to null there, which is why ContinueButton
        /// checks it.
        /// </summary>
        private Action continueAction;

        public void CloseWindow()
        {
            // Unity defers Destroy to the end of the frame, so code after this call in the same
            // frame still runs; this component goes away with its GameObject.
            Destroy(gameObject);
        }

        public void ContinueButton()
        {
            // A null callback is allowed: the button then only closes the window.
            if (continueAction != null)
            {
                continueAction();
            }

            // The callback runs before closing, while the window still exists; if it throws, this
            // line is skipped and the window stays open.
            this.CloseButton();
        }

        public void SetArgs(Action continueAction, Button continueButton)
        {
            this.continueAction = continueAction;
            // A null button leaves no listener, so only a direct ContinueButton call triggers the
            // callback. Each call adds another listener, so setting up twice with the same button
            // makes one click run ContinueButton twice.
            if (continueButton != null)
            {
                continueButton.onClick.AddListener(this.ContinueButton);
            }

            // Raised last, so listeners see the callback already stored.
            WindowBroadcaster.Invoke(this);
        }

        /// <summary>
        /// Overrides the base close so that every close path destroys the window.
        /// </summary>
        public override void CloseButton()
        {
            this.CloseWindow();
        }

        /// <summary>
        /// These wrappers differ only in name; each passes both arguments to SetArgs unchanged.
        /// </summary>
        public void DisplayWithExit(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void DisplayWithGoOn(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void LaunchWithRelease(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void OpenWithHide(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void OpenWithRelease(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void OpenWithRemove(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void PresentWithConceal(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void PresentWithProceed(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void RaiseWithQuit(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void RevealWithBack(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithClear(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithCollapse(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithConceal(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithContinue(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithFinalize(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithProceed(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithReturn(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithSettle(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithSkip(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithStop(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithSubmit(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void ShowWithWithdraw(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }
        public void SummonWithCancel(Action continueAction, Button continueButton) { this.SetArgs(continueAction, continueButton); }

        /// <summary>
        /// Whatever the name suggests, each of these methods only calls CloseButton and so destroys
        /// the window at once, without running the callback.
        /// </summary>
        public void ClearOnCloseBase() { this.CloseButton(); }
        public void ClearOnDisableHook() { this.CloseButton(); }
        public void ClearOnEnableHook() { this.CloseButton(); }
        public void ClearOnHideAlt() { this.CloseButton(); }
        public void ClearOnOpenBase() { this.CloseButton(); }
        public void ClearOnOpenHook() { this.CloseButton(); }
        public void ClearOnShowHook() { this.CloseButton(); }
        public void ConfirmAndBack() { this.CloseButton(); }
        public void ConfirmAndCancel() { this.CloseButton(); }
        public void ConfirmAndClear() { this.CloseButton(); }
        public void ConfirmAndClose() { this.CloseButton(); }
        public void ConfirmAndCloseOut() { this.CloseButton(); }
        public void ConfirmAndCollapse() { this.CloseButton(); }
        public void ConfirmAndLeave() { this.CloseButton(); }
        public void ConfirmAndResolve() { this.CloseButton(); }
        public void ConfirmAndSettle() { this.CloseButton(); }
        public void ConfirmAndSkip() { this.CloseButton(); }
        public void ConfirmAndUnload() { this.CloseButton(); }
        public void HideBackButtonOnShow() { this.CloseButton(); }
        public void PauseOnOpenFlag() { this.CloseButton(); }
        public void PauseOnShow() { this.CloseButton(); }
        public void ResumeOnShow() { this.CloseButton(); }
        public void StartNoticeCoroutine() { this.CloseButton(); }
        public void TempPauseOnClose() { this.CloseButton(); }
    }
}
