/*
 * Runs a two-button dialog. Awake hooks the confirm and cancel buttons to private handlers, and
 * any Set...Actions method stores the pair of callbacks those handlers run. Every setter writes
 * the same two fields, so whichever was called last decides what both buttons do. A click runs its
 * callback first and then calls the inherited CloseButton.
 */
using UnityEngine.UI;

namespace Defense.GUI
{
	public class CloudSaveNotification : NotificationGUIController
	{
		/// <summary>
		/// Both buttons must be assigned before Awake runs, because Awake adds listeners to them
		/// directly.
		/// </summary>
		public Button ConfirmButton;
		public Button CancelButton;

		/// <summary>
		/// Stays null until a setter runs, so a confirm click before that throws
		/// NullReferenceException and never reaches CloseButton.
		/// </summary>
		private System.Action onConfirm;

		private System.Action onCancel;

		/// <summary>
		/// Overwrites both callbacks together, and a null argument makes that button throw when
		/// clicked.
		/// </summary>
		internal void SetDialogActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		private void OnConfirmClicked()
		{
			onConfirm();
			CloseButton();
		}

		internal void SetPromptActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetConfirmActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetAlertActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetSaveActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetCloseActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetReplyActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		/// <summary>
		/// The handlers read the fields only at click time, so setters called after Awake still
		/// take effect.
		/// </summary>
		private void Awake()
		{
			ConfirmButton.onClick.AddListener(OnConfirmClicked);
			CancelButton.onClick.AddListener(OnCancelClicked);
		}

		internal void SetRetryActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetDismissActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetUploadActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		/// <summary>
		/// Works like OnConfirmClicked, so if onCancel throws, CloseButton is not reached.
		/// </summary>
		private void OnCancelClicked()
		{
			onCancel();
			CloseButton();
		}

		internal void SetSyncActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetBackupActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		internal void SetRestoreActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}

		/// <summary>
		/// Behaves the same as every other setter, whatever its name.
		/// </summary>
		internal void SetArchiveActions(System.Action onConfirm, System.Action onCancel)
		{
			this.onConfirm = onConfirm;
			this.onCancel = onCancel;
		}
	}
}
