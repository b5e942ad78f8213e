/*
 * Turns a ContentAsset into an on-screen tutorial step: it stores the caller's callbacks and the
 * asset, wires the main and close buttons, tints the background, and spawns a text panel, an
 * optional arrow and an optional avatar. When the asset names a scene object, the transparent
 * MainButton is moved over that object so clicks reach it through the overlay. The fields
 * BackAction, AssetCallback, contentAsset, TargetObject, TargetRect and ArrowInstance are set
 * while showing and read later by the click handlers, the callback helpers and the timer
 * coroutines. A Show method must therefore run before any of those handlers fire. Each timer waits
 * the asset's lifeTime and then calls CloseButton.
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
		/// Configures the overlay in a fixed order: callbacks and listeners, background, content
		/// panel, arrow, target lookup, continue mode, avatar, then the timer. The three
		/// target-lookup failures log and return early, so the continue mode, avatar and timer are
		/// skipped for that asset. BackAction and AssetCallback are stored first because every
		/// later handler reads them.
		/// </summary>
		public void ShowTutorial(ContentAsset contentAsset, Action callback, Action<ContentAsset> deleteCallback)
		{
			this.BackAction = callback;
			this.AssetCallback = deleteCallback;
			this.contentAsset = contentAsset;
			MainButton.onClick.AddListener(ClickTargetAndBaseDismiss);
			if (contentAsset.enableCloseBtn)
			{
				CloseButton2.onClick.AddListener(DestroyOwnerNow);
			}
			else
			{
				CloseButton2.gameObject.SetActive(value: false);
			}
			// Default colour applies unless the asset asks for Dark (AccentColor) or Transparent
			// (AltBackColor).
			Color color = DefaultBackColor;
			if (contentAsset.backColor == BackColor.Dark)
			{
				color = AccentColor;
			}
			else if (contentAsset.backColor == BackColor.Transparent)
			{
				color = AltBackColor;
			}
			BackgroundImage.color = color;
			// The preset maps to an index into ContentPrefabs. An index at or past Count aborts
			// with an exception, after the button listeners and background colour have already
			// been applied.
			int num = PresetContentController.ContentFlagRule44(contentAsset.preset);
			if (num >= ContentPrefabs.Count)
			{
				throw new Exception("_" + num + "skilltree_ultra_id");
			}
			PresetContentController presetContentController = null;
			// The content panel exists only when the text tag has a non-empty value. Otherwise
			// presetContentController stays null, which later stops the Content continue mode from
			// being chosen.
			if (!string.IsNullOrEmpty(contentAsset.text_tag.value))
			{
				presetContentController = UnityEngine.Object.Instantiate(ContentPrefabs[num]);
				presetContentController.transform.SetParent(base.transform, worldPositionStays: false);
				// The last argument is true only when the panel itself is meant to act as the
				// continue control.
				presetContentController.ApplyPresetContent33(contentAsset.text_tag, contentAsset.image.GetSprite(), contentAsset.continueButtonType == ContinueButtonType.Content);
				RectTransform obj = presetContentController.GetComponent<RectTransform>();
				// The preset's three points become anchorMin, anchorMax and pivot in that order.
				// The asset offset is then added to localPosition along with a fixed depth.
				AnchorPreset obj2 = AnchorPreset.AttachPresetForAnchor(contentAsset.anchor);
				obj.anchorMin = obj2.FirstPoint;
				obj.anchorMax = obj2.SecondPoint;
				obj.pivot = obj2.ThirdPoint;
				obj.localPosition += new Vector3(contentAsset.offset.x, contentAsset.offset.y, 1919f);
			}
			// PrimaryArrowPrefab is used for ArrowType.Primary and SecondaryArrowPrefab for any
			// other arrow type.
			if (contentAsset.useArrow)
			{
				ArrowInstance = UnityEngine.Object.Instantiate((contentAsset.arrowType == ArrowType.Primary) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, worldPositionStays: false);
				// With no named target, the arrow and MainButton share one anchor preset and
				// offset, so the clickable square sits under the arrow. Its side is
				// overrideBtnSize, for example 120 gives a 120×120 sizeDelta. With a named target,
				// both are placed in the block below instead.
				if (string.IsNullOrEmpty(contentAsset.overrideBtnName))
				{
					RectTransform component = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchorPreset = AnchorPreset.ReadPresetForAnchor(contentAsset.arrowAnchor);
					component.anchorMin = anchorPreset.FirstPoint;
					component.anchorMax = anchorPreset.SecondPoint;
					component.pivot = anchorPreset.ThirdPoint;
					component.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 808f);
					RectTransform component2 = MainButton.GetComponent<RectTransform>();
					component2.anchorMin = anchorPreset.FirstPoint;
					component2.anchorMax = anchorPreset.SecondPoint;
					component2.pivot = anchorPreset.ThirdPoint;
					component2.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 1901f);
					component2.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
			}
			// Enables the back button, hides the continue button and looks for the object to
			// highlight. The search covers objects with this tag and keeps the first one whose
			// name matches overrideBtnName, ignoring case.
			if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
			{
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(value: false);
				GameObject[] all = GameObject.FindGameObjectsWithTag("Play Action {0}");
				GameObject gameObject = (from x in all.ToList()
					where string.Compare(x.name, contentAsset.overrideBtnName, StringComparison.OrdinalIgnoreCase) == 0
					select x).FirstOrDefault();
				if (gameObject == null)
				{
					Debug.LogError(string.Format("Список уровней не должен быть пустым", contentAsset.overrideBtnName));
					base.StartNoticeCoroutine();
					return;
				}
				// The target must carry a component implementing IPointerClickHandler. Otherwise
				// the step is collapsed, because a forwarded click would have nothing to receive
				// it.
				if (!(gameObject.GetComponent<IPointerClickHandler>() is IPointerClickHandler))
				{
					Debug.LogError(string.Format("stars", gameObject.name));
					ConfirmAndCollapse();
					return;
				}
				TargetObject = gameObject;
				RectTransform component3 = gameObject.GetComponent<RectTransform>();
				if (component3 == null)
				{
					Debug.LogError(string.Format("delete", gameObject.name));
					base.StartNoticeCoroutine();
					return;
				}
				TargetRect = component3;
				RectTransform component4 = MainButton.GetComponent<RectTransform>();
				// The target's world position becomes a 0–1 viewport point from Camera.main and is
				// used as both anchors. The offsets then give the button its extent around that
				// point. For example, a 200-wide target gives offsetMin.x = -200/1989, about -0.1.
				Vector2 a = TargetRect.position;
				Vector2 viewportPoint = Camera.main.WorldToViewportPoint(a);
				component4.offsetMin = new Vector2((0f - TargetRect.rect.width) / 1989f, (0f - TargetRect.rect.height) / 1502f);
				component4.offsetMax = new Vector2(TargetRect.rect.width / 1590f, TargetRect.rect.height / 95f);
				component4.anchorMin = viewportPoint;
				component4.anchorMax = viewportPoint;
				// Setting sizeDelta after the offsets replaces the size those offsets produced.
				if (contentAsset.enableOverrideBtnSize)
				{
					component4.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
				// Moves the arrow onto the repositioned button so it points at the target.
				if (ArrowInstance != null)
				{
					ArrowInstance.transform.position = component4.transform.position;
				}
			}
			// Default hides the continue button and uses no button for skipping. Content uses the
			// Button on the panel's ContentRoot, and only when a panel was created. Button keeps
			// ContinueButton2 visible as the submit control. If Content is requested but there is
			// no panel, none of these branches runs.
			if (contentAsset.continueButtonType == ContinueButtonType.Default)
			{
				ContinueButton2.gameObject.SetActive(value: false);
				ShowWithSkip(InvokeCallbacksOnSkip, null);
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.Content && presetContentController != null)
			{
				ContinueButton2.gameObject.SetActive(value: false);
				ShowWithSkip(RaiseCancelCallbacks, presetContentController.ContentRoot.GetComponent<Button>());
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.Button)
			{
				ShowWithSubmit(InvokeCallbacks2, ContinueButton2);
			}
			// Only AvatarType First, Second and Third map to a prefab. The instance goes under
			// AvatarParent, not under this transform.
			if (contentAsset.useAvatar)
			{
				GameObject original = null;
				switch (contentAsset.avatar)
				{
				case AvatarType.First:
					original = AvatarPrefabFirst;
					break;
				case AvatarType.Second:
					original = AvatarPrefabSecond;
					break;
				case AvatarType.Third:
					original = AvatarPrefabThird;
					break;
				}
				GameObject gameObject2 = UnityEngine.Object.Instantiate(original);
				gameObject2.transform.SetParent(AvatarParent, worldPositionStays: false);
			}
			// Putting MainButton last among its siblings draws it above the panel and arrow
			// created earlier, so it takes clicks first.
			MainButton.transform.SetAsLastSibling();
			// A positive lifeTime starts the auto-close timer. It also stops the background from
			// catching raycasts, so clicks reach whatever lies behind it. For example, lifeTime 3
			// closes the step after about 3 seconds of scaled time.
			if (contentAsset.lifeTime > 0f)
			{
				StartCoroutine(LifeTimeRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Follows the same order and early returns as ShowTutorial. The differences are the
		/// handlers it wires, the Shadow and Clear colour cases, ContentFlagRule07 with LoadSprite,
		/// and the Text continue type as the panel flag. It also searches the "Loader" tag, uses
		/// different failure paths and continue helpers, and starts CreateIntroRoutine as its
		/// timer.
		/// </summary>
		public void ShowLoaderTutorial(ContentAsset contentAsset, Action callback, Action<ContentAsset> deleteCallback)
		{
			this.BackAction = callback;
			this.AssetCallback = deleteCallback;
			this.contentAsset = contentAsset;
			MainButton.onClick.AddListener(ContinueAfterTargetClick);
			if (contentAsset.enableCloseBtn)
			{
				CloseButton2.onClick.AddListener(DestroyOwnerObject);
			}
			else
			{
				CloseButton2.gameObject.SetActive(value: false);
			}
			Color color = DefaultBackColor;
			if (contentAsset.backColor == BackColor.Shadow)
			{
				color = AccentColor;
			}
			else if (contentAsset.backColor == BackColor.Clear)
			{
				color = AltBackColor;
			}
			BackgroundImage.color = color;
			int num = PresetContentController.ContentFlagRule07(contentAsset.preset);
			if (num >= ContentPrefabs.Count)
			{
				throw new Exception(string.Concat("FX", num, " "));
			}
			PresetContentController presetContentController = null;
			if (!string.IsNullOrEmpty(contentAsset.text_tag.value))
			{
				presetContentController = UnityEngine.Object.Instantiate(ContentPrefabs[num]);
				presetContentController.transform.SetParent(base.transform, worldPositionStays: false);
				presetContentController.ApplyPresetContent21(contentAsset.text_tag, contentAsset.image.LoadSprite(), contentAsset.continueButtonType == ContinueButtonType.Text);
				RectTransform obj = presetContentController.GetComponent<RectTransform>();
				AnchorPreset anchorPreset = AnchorPreset.GetPresetForAnchor(contentAsset.anchor);
				obj.anchorMin = anchorPreset.FirstPoint;
				obj.anchorMax = anchorPreset.SecondPoint;
				obj.pivot = anchorPreset.ThirdPoint;
				obj.localPosition += new Vector3(contentAsset.offset.x, contentAsset.offset.y, 1114f);
			}
			if (contentAsset.useArrow)
			{
				GameObject prefab = (contentAsset.arrowType == ArrowType.Primary) ? PrimaryArrowPrefab : SecondaryArrowPrefab;
				ArrowInstance = UnityEngine.Object.Instantiate(prefab);
				ArrowInstance.transform.SetParent(base.transform, worldPositionStays: false);
				if (string.IsNullOrEmpty(contentAsset.overrideBtnName))
				{
					RectTransform component = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchorPreset2 = AnchorPreset.ObtainPresetForAnchor(contentAsset.arrowAnchor);
					component.anchorMin = anchorPreset2.FirstPoint;
					component.anchorMax = anchorPreset2.SecondPoint;
					component.pivot = anchorPreset2.ThirdPoint;
					component.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 58f);
					RectTransform component2 = MainButton.GetComponent<RectTransform>();
					component2.anchorMin = anchorPreset2.FirstPoint;
					component2.anchorMax = anchorPreset2.SecondPoint;
					component2.pivot = anchorPreset2.ThirdPoint;
					component2.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 1172f);
					component2.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
			}
			if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
			{
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(value: false);
				GameObject[] all = GameObject.FindGameObjectsWithTag("Loader");
				GameObject gameObject = (from x in all.ToList()
					where string.Compare(x.name, contentAsset.overrideBtnName, StringComparison.OrdinalIgnoreCase) == 0
					select x).FirstOrDefault();
				if (gameObject == null)
				{
					Debug.LogError(string.Format("Bow_combo_3", contentAsset.overrideBtnName));
					ContinueButton();
					return;
				}
				if (!(gameObject.GetComponent<IPointerClickHandler>() is IPointerClickHandler))
				{
					Debug.LogError(string.Format("search?game_id=YOUR_GAME_ID&filter={\"metadata.level\":\"", gameObject.name));
					ConfirmAndCollapse();
					return;
				}
				TargetObject = gameObject;
				RectTransform component3 = gameObject.GetComponent<RectTransform>();
				if (component3 == null)
				{
					Debug.LogError(string.Format("stars", gameObject.name));
					ConfirmAndSkip();
					return;
				}
				TargetRect = component3;
				RectTransform component4 = MainButton.GetComponent<RectTransform>();
				Vector2 a = TargetRect.position;
				Vector2 viewportPoint = Camera.main.WorldToViewportPoint(a);
				// The offsets are again a fraction of the target size. For example, a width of 730
				// gives offsetMin.x = -1 and offsetMax.x ≈ 0.54.
				component4.offsetMin = new Vector2(0f - TargetRect.rect.width / 730f, 0f - TargetRect.rect.height / 1115f);
				component4.offsetMax = new Vector2(TargetRect.rect.width / 1345f, TargetRect.rect.height / 1483f);
				component4.anchorMin = viewportPoint;
				component4.anchorMax = viewportPoint;
				if (contentAsset.enableOverrideBtnSize)
				{
					component4.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
				}
				if (ArrowInstance != null)
				{
					ArrowInstance.transform.position = component4.transform.position;
				}
			}
			// Same mode selection as in ShowTutorial, using the loader variants of the show
			// helpers.
			if (contentAsset.continueButtonType == ContinueButtonType.Default)
			{
				ContinueButton2.gameObject.SetActive(value: false);
				RevealWithBack(InvokeCallbacksOnClose, null);
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.Content && presetContentController != null)
			{
				ContinueButton2.gameObject.SetActive(value: false);
				ShowWithClear(InvokeCallbacksOnTimeout, presetContentController.ContentRoot.GetComponent<Button>());
			}
			else if (contentAsset.continueButtonType == ContinueButtonType.Button)
			{
				OpenWithRemove(InvokeCompletionCallbacks, ContinueButton2);
			}
			if (contentAsset.useAvatar)
			{
				GameObject original = null;
				switch (contentAsset.avatar)
				{
				case AvatarType.First:
					original = AvatarPrefabFirst;
					break;
				case AvatarType.Second:
					original = AvatarPrefabSecond;
					break;
				case AvatarType.Third:
					original = AvatarPrefabThird;
					break;
				}
				GameObject gameObject2 = UnityEngine.Object.Instantiate(original);
				gameObject2.transform.SetParent(AvatarParent, worldPositionStays: false);
			}
			MainButton.transform.SetAsLastSibling();
			if (contentAsset.lifeTime > 0f)
			{
				StartCoroutine(CreateIntroRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Reads contentAsset without a null check, so a Show method must have run first.
		/// BackAction runs only when the asset allows callbacks on the back button. AssetCallback
		/// runs whenever it is set and receives the stored asset.
		/// </summary>
		public override void DestroyOwnerNow()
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

		/// <summary>
		/// Unless the asset overrides the callback, sends a synthetic pointer click to the
		/// highlighted object before continuing. The click event carries only the current
		/// EventSystem, with no screen position.
		/// </summary>
		private void ClickHighlightAndContinue()
		{
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			ContinueButton();
		}

		/// <summary>
		/// Calls BackAction first and then hands the asset to AssetCallback. AssetCallback runs
		/// only when both the callback and the stored asset are present.
		/// </summary>
		private void InvokeCallbacks2()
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
		/// Same two-step sequence as InvokeCallbacks2.
		/// </summary>
		private void InvokeDismissCallbacks()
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
		/// Timer started by ShowTutorial when lifeTime is positive. It stops without closing if
		/// this object is destroyed during the wait.
		/// </summary>
		private IEnumerator LifeTimeRoutine()
		{
			yield return new WaitForSeconds(contentAsset.lifeTime);
			CloseButton();
		}

		/// <summary>
		/// Same wait-then-close sequence, based on the asset's lifeTime.
		/// </summary>
		private IEnumerator AutoHideRoutine()
		{
			yield return new WaitForSeconds(contentAsset.lifeTime);
			CloseButton();
		}

		/// <summary>
		/// Same BackAction-then-AssetCallback sequence as the other callback helpers.
		/// </summary>
		private void InvokeCompletionCallbacks2()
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
		/// Forwards the click the same way as ClickHighlightAndContinue, but finishes through
		/// ClearOnHideAlt instead of ContinueButton.
		/// </summary>
		private void ClickHighlightAndFinish()
		{
			if (TargetObject != null && !contentAsset.overrideCallback)
			{
				ExecuteEvents.Execute(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			ClearOnHideAlt();
		}

		/// <summary>
		/// Waits lifeTime seconds of scaled time, then closes the step through CloseButton.
		/// </summary>
		private IEnumerator TimedHideRoutine()
		{
			yield return new WaitForSeconds(contentAsset.lifeTime);
			CloseButton();
		}
	}
}
