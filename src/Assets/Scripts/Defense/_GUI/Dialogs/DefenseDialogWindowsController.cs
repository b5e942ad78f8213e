using Telravo;
using Telravo.Delegates;
using UnityEngine;

namespace Defense.GUI
{
  public class DefenseDialogWindowsController : Telravo.DialogWindowsController
  {
    private Telravo.Delegates.Callback callback;
    public DefenseDialogWindowsController()
    {
    }
    public override void HidePanel()
    {
      base.RunMainRoutine();
    }
    public virtual void SetCloseHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public override void PauseOnOpenAlt2()
    {
      base.DestroyViewOnClose();
    }
    public override void OnDestroy()
    {
      base.OnDestroy();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void InitializePanel()
    {
      base.Start();
    }
    public override void ResetPanel()
    {
      base.StartBackButtonRoutine();
    }
    public virtual void SetOpenHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public override void StartBackButtonWait()
    {
      base.UnregisterBackButtonOnHide();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ResumeOnShow()
    {
      base.DestroyOwnerOnClose();
    }
    public override void StartBackButtonRoutine()
    {
      base.UnregisterBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void RegisterBackButtonAlt()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ApplyAndNotify()
    {
      base.BlockBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ReloadPanel()
    {
      base.StartBackButtonRoutine();
    }
    public override void PauseOverrideOnOpen()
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
    public override void PausePanel()
    {
      base.DestroyOwnerOnHide();
    }
    public override void SubmitAndNotify()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void UpdatePanel()
    {
      base.DestroyViewNow();
    }
    public override void DestroyOwnerOnHide()
    {
      base.StartSecondaryRoutine();
    }
    public virtual void SetDismissHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public override void ClearOnCloseAlt()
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
    public override void DestroyViewNow()
    {
      base.UnregisterBackButtonDelete();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ForwardConfirm()
    {
      base.StartBackButtonWait();
    }
    public override void PersistAndNotify()
    {
      base.BlockBackButtonAndDestroy();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void BindCloseHandler()
    {
      base.StartHnjRoutine();
    }
    public override void HoldPanel()
    {
      base.DestroyOwnerOnHide();
    }
    public override void OpenPanel()
    {
      base.DestroyOwnerOnOpen();
    }
    public override void LockPanel()
    {
      base.DestroyViewOnShow();
    }
    public override void RegisterBackButtonOnShow()
    {
      base.StartHnjRoutine();
    }
    public override void ClearCloseHandler()
    {
      base.StartHnjRoutine();
    }
    public override void ClearOnPauseHook()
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
    public override void FocusPanel()
    {
      base.DestroyViewOnShow();
    }
    public override void HideBackButtonOnShow()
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
    public override void PauseOverrideOnHide()
    {
      base.ShowBackButtonDirect();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ClearOnHideBase()
    {
      base.RunMainRoutine();
    }
    public override void UnregisterBackButtonDelete()
    {
      base.StartBackButtonWait();
    }
    public override void ClearOnShowHook()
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
    public override void ClearOnCloseBase()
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
    public override void ShowContent()
    {
      base.DestroyOwnerOnClose();
    }
    public override void CommitAndNotify()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void StartOpening()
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
    public override void ResumeOnDisableAlt()
    {
      base.StartSecondaryRoutine();
    }
    public override void TempPauseOnClose()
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
    public override void PauseOnHideCheck()
    {
      base.DestroyOwnerOnShow();
    }
    public override void ExpandPanel()
    {
      base.DestroyOwnerOnHide();
    }
    public override void CollapsePanel()
    {
      base.DestroyOwnerOnOpen();
    }
    public override void ClearOnShowAlt()
    {
      base.DestroyOwnerObject();
    }
    public override void ScrollPanel()
    {
      base.StartBackButtonRoutine();
    }
    public virtual void SetFinishHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public override void LayoutPanel()
    {
      base.DestroyViewOnShow();
    }
    public override void StartNoticeOnShow()
    {
      base.StartNoticeOnShow();
    }
    public override void ApplyOpenPause()
    {
      base.DestroyViewOnClose();
    }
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
    public override void PauseOnOpenFlag()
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
    public override void ForwardDismiss()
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
    public override void ClearOnStartHook()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void StartBackRoutine()
    {
      base.CloseButton();
    }
    public override void ConcludeAndNotify()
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
    public override void ClearOnOpenExtra()
    {
      base.DestroyViewNow();
    }
    public virtual void SetStopHandler(Telravo.Delegates.Callback handler)
    {
      callback = handler;
    }
    public override void TerminateAndNotify()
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
    public override void WrapAndNotify()
    {
      base.ShowBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ResolveAndNotify()
    {
      base.RegisterBackButtonOnShow();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void ReinitializePanel()
    {
      base.Start();
    }
    public override void ClearOnOpenBase()
    {
      base.DestroyViewOnShow();
    }
    public override void FlushAndNotify()
    {
      base.BlockBackButtonAndDestroy();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void WrapUpAndNotify()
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
    public override void PauseOnCloseTimeScale()
    {
      base.HideBackButtonAndNotify();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void DrawPanel()
    {
      base.DestroyOwnerOnClose();
    }
    public override void WrapCloseAndNotify()
    {
      base.UnregisterBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
    public override void Start()
    {
      base.Start();
    }
    public override void ClearOnOpenHook()
    {
      base.DestroySelfCheck();
    }
    public override void ResumeOverrideOnOpen()
    {
      base.BlockBackButtonOnClose();
      if (callback != null)
      {
        callback.Invoke();
      }
    }
  }
}
