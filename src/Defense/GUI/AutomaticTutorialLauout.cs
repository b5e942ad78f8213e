/*
 * Shows one tutorial step described by a ContentAsset as an overlay. The overlay has a tinted
 * background, an optional text-and-image panel built from a preset prefab, an optional arrow, an
 * optional avatar, and a MainButton that can be placed over a named scene object so a tap can be
 * forwarded to it. ShowTutorial6 and ShowInfoTutorial build the step in the same order, with
 * different tags, anchor lookups, continue modes and base-class teardown calls, and they store the
 * asset and callbacks that the other methods read. The callback helpers run the back action and
 * then pass the asset to the asset callback, while the ClickTarget helpers replay a click on the
 * highlighted object before ending through a base-class call. A positive lifetime starts a routine
 * object tied to this layout and lets touches pass through the background.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
	public partial class AutomaticTutorialLauout : NotificationGUIController
	{
		/// <summary>
		/// The tap area for the step: each show method adds a click listener to it, and when a
		/// target object is named it is re-anchored and resized over that object.
		/// </summary>
		public Button MainButton;

		public Button ContinueButton2;

		public Button CloseButton2;

		/// <summary>
		/// Indexed by the value the preset mapping returns for contentAsset.preset; an index at or
		/// past Count makes the show methods throw before any content is instantiated.
		/// </summary>
		public List<PresetContentController> ContentPrefabs = new List<PresetContentController>();

		/// <summary>
		/// Chosen when arrowType equals DBJDFJBFDJN; SecondaryArrowPrefab covers every other arrow
		/// type.
		/// </summary>
		public GameObject PrimaryArrowPrefab;

		public GameObject SecondaryArrowPrefab;

		public Transform AvatarParent;

		/// <summary>
		/// The three avatar prefabs match the three AvatarType cases in the show methods.
		/// </summary>
		public GameObject AvatarPrefabSecond;

		public GameObject AvatarPrefabFirst;

		public GameObject AvatarPrefabThird;

		public Image BackgroundImage;

		/// <summary>
		/// The background tint used unless backColor matches one of the two checked values, which
		/// select AccentColor or AltBackColor instead.
		/// </summary>
		public Color DefaultBackColor;

		public Color AltBackColor;

		public Color AccentColor;

		/// <summary>
		/// Set only after the named object is found and has a click handler; while it is null, the
		/// ClickTarget helpers skip forwarding.
		/// </summary>
		private GameObject TargetObject;

		/// <summary>
		/// The target's RectTransform, whose position and size decide where MainButton is placed.
		/// </summary>
		private RectTransform TargetRect;

		/// <summary>
		/// The arrow created for this step, or null when useArrow is off; once a target is found,
		/// the arrow is moved onto MainButton.
		/// </summary>
		private GameObject ArrowInstance;

		/// <summary>
		/// Stored by the show methods; the callback helpers call BackAction first and then
		/// AssetCallback with the stored asset.
		/// </summary>
		private Action BackAction;

		private Action<ContentAsset> AssetCallback;

		private ContentAsset contentAsset;

		/// <summary>
		/// Sends a synthetic click to the highlighted object unless the asset sets
		/// overrideCallback, then ends through ConfirmAndUnload. The four other ClickTarget helpers
		/// differ only in that final base call. ExecuteEvents.Execute delivers the click to
		/// handlers on TargetObject itself, not to its parents.
		/// </summary>
		private void ClickTargetAndFinish()
		{
			// The null check comes first, so overrideCallback is read only when a target was
			// found.
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			ConfirmAndUnload();
		}

		/// <summary>
		/// Both callbacks are optional, and AssetCallback also needs a stored asset.
		/// InvokeCallbacksOnSkip, OnDismiss, OnClose and OnTimeout repeat the same steps.
		/// </summary>
		private void InvokeCallbacksOnContinue()
		{
			if (BackAction != null)
			{
				BackAction();
			}
			if (AssetCallback != null && contentAsset != null)
			{
				AssetCallback(contentAsset);
			}
		}

		private void InvokeCallbacksOnSkip()
		{
			if (BackAction != null)
			{
				BackAction();
			}
			if (AssetCallback != null && contentAsset != null)
			{
				AssetCallback(contentAsset);
			}
		}

		/// <summary>
		/// BackAction runs only when the asset sets enableCallbackOnBackButton, but AssetCallback
		/// fires either way. The asset field is read directly, so a show method must have stored an
		/// asset first.
		/// </summary>
		public virtual void HandleBackButton()
		{
			if (contentAsset.enableCallbackOnBackButton && BackAction != null)
			{
				BackAction();
			}
			if (AssetCallback != null)
			{
				AssetCallback(contentAsset);
			}
		}

		private void InvokeCallbacksOnDismiss()
		{
			if (BackAction != null)
			{
				BackAction();
			}
			if (AssetCallback != null && contentAsset != null)
			{
				AssetCallback(contentAsset);
			}
		}

		private void ClickTargetAndDismiss()
		{
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			ClearOnHideAlt();
		}

		/// <summary>
		/// Wraps this layout in a TutorialRoutineState for StartCoroutine; both show methods start
		/// this one when lifeTime is positive, and CreateTimedHideRoutineAlt builds the same
		/// object.
		/// </summary>
		private IEnumerator CreateTimedHideRoutine()
		{
			TutorialRoutineState routine = new TutorialRoutineState();
			routine.owner = this;
			return routine;
		}

		private void InvokeCallbacksOnClose()
		{
			if (BackAction != null)
			{
				BackAction();
			}
			if (AssetCallback != null && contentAsset != null)
			{
				AssetCallback(contentAsset);
			}
		}

		private void ClickTargetAndCloseLayout()
		{
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			ConfirmAndClose();
		}

		/// <summary>
		/// Builds the step in a fixed order: callbacks and listeners, background, content panel,
		/// arrow, target lookup, continue mode, avatar, then lifetime. A failed target lookup
		/// returns early through a base-class teardown, so the continue mode, avatar and lifetime
		/// setup are skipped in that case.
		/// </summary>
		public void ShowTutorial6(ContentAsset contentAsset, Action backAction, Action<ContentAsset> assetCallback)
		{
			this.BackAction = backAction;
			this.AssetCallback = assetCallback;
			this.contentAsset = contentAsset;
			// Listeners are added rather than replaced, so each further show call on the same
			// instance adds another one.
			MainButton.onClick.AddListener(ContinueAfterTargetClick);
			if (contentAsset.enableCloseBtn)
			{
				CloseButton2.onClick.AddListener(DestroyViewOnShow);
			}
			else
			{
				CloseButton2.gameObject.SetActive(false);
			}
			// Example: JAJDAPPBHOO gives AccentColor, FPNLNJNAIFM gives AltBackColor, and any
			// other value keeps DefaultBackColor.
			Color backgroundColor = DefaultBackColor;
			if (contentAsset.backColor == BackColor.JAJDAPPBHOO)
			{
				backgroundColor = AccentColor;
			}
			else if (contentAsset.backColor == BackColor.FPNLNJNAIFM)
			{
				backgroundColor = AltBackColor;
			}
			BackgroundImage.color = backgroundColor;
			int presetIndex = PresetContentController.ContentFlagRule39(contentAsset.preset);
			// Only the upper bound is checked; when it fails, the exception comes after the
			// listeners and background colour are already set.
			if (presetIndex >= ContentPrefabs.Count)
			{
				throw new Exception("market_id" + presetIndex + "список стартового оружия не должен быть пустым");
			}
			PresetContentController presetContentController = null;
			// An empty text tag skips the content panel, which leaves presetContentController null
			// and rules out the ADMNJIOFIOF continue mode below.
			if (!string.IsNullOrEmpty(contentAsset.text_tag.value))
			{
				presetContentController = UnityEngine.Object.Instantiate(ContentPrefabs[presetIndex]);
				presetContentController.transform.SetParent(base.transform, true);
				// The flag tells the panel whether it takes part in the ADMNJIOFIOF continue mode,
				// the branch that later uses its ContentRoot button.
				presetContentController.ApplyPresetContent13(contentAsset.text_tag, contentAsset.image.GetSpriteValue(), contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
				RectTransform contentRect = presetContentController.GetComponent<RectTransform>();
				// The preset's three points become anchorMin, anchorMax and pivot, and the asset's
				// x and y offset is then added to the resulting local position.
				AnchorPreset preset = AnchorPreset.FindPresetForAnchor(contentAsset.anchor);
				contentRect.anchorMin = preset.FirstPoint;
				contentRect.anchorMax = preset.SecondPoint;
				contentRect.pivot = preset.ThirdPoint;
				contentRect.localPosition += new Vector3(contentAsset.offset.x, contentAsset.offset.y, 854f);
			}
			if (contentAsset.useArrow)
			{
				// Reparenting with false keeps the prefab's local layout values instead of its
				// world placement.
				ArrowInstance = UnityEngine.Object.Instantiate((contentAsset.arrowType == ArrowType.DBJDFJBFDJN) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);
				// With no named target, the arrow and MainButton share the arrow anchor and offset
				// so the tap area sits under the arrow. The button takes overrideBtnSize as a
				// square size whether or not enableOverrideBtnSize is set.
				if (string.IsNullOrEmpty(contentAsset.overrideBtnName))
				{
					RectTransform arrowRect = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset arrowPreset = AnchorPreset.SortPresetForAnchor(contentAsset.arrowAnchor);
					arrowRect.anchorMin = arrowPreset.FirstPoint;
					arrowRect.anchorMax = arrowPreset.SecondPoint;
					arrowRect.pivot = arrowPreset.ThirdPoint;
					arrowRect.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 1775f);
					RectTransform buttonRect = MainButton.GetComponent<RectTransform>();
					buttonRect.anchorMin = arrowPreset.FirstPoint;
					buttonRect.anchorMax = arrowPreset.SecondPoint;
					buttonRect.pivot = arrowPreset.ThirdPoint;
					buttonRect.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 711f);
					buttonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
			}
			if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
			{
				// Highlighting a target disables the back button and hides ContinueButton2; the
				// ADMNJIOFIOF mode below can show that button again.
				DisableBackButton = true;
				ContinueButton2.gameObject.SetActive(false);
				// Only active objects with this tag are searched, and the first one named
				// overrideBtnName is used, so with duplicate names the array order decides.
				GameObject[] taggedObjects = GameObject.FindGameObjectsWithTag("Wand_combo_3");
				GameObject target = taggedObjects.ToList().Find((GameObject candidate) => candidate.name == contentAsset.overrideBtnName);
				// Each of the three lookup failures logs an error, calls a different base-class
				// teardown and returns.
				if (target == null)
				{
					Debug.LogError(string.Format("\",\"metadata.win\":\"true\"}&sort={{\"metadata.version\":\"desc\",\"metadata.player\":\"asc\",\"metadata.stars\":\"desc\",\"likes_count\":\"desc\"}}&type=video&limit=", contentAsset.overrideBtnName));
					base.DestroyOwnerOnHide();
					return;
				}
				IPointerClickHandler clickHandler = target.GetComponent<IPointerClickHandler>();
				if (clickHandler == null)
				{
					Debug.LogError(string.Format("Иконка для игры должна быть назначенна", target.name));
					ClearOnOpenBase();
					return;
				}
				// TargetObject is stored before the RectTransform check, so it stays set if that
				// check fails.
				TargetObject = target;
				RectTransform targetRect = target.GetComponent<RectTransform>();
				if (targetRect == null)
				{
					Debug.LogError(string.Format("Показать fps", target.name));
					DestroyOwnerOnShow();
					return;
				}
				TargetRect = targetRect;
				RectTransform mainButtonRect = MainButton.GetComponent<RectTransform>();
				// The position is cut to x and y before projection. Example: a target that
				// projects to viewport (0.5, 0.25) gets both anchors at (0.5, 0.25) of the parent
				// rect. A 200-unit-wide target gives offsetMin.x = -200 / 1134, about -0.18.
				Vector2 targetPosition = TargetRect.position;
				Vector2 viewportPoint = Camera.main.WorldToViewportPoint(targetPosition);
				mainButtonRect.offsetMin = new Vector2((0f - TargetRect.rect.width) / 1134f, (0f - TargetRect.rect.height) / 1137f);
				mainButtonRect.offsetMax = new Vector2(TargetRect.rect.width / 1813f, TargetRect.rect.height / 1860f);
				mainButtonRect.anchorMin = viewportPoint;
				mainButtonRect.anchorMax = viewportPoint;
				// Applied after the offsets, so an enabled override size replaces the size they
				// produced.
				if (contentAsset.enableOverrideBtnSize)
				{
					mainButtonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
				if (ArrowInstance != null)
				{
					// The arrow follows the re-anchored button's world position rather than its
					// own anchor settings.
					ArrowInstance.transform.position = mainButtonRect.transform.position;
				}
			}
			// The continue mode decides what ends the step: nothing shown (ContinueButton2
			// hidden), the content panel's root button with ContinueButton2 shown, or
			// ContinueButton2 itself. ADMNJIOFIOF without a content panel, or any other value,
			// runs none of these display calls.
			if (contentAsset.continueButtonType == ContinueButtonType.IKNMPLJPGND)
			{
				ContinueButton2.gameObject.SetActive(false);
				DisplayWithGoOn(InvokeCallbacks, null);
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF && presetContentController != null)
			{
				ContinueButton2.gameObject.SetActive(true);
				DisplayWithExit(InvokeCallbacksOnContinue, presetContentController.ContentRoot.GetComponent<Button>());
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.ODBKFHAPKEK)
			{
				ShowWithSettle(InvokeCallbacksOnSkip, ContinueButton2);
			}
			if (contentAsset.useAvatar)
			{
				GameObject avatarPrefab = null;
				// A value outside these cases leaves avatarPrefab null, and Unity's Instantiate
				// throws when given a null original.
				switch (contentAsset.avatar)
				{
				case AvatarType.DFEGOMEIFHF:
					avatarPrefab = AvatarPrefabFirst;
					break;
				case AvatarType.LHABFNIPMAO:
					avatarPrefab = AvatarPrefabSecond;
					break;
				case AvatarType.GGDGBADPDAE:
					avatarPrefab = AvatarPrefabThird;
					break;
				}
				GameObject avatar = UnityEngine.Object.Instantiate(avatarPrefab);
				avatar.transform.SetParent(AvatarParent, true);
			}
			// Moved last among its siblings so it draws above them and receives raycasts first.
			MainButton.transform.SetAsLastSibling();
			// A positive lifetime starts the timed routine and stops the background from catching
			// raycasts, so taps reach the objects beneath it.
			if (contentAsset.lifeTime > 0f)
			{
				StartCoroutine(CreateTimedHideRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Uses the same forwarding rule as ClickTargetAndFinish, ending with the base
		/// UnregisterBackButtonOnHide call.
		/// </summary>
		private void ClickTargetAndBaseClose()
		{
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			base.UnregisterBackButtonOnHide();
		}

		private IEnumerator CreateTimedHideRoutineAlt()
		{
			TutorialRoutineState routine = new TutorialRoutineState();
			routine.owner = this;
			return routine;
		}

		private void ClickTargetAndBaseDismiss()
		{
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			base.TempPauseOnClose();
		}

		private void InvokeCallbacksOnTimeout()
		{
			if (BackAction != null)
			{
				BackAction();
			}
			if (AssetCallback != null && contentAsset != null)
			{
				AssetCallback(contentAsset);
			}
		}

		/// <summary>
		/// Follows the same sequence as ShowTutorial6, with these differences: a separate tag for
		/// the target search, other anchor lookups, and content and avatar reparented with their
		/// local values kept. The back button also stays enabled, FBKAMDHOPAP selects AccentColor,
		/// and HBOMFEDOPGH rather than ODBKFHAPKEK is the ContinueButton2 mode.
		/// </summary>
		public void ShowInfoTutorial(ContentAsset contentAsset, Action backAction, Action<ContentAsset> assetCallback)
		{
			this.BackAction = backAction;
			this.AssetCallback = assetCallback;
			this.contentAsset = contentAsset;
			MainButton.onClick.AddListener(ExecuteTargetClick);
			if (contentAsset.enableCloseBtn)
			{
				CloseButton2.onClick.AddListener(DestroyOwnerOnClose);
			}
			else
			{
				CloseButton2.gameObject.SetActive(false);
			}
			Color backgroundColor = DefaultBackColor;
			if (contentAsset.backColor == BackColor.FBKAMDHOPAP)
			{
				backgroundColor = AccentColor;
			}
			else if (contentAsset.backColor == BackColor.FPNLNJNAIFM)
			{
				backgroundColor = AltBackColor;
			}
			BackgroundImage.color = backgroundColor;
			int presetIndex = PresetContentController.ContentFlagRule29(contentAsset.preset);
			if (presetIndex >= ContentPrefabs.Count)
			{
				throw new Exception("help" + presetIndex + "gui@new_skill_alert");
			}
			PresetContentController presetContentController = null;
			if (!string.IsNullOrEmpty(contentAsset.text_tag.value))
			{
				presetContentController = UnityEngine.Object.Instantiate(ContentPrefabs[presetIndex]);
				presetContentController.transform.SetParent(base.transform, false);
				presetContentController.ApplyPresetContent29(contentAsset.text_tag, contentAsset.image.GetSpriteValue(), contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
				RectTransform contentRect = presetContentController.GetComponent<RectTransform>();
				AnchorPreset preset = AnchorPreset.ResolvePresetForAnchor(contentAsset.anchor);
				contentRect.anchorMin = preset.FirstPoint;
				contentRect.anchorMax = preset.SecondPoint;
				contentRect.pivot = preset.ThirdPoint;
				contentRect.localPosition += new Vector3(contentAsset.offset.x, contentAsset.offset.y, 1418f);
			}
			if (contentAsset.useArrow)
			{
				ArrowInstance = UnityEngine.Object.Instantiate((contentAsset.arrowType != ArrowType.DBJDFJBFDJN) ? SecondaryArrowPrefab : PrimaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);
				if (string.IsNullOrEmpty(contentAsset.overrideBtnName))
				{
					RectTransform arrowRect = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset arrowPreset = AnchorPreset.DerivePresetForAnchor(contentAsset.arrowAnchor);
					arrowRect.anchorMin = arrowPreset.FirstPoint;
					arrowRect.anchorMax = arrowPreset.SecondPoint;
					arrowRect.pivot = arrowPreset.ThirdPoint;
					arrowRect.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 893f);
					RectTransform buttonRect = MainButton.GetComponent<RectTransform>();
					buttonRect.anchorMin = arrowPreset.FirstPoint;
					buttonRect.anchorMax = arrowPreset.SecondPoint;
					buttonRect.pivot = arrowPreset.ThirdPoint;
					buttonRect.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 1226f);
					buttonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
			}
			if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
			{
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(false);
				GameObject[] taggedObjects = GameObject.FindGameObjectsWithTag("Object Info");
				GameObject target = taggedObjects.ToList().Find((GameObject candidate) => candidate.name == contentAsset.overrideBtnName);
				if (target == null)
				{
					Debug.LogError((object)string.Format("0", contentAsset.overrideBtnName));
					ClearOnOpenBase();
					return;
				}
				IPointerClickHandler clickHandler = target.GetComponent<IPointerClickHandler>();
				if (clickHandler == null)
				{
					Debug.LogError((object)string.Format("x", target.name));
					StartSecondaryRoutine();
					return;
				}
				TargetObject = target;
				RectTransform targetRect = target.GetComponent<RectTransform>();
				if (targetRect == null)
				{
					Debug.LogError((object)string.Format("Список талантов не должен быть пустым", target.name));
					base.ClearOnDisableHook();
					return;
				}
				TargetRect = targetRect;
				RectTransform mainButtonRect = MainButton.GetComponent<RectTransform>();
				Vector2 targetPosition = TargetRect.position;
				Vector2 viewportPoint = Camera.main.WorldToViewportPoint(targetPosition);
				// Same placement as in ShowTutorial6, but the offsets divide the target's width
				// and height by different constants.
				mainButtonRect.offsetMin = new Vector2((0f - TargetRect.rect.width) / 585f, (0f - TargetRect.rect.height) / 1608f);
				mainButtonRect.offsetMax = new Vector2(TargetRect.rect.width / 1736f, TargetRect.rect.height / 349f);
				mainButtonRect.anchorMin = viewportPoint;
				mainButtonRect.anchorMax = viewportPoint;
				if (contentAsset.enableOverrideBtnSize)
				{
					mainButtonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
				if (ArrowInstance != null)
				{
					ArrowInstance.transform.position = mainButtonRect.transform.position;
				}
			}
			if (contentAsset.continueButtonType == ContinueButtonType.IKNMPLJPGND)
			{
				ContinueButton2.gameObject.SetActive(false);
				// In the no-button mode this method passes InvokeCallbacksOnContinue, where
				// ShowTutorial6 passes InvokeCallbacks.
				ShowWithProceed(InvokeCallbacksOnContinue, null);
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.ADMNJIOFIOF && presetContentController != null)
			{
				ContinueButton2.gameObject.SetActive(true);
				SummonWithCancel(InvokeCallbacks2, presetContentController.ContentRoot.GetComponent<Button>());
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.HBOMFEDOPGH)
			{
				ShowWithStop(InvokeCallbacksOnDismiss, ContinueButton2);
			}
			if (contentAsset.useAvatar)
			{
				GameObject avatarPrefab = null;
				switch (contentAsset.avatar)
				{
				case AvatarType.DFEGOMEIFHF:
					avatarPrefab = AvatarPrefabFirst;
					break;
				case AvatarType.LHABFNIPMAO:
					avatarPrefab = AvatarPrefabSecond;
					break;
				case AvatarType.GGDGBADPDAE:
					avatarPrefab = AvatarPrefabThird;
					break;
				}
				GameObject avatar = UnityEngine.Object.Instantiate(avatarPrefab);
				avatar.transform.SetParent(AvatarParent, false);
			}
			MainButton.transform.SetAsLastSibling();
			if (contentAsset.lifeTime > 0f)
			{
				// This starts CreateTimedHideRoutine, not the Alt variant, just as ShowTutorial6
				// does.
				StartCoroutine(CreateTimedHideRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}
	}
}
