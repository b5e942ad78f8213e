/*
 * Builds an offer dialog whose buttons dismiss it or load the diamonds scene, with a countdown fed
 * by the level-up tier. Each setup method runs one base-class panel step, adds a close or destroy
 * handler to DismissButton and a scene-load handler to ActionButton, and gives CountdownTimer the
 * tier's GetTimeLeft. Start does the default wiring; the other methods differ only in which base
 * step, handlers and timer method they pick. No listener is removed here, so calling several setup
 * methods on one instance makes one click run every handler added so far.
 */
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Telravo;

namespace Defense.GUI
{
    public class OfferGUIController : DefenseDialogWindowsController
    {
        /// <summary>
        /// Gets a close or destroy handler in each setup method; most targets come from the base
        /// class, but DestroyOwnerNow is overridden in this class.
        /// </summary>
        public UnityEngine.UI.Button DismissButton;
        public UnityEngine.UI.Button ActionButton;
        /// <summary>
        /// Every setup method passes it the same source; only the timer method changes, choosing a
        /// Visible or Hidden variant.
        /// </summary>
        public TimerController CountdownTimer;
        /// <summary>
        /// Adds the same two button handlers as ResumeTimeOnClose, but with the InitializePanel
        /// step and ConnectSourceVisible.
        /// </summary>
        public virtual void OnPauseOffer()
        {
            base.InitializePanel();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnOpen);
            this.ActionButton.onClick.AddListener(this.StartSceneLoad);
            // The tier is read from the singleton at call time rather than kept in a field, so
            // each setup uses the manager's current tier.
            this.CountdownTimer.ConnectSourceVisible(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void ShowBackButtonDirect()
        {
            base.RegisterBackButtonOnShow();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnShow);
            this.ActionButton.onClick.AddListener(this.RequestSceneLoad);
            this.CountdownTimer.AssignSourceVisible(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public virtual void OnEnterOffer()
        {
            base.PauseOverrideOnOpen();
            this.DismissButton.onClick.AddListener(this.CloseButton);
            this.ActionButton.onClick.AddListener(this.StartSceneLoadForced);
            this.CountdownTimer.PinSourceVisible(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void BindCloseHandler()
        {
            base.ShowBackButtonOnClose();
            this.DismissButton.onClick.AddListener(this.DestroyViewOnClose);
            this.ActionButton.onClick.AddListener(this.StartSceneLoadForcedAgain);
            this.CountdownTimer.MountSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void ApplyAndNotify()
        {
            base.StartNoticeOnShow();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnHide);
            this.ActionButton.onClick.AddListener(this.LoadOfferScene);
            this.CountdownTimer.MountSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public virtual void ResumeTimeOnClose()
        {
            base.ClearOnHideBase();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnOpen);
            this.ActionButton.onClick.AddListener(this.StartSceneLoad);
            this.CountdownTimer.ProvideSourceVisible(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void BlockBackButtonOnShow()
        {
            base.ClearOnShowHook();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnClose);
            this.ActionButton.onClick.AddListener(this.RequestSceneLoad);
            this.CountdownTimer.ConnectSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public virtual void ResumeOverrideOnClose()
        {
            base.ReloadPanel();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerObject);
            this.ActionButton.onClick.AddListener(this.StartSceneLoadForced);
            this.CountdownTimer.BindSourceVisible(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void HoldPanel()
        {
            base.ForwardConfirm();
            this.DismissButton.onClick.AddListener(this.DestroyViewOnShow);
            this.ActionButton.onClick.AddListener(this.LoadOfferSceneAgain);
            this.CountdownTimer.AssignSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public virtual void ClearOnDisableHook()
        {
            base.RegisterBackButtonOnShow();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnHide);
            this.ActionButton.onClick.AddListener(this.PrepareSceneLoad);
            this.CountdownTimer.AttachSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        /// <summary>
        /// Also the Dismiss target that TerminateAndNotify adds: each such click runs
        /// ShowBackButtonOnClose and adds another DestroyOwnerOnClose and RequestSceneLoadAgain
        /// pair, so the handler lists grow with every Dismiss click.
        /// </summary>
        public override void DestroyOwnerNow()
        {
            base.ShowBackButtonOnClose();
            this.DismissButton.onClick.AddListener(this.DestroyOwnerOnClose);
            this.ActionButton.onClick.AddListener(this.RequestSceneLoadAgain);
            this.CountdownTimer.ReinstateSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void TerminateAndNotify()
        {
            base.ReloadPanel();
            // Passes this class's own DestroyOwnerNow override, so a Dismiss click re-enters that
            // method's wiring rather than only closing.
            this.DismissButton.onClick.AddListener(this.DestroyOwnerNow);
            this.ActionButton.onClick.AddListener(this.RequestSceneLoad);
            this.CountdownTimer.ReinstateSourceVisible(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public virtual void OnRetryOffer()
        {
            base.ReloadPanel();
            this.DismissButton.onClick.AddListener(this.DestroyViewNow);
            this.ActionButton.onClick.AddListener(this.StartSceneLoad);
            this.CountdownTimer.ReinstateSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        public override void ClearOnOpenBase()
        {
            base.ClearOnShowHook();
            this.DismissButton.onClick.AddListener(this.DestroyViewOnClose);
            this.ActionButton.onClick.AddListener(this.LoadOfferSceneAgain);
            this.CountdownTimer.DetachSourceHidden(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        /// <summary>
        /// Same body as RequestSceneLoad: OpenScene on the diamonds scene with false.
        /// </summary>
        private void RequestSceneLoadAgain()
        {
            Singleton<Telravo.Loader>.Instance2.OpenScene(SceneNames.DiamondsSceneName, false);
        }
        private void RequestSceneLoad()
        {
            Singleton<Telravo.Loader>.Instance2.OpenScene(SceneNames.DiamondsSceneName, false);
        }
        /// <summary>
        /// StartSceneLoad, StartSceneLoadForced and StartSceneLoadForcedAgain all call
        /// LoadSceneSync on the diamonds scene and differ only in the flag, which is false here and
        /// true in the other two.
        /// </summary>
        private void StartSceneLoad()
        {
            Singleton<Telravo.Loader>.Instance2.LoadSceneSync(SceneNames.DiamondsSceneName, false);
        }
        private void StartSceneLoadForced()
        {
            Singleton<Telravo.Loader>.Instance2.LoadSceneSync(SceneNames.DiamondsSceneName, true);
        }
        private void PrepareSceneLoad()
        {
            // The only handler that uses the loader's NLFHHJFMOEL call; ClearOnDisableHook is the
            // only method that attaches it.
            Singleton<Telravo.Loader>.Instance2.NLFHHJFMOEL(SceneNames.DiamondsSceneName, false);
        }
        private void StartSceneLoadForcedAgain()
        {
            Singleton<Telravo.Loader>.Instance2.LoadSceneSync(SceneNames.DiamondsSceneName, true);
        }
        /// <summary>
        /// Same body as LoadOfferScene; HoldPanel and ClearOnOpenBase attach this copy.
        /// </summary>
        private void LoadOfferSceneAgain()
        {
            Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(SceneNames.DiamondsSceneName, true);
        }
        /// <summary>
        /// base.Start runs before the listeners are added. Dismiss then goes to CloseButton and
        /// Action to LoadOfferScene, and the timer gets its source through SetAsset; setup methods
        /// called later add to these handlers rather than replacing them.
        /// </summary>
        public override void Start()
        {
            base.Start();
            this.DismissButton.onClick.AddListener(this.CloseButton);
            this.ActionButton.onClick.AddListener(this.LoadOfferScene);
            this.CountdownTimer.SetAsset(Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Tier.GetTimeLeft);
        }
        /// <summary>
        /// Added as a listener by Start and ApplyAndNotify.
        /// </summary>
        private void LoadOfferScene()
        {
            Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(SceneNames.DiamondsSceneName, true);
        }
    }
}
