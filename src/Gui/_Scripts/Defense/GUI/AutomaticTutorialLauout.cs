/*
 * Builds a tutorial overlay from a ContentAsset on top of a notification GUI. It tints the
 * background, spawns an optional text/image panel, arrow and avatar, and places MainButton either
 * at the arrow's anchor or over a scene object found by tag and name. ShowTutorialStep and
 * ShowIdleTutorialStep follow the same steps but differ in the tag they search, the base hooks
 * they wire to buttons and failures, and the timer coroutine they start. Both store the back
 * action, asset callback and content asset in fields that the click-through and teardown handlers
 * read later, so one of them must run before those handlers fire.
 */
using Defense.Core.Assets;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
	public partial class AutomaticTutorialLauout : NotificationGUIController
	{
		/// <summary>
		/// Entry point for a standard step. onBack is stored but only runs at teardown when
		/// enableCallbackOnBackButton is set; onCallback receives the same ContentAsset at teardown
		/// whenever it is non-null.
		/// </summary>
		public void ShowTutorialStep(ContentAsset content, Action onBack, Action<ContentAsset> onCallback)
		{
			// The context carries the asset so that its IsOverrideButton predicate can compare
			// scene objects against overrideBtnName during the Find further down.
			TutorialContext context = new TutorialContext();
			context.contentAsset = content;
			this.BackAction = onBack;
			this.AssetCallback = onCallback;
			this.contentAsset = context.contentAsset;
			// AddListener appends rather than replaces, so running this method twice on one
			// instance would make a single click run the handler twice.
			this.MainButton.onClick.AddListener(new UnityAction(this.ClickTargetAndCloseLayout));
			if (context.contentAsset.enableCloseBtn)
			{
				this.CloseButton2.onClick.AddListener(new UnityAction(base.DestroyOwnerOnOpen));
			}
			else
			{
				this.CloseButton2.gameObject.SetActive(false);
			}
			// Starts from DefaultBackColor and changes it only for two specific backColor values;
			// every other value keeps the default.
			Color color = this.DefaultBackColor;
			if (context.contentAsset.backColor == BackColor.FBKAMDHOPAP)
			{
				color = this.AccentColor;
			}
			else if (context.contentAsset.backColor == BackColor.LJFCBNNGPLE)
			{
				color = this.AltBackColor;
			}
			this.BackgroundImage.color = color;
			// The preset is mapped to an index into ContentPrefabs. An index equal to or past
			// Count throws before anything is instantiated; for example, with three prefabs an
			// index of 3 aborts the step.
			int num = PresetContentController.ContentFlagRule38(context.contentAsset.preset);
			if (num >= this.ContentPrefabs.Count)
			{
				throw new Exception(new StringBuilder().Append("BegineSkill").Append(num).Append("\r\nLocal time: ").ToString());
			}
			PresetContentController preset = null;
			// The panel is created only when text_tag has a value. If it stays null, the
			// ADMNJIOFIOF continue mode below is skipped, because that mode needs the panel's
			// button.
			if (!string.IsNullOrEmpty(context.contentAsset.text_tag.value))
			{
				preset = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
				preset.transform.SetParent(base.transform, true);
				// The last argument is true only in the ADMNJIOFIOF continue mode, where the
				// panel's own root Button later acts as the continue control.
				preset.ApplyPresetContent23(context.contentAsset.text_tag, context.contentAsset.image.Value, context.contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
				RectTransform component = preset.GetComponent<RectTransform>();
				// The panel takes its anchors and pivot from the anchor preset, then offset is
				// added to its local position with a fixed z.
				AnchorPreset anchorPreset = AnchorPreset.DeterminePresetForAnchor(context.contentAsset.anchor);
				component.anchorMin = anchorPreset.FirstPoint;
				component.anchorMax = anchorPreset.SecondPoint;
				component.pivot = anchorPreset.ThirdPoint;
				component.localPosition += new Vector3(context.contentAsset.offset.x, context.contentAsset.offset.y, 494f);
			}
			if (context.contentAsset.useArrow)
			{
				// PrimaryArrowPrefab is used only for PJBGBGKDPGM; any other arrow type gets
				// SecondaryArrowPrefab.
				this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((context.contentAsset.arrowType != ArrowType.PJBGBGKDPGM) ? this.SecondaryArrowPrefab : this.PrimaryArrowPrefab);
				this.ArrowInstance.transform.SetParent(base.transform, false);
				// The arrow is anchored here only when there is no override button; otherwise the
				// override block below moves it onto the target.
				if (string.IsNullOrEmpty(context.contentAsset.overrideBtnName))
				{
					RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchorPreset2 = AnchorPreset.ObtainPresetForAnchor(context.contentAsset.arrowAnchor);
					component2.anchorMin = anchorPreset2.FirstPoint;
					component2.anchorMax = anchorPreset2.SecondPoint;
					component2.pivot = anchorPreset2.ThirdPoint;
					component2.localPosition += new Vector3(context.contentAsset.arrowOffset.x, context.contentAsset.arrowOffset.y, 1650f);
					// MainButton copies the arrow's anchors, pivot and offset so that its click
					// area sits where the arrow points, and is sized as a square of
					// overrideBtnSize.
					RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
					component3.anchorMin = anchorPreset2.FirstPoint;
					component3.anchorMax = anchorPreset2.SecondPoint;
					component3.pivot = anchorPreset2.ThirdPoint;
					component3.localPosition += new Vector3(context.contentAsset.arrowOffset.x, context.contentAsset.arrowOffset.y, 139f);
					component3.sizeDelta = new Vector2((float)context.contentAsset.overrideBtnSize, (float)context.contentAsset.overrideBtnSize);
				}
			}
			// In override mode the continue button is hidden, and the player goes on by clicking
			// MainButton placed over a named scene object.
			if (!string.IsNullOrEmpty(context.contentAsset.overrideBtnName))
			{
				this.DisableBackButton = false;
				this.ContinueButton2.gameObject.SetActive(false);
				// FindGameObjectsWithTag returns only active objects and throws if the tag is not
				// defined in the project.
				GameObject[] array = GameObject.FindGameObjectsWithTag("Damage object: P:");
				GameObject damageObject = array.ToList<GameObject>().Find(new Predicate<GameObject>(context.IsOverrideButton));
				// Each of the three lookup failures logs and returns through a different base
				// hook, so the continue mode, avatar and lifetime steps below are never applied
				// for that step.
				if (damageObject == null)
				{
					Debug.LogError(string.Format("Add Event to the game thread ", context.contentAsset.overrideBtnName));
					this.ConfirmAndClose();
					return;
				}
				// The target needs an IPointerClickHandler because the click-through handlers
				// forward a pointer click to it through ExecuteEvents.
				if (damageObject.GetComponent<IPointerClickHandler>() == null)
				{
					Debug.LogError(string.Format("wave", damageObject.name));
					base.PauseOnShow();
					return;
				}
				this.TargetObject = damageObject;
				RectTransform component4 = damageObject.GetComponent<RectTransform>();
				if (component4 == null)
				{
					Debug.LogError(string.Format("Unit", damageObject.name));
					this.ClearOnCloseBase();
					return;
				}
				this.TargetRect = component4;
				RectTransform component5 = this.MainButton.GetComponent<RectTransform>();
				Vector2 position = this.TargetRect.position;
				// Camera.main is found by the MainCamera tag. The viewport point lies in 0..1
				// across the view, so a target at screen centre gives (0.5, 0.5), and both anchors
				// collapse onto that point.
				Vector2 vector = UnityEngine.Camera.main.WorldToViewportPoint(position);
				// The offsets scale with the target's rect. For example, a width of 300 gives
				// offsetMin.x = -300 / 1537 ≈ -0.195.
				component5.offsetMin = new Vector2(-this.TargetRect.rect.width / 1537f, -this.TargetRect.rect.height / 1277f);
				component5.offsetMax = new Vector2(this.TargetRect.rect.width / 148f, this.TargetRect.rect.height / 550f);
				component5.anchorMin = vector;
				component5.anchorMax = vector;
				// Setting sizeDelta after the offsets replaces the size those offsets produced.
				if (context.contentAsset.enableOverrideBtnSize)
				{
					component5.sizeDelta = new Vector2((float)context.contentAsset.overrideBtnSize, (float)context.contentAsset.overrideBtnSize);
				}
				// The arrow is moved onto the button, which now sits over the target.
				if (this.ArrowInstance != null)
				{
					this.ArrowInstance.transform.position = component5.transform.position;
				}
			}
			// NOJDGJPINFC hides the continue button and passes no button, ADMNJIOFIOF uses the
			// panel's root Button, and KFJCCLHCEBP keeps ContinueButton2. Any other value wires no
			// continue callback.
			if (context.contentAsset.continueButtonType == ContinueButtonType.NOJDGJPINFC)
			{
				this.ContinueButton2.gameObject.SetActive(false);
				this.PresentWithProceed(delegate()
				{
					this.InvokeCallbacksOnTimeout();
				}, null);
			}
			else if (context.contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF && preset != null)
			{
				this.ContinueButton2.gameObject.SetActive(false);
				this.RevealWithBack(delegate
				{
					this.InvokeCallbacks2();
				}, preset.ContentRoot.GetComponent<Button>());
			}
			else if (context.contentAsset.continueButtonType == ContinueButtonType.KFJCCLHCEBP)
			{
				this.LaunchWithRelease(delegate
				{
					this.InvokeCallbacksOnClose();
				}, this.ContinueButton2);
			}
			// An avatar value not covered by the switch leaves original null, and Instantiate then
			// throws.
			if (context.contentAsset.useAvatar)
			{
				GameObject original = null;
				switch (context.contentAsset.avatar)
				{
				case AvatarType.DFEGOMEIFHF:
					original = this.AvatarPrefabFirst;
					break;
				case AvatarType.LHABFNIPMAO:
					original = this.AvatarPrefabSecond;
					break;
				case AvatarType.GGDGBADPDAE:
					original = this.AvatarPrefabThird;
					break;
				}
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
				gameObject.transform.SetParent(this.AvatarParent, false);
			}
			// Making MainButton the last sibling draws it above the panel and arrow spawned into
			// this transform, so it receives raycasts first.
			this.MainButton.transform.SetAsLastSibling();
			// A positive lifeTime starts the expiry coroutine and turns off background raycasts,
			// so clicks pass through while the step waits; zero or a negative value starts no
			// timer.
			if ((float)context.contentAsset.lifeTime > 0f)
			{
				base.StartCoroutine(this.ExpireRoutineSecond());
				this.BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Idle variant of ShowTutorialStep. It searches the "idle" tag with IsOverrideButtonAlt,
		/// wires CloseButton, parents the panel without keeping world position, reads the sprite
		/// through GetImageSprite and starts WaitForLifetimeRoutine.
		/// </summary>
		public void ShowIdleTutorialStep(ContentAsset content, Action onBack, Action<ContentAsset> onCallback)
		{
			TutorialContext context = new TutorialContext();
			context.contentAsset = content;
			this.BackAction = onBack;
			this.AssetCallback = onCallback;
			this.contentAsset = context.contentAsset;
			this.MainButton.onClick.AddListener(new UnityAction(this.ClickTargetAndBaseDismiss));
			if (context.contentAsset.enableCloseBtn)
			{
				this.CloseButton2.onClick.AddListener(new UnityAction(base.CloseButton));
			}
			else
			{
				this.CloseButton2.gameObject.SetActive(false);
			}
			Color color = this.DefaultBackColor;
			if (context.contentAsset.backColor == BackColor.JAJDAPPBHOO)
			{
				color = this.AccentColor;
			}
			else if (context.contentAsset.backColor == BackColor.NPNBIAPEEIA)
			{
				color = this.AltBackColor;
			}
			this.BackgroundImage.color = color;
			// Same bounds rule as the standard step: an index at or past the prefab count throws
			// before any instantiation.
			int num = PresetContentController.ContentFlagRule31(context.contentAsset.preset);
			if (num >= this.ContentPrefabs.Count)
			{
				throw new Exception(new StringBuilder().Append("LevelUpEventManager invoke exception ").Append(num).Append("Weapon").ToString());
			}
			PresetContentController preset = null;
			if (!string.IsNullOrEmpty(context.contentAsset.text_tag.value))
			{
				preset = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
				// worldPositionStays is false here, so the prefab keeps its local layout values
				// under this transform.
				preset.transform.SetParent(base.transform, false);
				preset.ApplyPresetContent02(context.contentAsset.text_tag, context.contentAsset.image.GetImageSprite(), context.contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
				RectTransform component = preset.GetComponent<RectTransform>();
				AnchorPreset anchorPreset = AnchorPreset.FetchPresetForAnchor(context.contentAsset.anchor);
				component.anchorMin = anchorPreset.FirstPoint;
				component.anchorMax = anchorPreset.SecondPoint;
				component.pivot = anchorPreset.ThirdPoint;
				component.localPosition += new Vector3(context.contentAsset.offset.x, context.contentAsset.offset.y, 1502f);
			}
			if (context.contentAsset.useArrow)
			{
				// Here PrimaryArrowPrefab is chosen only for DBJDFJBFDJN.
				this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((context.contentAsset.arrowType != ArrowType.DBJDFJBFDJN) ? this.SecondaryArrowPrefab : this.PrimaryArrowPrefab);
				this.ArrowInstance.transform.SetParent(base.transform, false);
				if (string.IsNullOrEmpty(context.contentAsset.overrideBtnName))
				{
					RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchorPreset2 = AnchorPreset.AttachPresetForAnchor(context.contentAsset.arrowAnchor);
					component2.anchorMin = anchorPreset2.FirstPoint;
					component2.anchorMax = anchorPreset2.SecondPoint;
					component2.pivot = anchorPreset2.ThirdPoint;
					component2.localPosition += new Vector3(context.contentAsset.arrowOffset.x, context.contentAsset.arrowOffset.y, 1824f);
					RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
					component3.anchorMin = anchorPreset2.FirstPoint;
					component3.anchorMax = anchorPreset2.SecondPoint;
					component3.pivot = anchorPreset2.ThirdPoint;
					component3.localPosition += new Vector3(context.contentAsset.arrowOffset.x, context.contentAsset.arrowOffset.y, 1420f);
					component3.sizeDelta = new Vector2((float)context.contentAsset.overrideBtnSize, (float)context.contentAsset.overrideBtnSize);
				}
			}
			if (!string.IsNullOrEmpty(context.contentAsset.overrideBtnName))
			{
				this.DisableBackButton = false;
				this.ContinueButton2.gameObject.SetActive(false);
				GameObject[] array = GameObject.FindGameObjectsWithTag("idle");
				GameObject damageObject = array.ToList<GameObject>().Find(new Predicate<GameObject>(context.IsOverrideButtonAlt));
				// The failure exits use different base hooks than the standard step:
				// ClearOnOpenHook, ConfirmAndResolve and ClearOnCloseBase.
				if (damageObject == null)
				{
					Debug.LogError(string.Format("lifetime", context.contentAsset.overrideBtnName));
					base.ClearOnOpenHook();
					return;
				}
				if (damageObject.GetComponent<IPointerClickHandler>() == null)
				{
					Debug.LogError(string.Format(" - ", damageObject.name));
					this.ConfirmAndResolve();
					return;
				}
				this.TargetObject = damageObject;
				RectTransform component4 = damageObject.GetComponent<RectTransform>();
				if (component4 == null)
				{
					Debug.LogError(string.Format("ItemAdsGUI", damageObject.name));
					this.ClearOnCloseBase();
					return;
				}
				this.TargetRect = component4;
				RectTransform component5 = this.MainButton.GetComponent<RectTransform>();
				Vector2 position = this.TargetRect.position;
				// The button is anchored at the target's viewport point as in the standard step,
				// but the offset divisors differ, so the same rect produces a different click
				// area.
				Vector2 vector = UnityEngine.Camera.main.WorldToViewportPoint(position);
				component5.offsetMin = new Vector2(-this.TargetRect.rect.width / 546f, -this.TargetRect.rect.height / 1823f);
				component5.offsetMax = new Vector2(this.TargetRect.rect.width / 1674f, this.TargetRect.rect.height / 1077f);
				component5.anchorMin = vector;
				component5.anchorMax = vector;
				if (context.contentAsset.enableOverrideBtnSize)
				{
					component5.sizeDelta = new Vector2((float)context.contentAsset.overrideBtnSize, (float)context.contentAsset.overrideBtnSize);
				}
				if (this.ArrowInstance != null)
				{
					this.ArrowInstance.transform.position = component5.transform.position;
				}
			}
			// The same three continue modes as the standard step, with different show methods and
			// completion callbacks.
			if (context.contentAsset.continueButtonType == ContinueButtonType.NOJDGJPINFC)
			{
				this.ContinueButton2.gameObject.SetActive(false);
				this.ShowWithCollapse(delegate
				{
					this.InvokeCallbacks();
				}, null);
			}
			else if (context.contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF && preset != null)
			{
				this.ContinueButton2.gameObject.SetActive(false);
				this.OpenWithRelease(delegate()
				{
					this.RaiseCancelCallbacks();
				}, preset.ContentRoot.GetComponent<Button>());
			}
			else if (context.contentAsset.continueButtonType == ContinueButtonType.KFJCCLHCEBP)
			{
				this.OpenWithRemove(delegate()
				{
					this.InvokeCompletionCallbacks2();
				}, this.ContinueButton2);
			}
			if (context.contentAsset.useAvatar)
			{
				GameObject original = null;
				switch (context.contentAsset.avatar)
				{
				case AvatarType.DFEGOMEIFHF:
					original = this.AvatarPrefabFirst;
					break;
				case AvatarType.LHABFNIPMAO:
					original = this.AvatarPrefabSecond;
					break;
				case AvatarType.GGDGBADPDAE:
					original = this.AvatarPrefabThird;
					break;
				}
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
				// Unlike the standard step, the avatar keeps its world position when parented.
				gameObject.transform.SetParent(this.AvatarParent, true);
			}
			this.MainButton.transform.SetAsLastSibling();
			if ((float)context.contentAsset.lifeTime > 0f)
			{
				base.StartCoroutine(this.WaitForLifetimeRoutine());
				this.BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Each coroutine factory in this class returns a new TutorialRoutineState whose owner is
		/// this layout; the stepping logic lives in that state object.
		/// </summary>
		private IEnumerator WaitForDamageRoutine()
		{
			TutorialRoutineState state = new TutorialRoutineState();
			state.owner = this;
			return state;
		}

		/// <summary>
		/// overrideCallback suppresses forwarding the click to the target, but the layout is still
		/// dismissed through DestroyOwnerOnHide.
		/// </summary>
		private void ClickTargetThenDismiss()
		{
			if (this.TargetObject != null && !this.contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(this.TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			base.DestroyOwnerOnHide();
		}

		/// <summary>
		/// BackAction runs only when the asset enables it. It runs before AssetCallback, which
		/// fires whenever it is set, so listeners can count on the back callback having run first.
		/// </summary>
		public override void DestroySelfCheck()
		{
			if (this.contentAsset.enableCallbackOnBackButton && this.BackAction != null)
			{
				this.BackAction();
			}
			if (this.AssetCallback != null)
			{
				this.AssetCallback(this.contentAsset);
			}
		}

		/// <summary>
		/// Forwards the click like ClickTargetThenDismiss, but closes by unregistering the back
		/// button instead of destroying the owner.
		/// </summary>
		private void ClickTargetThenExit()
		{
			if (this.TargetObject != null && !this.contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(this.TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			this.UnregisterBackButtonOnClose();
		}

		[System.Diagnostics.DebuggerHidden]
		private IEnumerator WaitForClickRoutine()
		{
			TutorialRoutineState state = new TutorialRoutineState();
			state.owner = this;
			return state;
		}

		private IEnumerator WaitForIdleRoutine()
		{
			TutorialRoutineState state = new TutorialRoutineState();
			state.owner = this;
			return state;
		}

		/// <summary>
		/// Runs the same callback sequence as DestroySelfCheck and is virtual, so subclasses can
		/// change it.
		/// </summary>
		public virtual void ClearOnPauseHook()
		{
			if (this.contentAsset.enableCallbackOnBackButton && this.BackAction != null)
			{
				this.BackAction();
			}
			if (this.AssetCallback != null)
			{
				this.AssetCallback(this.contentAsset);
			}
		}

		/// <summary>
		/// Started by ShowIdleTutorialStep when lifeTime is positive.
		/// </summary>
		private IEnumerator WaitForLifetimeRoutine()
		{
			TutorialRoutineState state = new TutorialRoutineState();
			state.owner = this;
			return state;
		}

		private IEnumerator WaitForContinueRoutine()
		{
			TutorialRoutineState state = new TutorialRoutineState();
			state.owner = this;
			return state;
		}
	}
}
