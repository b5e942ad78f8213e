/*
 * Extends the Telravo dialog window controller with one optional callback. Each entry point
 * forwards to a single base-controller method, and some then fire the stored callback after that
 * call returns. Every Set...Handler method writes the same field, so whichever setter ran last
 * decides what all notifying methods run. The overrides here change what outside callers reach,
 * but calls written as base.X inside this class skip them and go straight to the base
 * implementation.
 */
using Telravo;
using static Telravo.Delegates;
using UnityEngine;

namespace Defense.GUI
{
  public class DefenseDialogWindowsController : Telravo.DialogWindowsController
  {
    /// <summary>
    /// This is the only handler slot. It is null until a setter runs and is not cleared after
    /// firing, so every later notifying call, OnDestroy included, runs it again.
    /// </summary>
    private Telravo.Delegates.Callback callback;
    public DefenseDialogWindowsController()
    {
    }
    public virtual void HidePanel()
    {
      base.RunMainRoutine();
    }
    /// <summary>
    /// Replaces any handler set earlier through any of the setters; passing null turns notification
    /// off.
    /// </summary>
    public virtual void SetCloseHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void PauseOnOpenAlt2()
    {
      base.DestroyViewOnClose();
    }
    public override void OnDestroy()
    {
      // The base teardown runs first, so the handler fires after it. If the base throws, the
      // handler is skipped.
      base.OnDestroy();
      // The null check lets the controller be destroyed when no handler was ever assigned.
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void InitializePanel()
    {
      base.Start();
    }
    public virtual void ResetPanel()
    {
      base.StartBackButtonRoutine();
    }
    public virtual void SetOpenHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// Outside callers now get the base unregister-on-hide step plus a notification.
    /// ForwardConfirm, ClearOnShowHook and UnregisterBackButtonDelete call base.StartBackButtonWait
    /// and so do not notify.
    /// </summary>
    public override void StartBackButtonWait()
    {
      base.UnregisterBackButtonOnHide();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ResumeOnShow()
    {
      base.DestroyOwnerOnClose();
    }
    /// <summary>
    /// ResetPanel, ReloadPanel, PauseOverrideOnOpen and ScrollPanel call
    /// base.StartBackButtonRoutine, so they skip both this unregister step and the callback.
    /// </summary>
    public override void StartBackButtonRoutine()
    {
      base.UnregisterBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    /// <summary>
    /// This calls the base RegisterBackButtonOnShow, not the override below, and then notifies.
    /// SubmitAndNotify, CommitAndNotify, ClearOnStartHook and ResolveAndNotify repeat these two
    /// steps.
    /// </summary>
    public virtual void RegisterBackButtonAlt()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    /// <summary>
    /// DestroyOwnerNow and ResumeOverrideOnOpen run these same two steps.
    /// </summary>
    public virtual void ApplyAndNotify()
    {
      base.BlockBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ReloadPanel()
    {
      base.StartBackButtonRoutine();
    }
    public virtual void PauseOverrideOnOpen()
    {
      base.StartBackButtonRoutine();
    }
    public override void HideBackButtonAndRelease()
    {
      base.HideBackButtonAndRelease();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void PausePanel()
    {
      base.DestroyOwnerOnHide();
    }
    public virtual void SubmitAndNotify()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void UpdatePanel()
    {
      base.DestroyViewNow();
    }
    /// <summary>
    /// This is redirected to the base secondary routine. PausePanel, HoldPanel and ExpandPanel
    /// reach the base DestroyOwnerOnHide, not this version.
    /// </summary>
    public override void DestroyOwnerOnHide()
    {
      base.StartSecondaryRoutine();
    }
    public virtual void SetDismissHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// ClearOnCloseAlt, PersistAndNotify and FlushAndNotify use the base BlockBackButtonAndDestroy,
    /// not the override that redirects to DestroyViewOnShow.
    /// </summary>
    public virtual void ClearOnCloseAlt()
    {
      base.BlockBackButtonAndDestroy();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void SetCloseCallback(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// UpdatePanel, ClearOnOpenExtra and the DestroyOwnerOnClose override call base.DestroyViewNow,
    /// so none of them passes through this notifying version.
    /// </summary>
    public override void DestroyViewNow()
    {
      base.UnregisterBackButtonDelete();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ForwardConfirm()
    {
      base.StartBackButtonWait();
    }
    public virtual void PersistAndNotify()
    {
      base.BlockBackButtonAndDestroy();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void BindCloseHandler()
    {
      base.StartHnjRoutine();
    }
    public virtual void HoldPanel()
    {
      base.DestroyOwnerOnHide();
    }
    public virtual void OpenPanel()
    {
      base.DestroyOwnerOnOpen();
    }
    public virtual void LockPanel()
    {
      base.DestroyViewOnShow();
    }
    /// <summary>
    /// An outside call runs only the base StartHnjRoutine, the same as BindCloseHandler and
    /// ClearCloseHandler, and it does not notify.
    /// </summary>
    public override void RegisterBackButtonOnShow()
    {
      base.StartHnjRoutine();
    }
    public virtual void ClearCloseHandler()
    {
      base.StartHnjRoutine();
    }
    public virtual void ClearOnPauseHook()
    {
      base.DestroyOwnerNow();
    }
    public override void ShowBackButtonAndHide()
    {
      base.DestroyViewOnClose();
    }
    public virtual void SetCancelHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void SetConfirmHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void FocusPanel()
    {
      base.DestroyViewOnShow();
    }
    /// <summary>
    /// This calls the base ShowBackButtonOnHide, not the override that goes to DestroyOwnerObject.
    /// </summary>
    public virtual void HideBackButtonOnShow()
    {
      base.ShowBackButtonOnHide();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void DestroyOwnerOnClose()
    {
      base.DestroyViewNow();
    }
    public virtual void SetAcceptHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// These are the same steps as the DestroyViewOnShow override. LockPanel, FocusPanel,
    /// LayoutPanel, ClearOnOpenBase and BlockBackButtonAndDestroy bypass that override by calling
    /// the base method.
    /// </summary>
    public virtual void PauseOverrideOnHide()
    {
      base.ShowBackButtonDirect();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ClearOnHideBase()
    {
      base.RunMainRoutine();
    }
    /// <summary>
    /// The UnregisterBackButtonOnClose override calls base.UnregisterBackButtonDelete, so it never
    /// passes through this redirect.
    /// </summary>
    public override void UnregisterBackButtonDelete()
    {
      base.StartBackButtonWait();
    }
    public virtual void ClearOnShowHook()
    {
      base.StartBackButtonWait();
    }
    public override void CloseButton()
    {
      base.CloseButton();
    }
    public override void UnregisterBackButtonOnHide()
    {
      base.DestroyOwnerOnOpen();
    }
    /// <summary>
    /// PauseOnOpenFlag and the ShowBackButtonOnOpen override repeat these steps.
    /// </summary>
    public virtual void ClearOnCloseBase()
    {
      base.BlockBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void BlockBackButtonAndDestroy()
    {
      base.DestroyViewOnShow();
    }
    public virtual void ShowContent()
    {
      base.DestroyOwnerOnClose();
    }
    public virtual void CommitAndNotify()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void StartOpening()
    {
      base.DestroyOwnerOnOpen();
    }
    public override void ShowBackButtonOnHide()
    {
      base.DestroyOwnerObject();
    }
    public override void BlockBackButtonOnShow()
    {
      base.DestroyOwnerOnShow();
    }
    public virtual void ResumeOnDisableAlt()
    {
      base.StartSecondaryRoutine();
    }
    public virtual void TempPauseOnClose()
    {
      base.DestroySelfCheck();
    }
    public virtual void SetSkipHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void SetRetryHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void PauseOnHideCheck()
    {
      base.DestroyOwnerOnShow();
    }
    public virtual void ExpandPanel()
    {
      base.DestroyOwnerOnHide();
    }
    public virtual void CollapsePanel()
    {
      base.DestroyOwnerOnOpen();
    }
    public virtual void ClearOnShowAlt()
    {
      base.DestroyOwnerObject();
    }
    public virtual void ScrollPanel()
    {
      base.StartBackButtonRoutine();
    }
    public virtual void SetFinishHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void LayoutPanel()
    {
      base.DestroyViewOnShow();
    }
    public override void StartNoticeOnShow()
    {
      base.StartNoticeOnShow();
    }
    public virtual void ApplyOpenPause()
    {
      base.DestroyViewOnClose();
    }
    /// <summary>
    /// HidePanel and ClearOnHideBase call base.RunMainRoutine, so they skip this notifying version.
    /// </summary>
    public override void RunMainRoutine()
    {
      base.ShowBackButtonAndHide();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void DestroyOwnerNow()
    {
      base.BlockBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void PauseOnOpenFlag()
    {
      base.BlockBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void SetLeaveHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void ForwardDismiss()
    {
      base.StartBackButtonWait();
    }
    public override void DestroyViewOnShow()
    {
      base.ShowBackButtonDirect();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ClearOnStartHook()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void StartBackRoutine()
    {
      base.CloseButton();
    }
    /// <summary>
    /// This calls the base ShowBackButtonOnOpen, so that notifying override is not run and the
    /// handler fires once rather than twice.
    /// </summary>
    public virtual void ConcludeAndNotify()
    {
      base.ShowBackButtonOnOpen();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void SetEndHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void ClearOnOpenExtra()
    {
      base.DestroyViewNow();
    }
    public virtual void SetStopHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// WrapCloseAndNotify performs exactly the same steps.
    /// </summary>
    public virtual void TerminateAndNotify()
    {
      base.UnregisterBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void SetBeginHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void SetEscapeHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// This calls the base ShowBackButtonOnClose, skipping the override that starts the show
    /// coroutine.
    /// </summary>
    public virtual void WrapAndNotify()
    {
      base.ShowBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ResolveAndNotify()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void ReinitializePanel()
    {
      base.Start();
    }
    public virtual void ClearOnOpenBase()
    {
      base.DestroyViewOnShow();
    }
    public virtual void FlushAndNotify()
    {
      base.BlockBackButtonAndDestroy();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void WrapUpAndNotify()
    {
      base.UnregisterBackButtonOnHide();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void SetTimeoutHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public virtual void SetErrorHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    /// <summary>
    /// The handler fires only after base.UnregisterBackButtonDelete returns.
    /// </summary>
    public override void UnregisterBackButtonOnClose()
    {
      base.UnregisterBackButtonDelete();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ShowBackButtonOnOpen()
    {
      base.BlockBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ShowBackButtonOnClose()
    {
      base.StartShowCoroutine();
    }
    /// <summary>
    /// After the base call, this class's handler also fires.
    /// </summary>
    public virtual void PauseOnCloseTimeScale()
    {
      base.HideBackButtonAndNotify();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public virtual void DrawPanel()
    {
      base.DestroyOwnerOnClose();
    }
    public virtual void WrapCloseAndNotify()
    {
      base.UnregisterBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    /// <summary>
    /// This adds nothing to the base Start. InitializePanel and ReinitializePanel call the same
    /// base method.
    /// </summary>
    public override void Start()
    {
      base.Start();
    }
    public virtual void ClearOnOpenHook()
    {
      base.DestroySelfCheck();
    }
    public virtual void ResumeOverrideOnOpen()
    {
      // This matches ApplyAndNotify: block the back button on close, then notify.
      base.BlockBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
  }
}
