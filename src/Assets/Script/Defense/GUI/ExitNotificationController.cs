/*
 * A notification dialog in which the confirm button quits the application and the cancel button
 * closes the dialog through the inherited CloseButton.
 */
using UnityEngine;
using UnityEngine.UI;
using Defense;

namespace Defense.GUI
{
	public class ExitNotificationController : NotificationGUIController {
		public Button ConfirmButton;
		public Button CancelButton;

		public ExitNotificationController() {
		}

		void Awake() {
			ConfirmButton.onClick.AddListener (QuitApplication);
			CancelButton.onClick.AddListener (CloseDialog);
		}

		void QuitApplication() {
			Application.Quit ();
		}

		void CloseDialog() {
			CloseButton ();
		}
	}
}
