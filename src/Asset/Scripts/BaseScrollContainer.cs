/*
 * Holds a selected item and toggles its detail panels through a static event shared by containers
 * of one item type. InfoButton raises it with this selection; each subscriber flips both panels
 * when the item is its own non-null selection, else shows primary and hides secondary.
 */
using System;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.GUI
{
	public class BaseScrollContainer<TScriptable> : MonoBehaviour where TScriptable : Scriptable
	{
		public TScriptable Selected
		{
			get
			{
				return this.selected;
			}
			private set
			{
				this.selected = value;
			}
		}

		/// <summary>
		/// Static per closed generic type, so one container's InfoButton reaches every live
		/// container with the same TScriptable.
		/// </summary>
		public static event Action<TScriptable> SelectionChanged;

		public void InfoButton()
		{
			if (BaseScrollContainer<TScriptable>.SelectionChanged != null)
			{
				BaseScrollContainer<TScriptable>.SelectionChanged(this.Selected);
			}
		}

		public virtual void SelectButton()
		{
			this.Clicked.Invoke();
		}

		private void UpdatePanels(TScriptable item)
		{
			// Example: container A selecting X receives X and toggles its panels, while container
			// B selecting Y resets instead.
			if ((UnityEngine.Object)this.Selected == (UnityEngine.Object)item && (UnityEngine.Object)item != null)
			{
				if (this.PrimaryPanel != null)
				{
					this.PrimaryPanel.SetActive(!this.PrimaryPanel.activeSelf);
				}
				if (this.SecondaryPanel != null)
				{
					this.SecondaryPanel.SetActive(!this.SecondaryPanel.activeSelf);
					return;
				}
			}
			else
			{
				if (this.PrimaryPanel != null && !this.PrimaryPanel.activeSelf)
				{
					this.PrimaryPanel.SetActive(true);
				}
				if (this.SecondaryPanel != null && this.SecondaryPanel.activeSelf)
				{
					this.SecondaryPanel.SetActive(false);
				}
			}
		}

		public virtual void Start()
		{
			// A default (null) item takes the reset branch, so panels start with primary shown and
			// secondary hidden.
			this.UpdatePanels(default(TScriptable));
			BaseScrollContainer<TScriptable>.SelectionChanged += this.UpdatePanels;
		}

		private void OnDestroy()
		{
			// Unsubscribing keeps the static event from calling into destroyed containers.
			BaseScrollContainer<TScriptable>.SelectionChanged -= this.UpdatePanels;
		}

		internal virtual void SetSelected(TScriptable item)
		{
			this.Selected = item;
			this.OnSelectionUpdated();
		}

		protected virtual void OnSelectionUpdated()
		{
		}

		[Header("Base Container")]
		public GameObject PrimaryPanel;

		public GameObject SecondaryPanel;

		private TScriptable selected;

		public NoArgEvent Clicked = new NoArgEvent();
	}
}
