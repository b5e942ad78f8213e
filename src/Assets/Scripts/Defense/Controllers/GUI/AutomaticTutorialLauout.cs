/*
 * Builds a tutorial overlay from a ContentAsset and passes its close events to callbacks supplied
 * by the caller. It comes in two near-identical variants, one for trinket tutorials and one for
 * skill tutorials. Each Show method first stores the back callback, the next callback and the
 * asset in shared fields. It then wires the main and close buttons, tints the background, and
 * creates the text content, the optional arrow and the optional avatar. It also picks how the
 * continue control closes the overlay. When the asset names an override button, the main button is
 * placed over a tagged scene object found at run time instead of at a preset anchor. The callback
 * methods below read the shared fields, so a Show method must run before any of them.
 */
using System;
using System.Linq;
using Defense.Core;
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
	public partial class AutomaticTutorialLauout : NotificationGUIController
	{
		/// <summary>
		/// Sets up the trinket variant in a fixed order: callbacks and buttons, background,
		/// content, arrow, override target, continue mode, avatar, then lifetime. A failed override
		/// lookup returns early, so the continue mode, avatar and lifetime steps are skipped.
		/// </summary>
		public void ShowTrinketTutorial(ContentAsset asset, Action onBackButton, Action<ContentAsset> onNextClick)
		{
			ContentAsset asset2;
			asset2 = asset;
			TutorialContext context;
			// The context carries the asset so that the predicate later passed to Find can be
			// evaluated against it.
			context = new TutorialContext();
			context.FAJLMCBFANJ = asset2;
			// These three fields are what PauseOverrideOnOpen, the back-button handlers and the
			// Raise methods read later.
			this.BackAction = onBackButton;
			this.AssetCallback = onNextClick;
			this.contentAsset = asset2;
			// AddListener does not clear earlier listeners, so each call of this method adds one
			// more.
			MainButton.onClick.AddListener(ClickTargetThenExit);
			// The close button is either wired to close the owner or hidden entirely; it is never
			// left visible without a handler from here.
			if (asset2.enableCloseBtn)
			{
				CloseButton2.onClick.AddListener(((Telravo.DialogWindowsController)this).DestroyOwnerNow);
			}
			else
			{
				CloseButton2.gameObject.SetActive(value: false);
			}
			// Falls back to DefaultBackColor when backColor matches neither of the two listed
			// cases.
			Color activeColor;
			activeColor = DefaultBackColor;
			switch (asset2.backColor)
			{
			case BackColor.JAJDAPPBHOO:
				activeColor = AccentColor;
				break;
			case BackColor.Alternate:
				activeColor = AltBackColor;
				break;
			}
			BackgroundImage.color = activeColor;
			int textPrefabId;
			// Maps the asset's preset to an index into ContentPrefabs. For example, index 3 with
			// three prefabs fails the check below and throws.
			textPrefabId = PresetContentController.ContentFlagRule47(asset2.preset);
			if (textPrefabId >= ContentPrefabs.Count)
			{
				throw new Exception("reference" + textPrefabId + "Everyplay");
			}
			PresetContentController element;
			element = null;
			// Content is created only when the tag has text. Otherwise element stays null, and the
			// content-button continue mode below then wires nothing.
			if (!string.IsNullOrEmpty(asset2.text_tag.value))
			{
				element = UnityEngine.Object.Instantiate(ContentPrefabs[textPrefabId]);
				// Without a worldPositionStays argument, Unity keeps the element's world position
				// when reparenting.
				element.transform.SetParent(base.transform);
				// The last argument is true exactly when the continue mode is the one that later
				// uses the content's own Button.
				element.ApplyPresetContent06(asset2.text_tag, asset2.image.GetImageSprite(), asset2.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
				RectTransform contentRect;
				contentRect = element.GetComponent<RectTransform>();
				AnchorPreset contentVector2;
				// The preset supplies anchorMin, anchorMax and pivot as three points.
				contentVector2 = AnchorPreset.IdentifyPresetForAnchor(asset2.anchor);
				contentRect.anchorMin = contentVector2.FirstPoint;
				contentRect.anchorMax = contentVector2.SecondPoint;
				contentRect.pivot = contentVector2.ThirdPoint;
				// The offset is added to the current local position rather than assigned, so it
				// shifts the element from where the anchors placed it.
				contentRect.localPosition += new Vector3(asset2.offset.x, asset2.offset.y, 52f);
			}
			if (asset2.useArrow)
			{
				// PrimaryArrowPrefab is used for one arrow type and SecondaryArrowPrefab for every
				// other value.
				ArrowInstance = UnityEngine.Object.Instantiate(asset2.arrowType == ArrowType.PJBGBGKDPGM ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);
				// Preset placement is used only without an override name. With one, the arrow is
				// moved onto the main button in the override block instead.
				if (string.IsNullOrEmpty(asset2.overrideBtnName))
				{
					RectTransform arrowRect;
					arrowRect = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset arrowVector;
					arrowVector = AnchorPreset.AssignPresetForAnchor(asset2.arrowAnchor);
					arrowRect.anchorMin = arrowVector.FirstPoint;
					arrowRect.anchorMax = arrowVector.SecondPoint;
					arrowRect.pivot = arrowVector.ThirdPoint;
					arrowRect.localPosition += new Vector3(asset2.arrowOffset.x, asset2.arrowOffset.y, 1865f);
					RectTransform nextBtnRect;
					// The main button gets the same anchors and offset as the arrow, so its click
					// area sits under the arrow, sized as a square of overrideBtnSize.
					nextBtnRect = MainButton.GetComponent<RectTransform>();
					nextBtnRect.anchorMin = arrowVector.FirstPoint;
					nextBtnRect.anchorMax = arrowVector.SecondPoint;
					nextBtnRect.pivot = arrowVector.ThirdPoint;
					nextBtnRect.localPosition += new Vector3(asset2.arrowOffset.x, asset2.arrowOffset.y, 1562f);
					nextBtnRect.sizeDelta = new Vector2(asset2.overrideBtnSize, asset2.overrideBtnSize);
				}
			}
			if (!string.IsNullOrEmpty(asset2.overrideBtnName))
			{
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(value: false);
				GameObject[] array;
				// FindGameObjectsWithTag returns only active objects; the first one accepted by
				// the context predicate becomes the target.
				array = GameObject.FindGameObjectsWithTag("gui@new_trinket_alert");
				GameObject go;
				go = array.ToList().Find(context.MJBOKKKHCBB);
				// Each of the three lookup failures logs, closes the overlay through a different
				// base method and returns.
				if (go == null)
				{
					Debug.LogError(string.Format("death", asset2.overrideBtnName));
					ConfirmAndCollapse();
					return;
				}
				// The handler is used only to check that the target can receive pointer clicks.
				IPointerClickHandler handler;
				handler = go.GetComponent<IPointerClickHandler>();
				if (handler == null)
				{
					Debug.LogError(string.Format("Start Time Synchronization", go.name));
					base.ConfirmAndCloseOut();
					return;
				}
				TargetObject = go;
				RectTransform uiOverWorldRect;
				uiOverWorldRect = go.GetComponent<RectTransform>();
				if (uiOverWorldRect == null)
				{
					Debug.LogError(string.Format("IAP", go.name));
					base.DestroyOwnerOnHide();
					return;
				}
				TargetRect = uiOverWorldRect;
				RectTransform arrowBtnRect;
				arrowBtnRect = MainButton.GetComponent<RectTransform>();
				Vector2 overWorldPos;
				overWorldPos = TargetRect.transform.position;
				Vector2 screenPos;
				// Viewport coordinates run from 0 to 1, the same range as anchors. A target at the
				// screen center gives anchors of (0.5, 0.5).
				screenPos = Camera.main.WorldToViewportPoint(overWorldPos);
				// Because anchorMin equals anchorMax below, these offsets alone define the button
				// rectangle around that point, scaled from the target's width and height.
				arrowBtnRect.offsetMin = new Vector2(0f - TargetRect.rect.width / 1017f, 0f - TargetRect.rect.height / 1651f);
				arrowBtnRect.offsetMax = new Vector2(TargetRect.rect.width / 1343f, TargetRect.rect.height / 1806f);
				arrowBtnRect.anchorMin = screenPos;
				arrowBtnRect.anchorMax = screenPos;
				// When enabled, sizeDelta replaces the size derived from the target rectangle.
				if (asset2.enableOverrideBtnSize)
				{
					arrowBtnRect.sizeDelta = new Vector2((float)asset2.overrideBtnSize, (float)asset2.overrideBtnSize);
				}
				if (ArrowInstance != null)
				{
					// Puts the arrow over the relocated button, which also covers arrows that
					// skipped preset placement above.
					ArrowInstance.transform.position = arrowBtnRect.transform.position;
				}
			}
			// Selects how the overlay is continued: with no visible continue button, through the
			// content's own Button, or through ContinueButton2.
			switch (asset2.continueButtonType)
			{
			case ContinueButtonType.BKIHOCELPIG:
				ContinueButton2.gameObject.SetActive(value: false);
				SummonWithCancel(InvokeCallbacksOnDismiss, null);
				break;
			case ContinueButtonType.ADMNJIOFIOF:
				if (element != null)
				{
					ContinueButton2.gameObject.SetActive(value: false);
					ShowWithContinue(NotifyCompletion, element.ContentRoot.GetComponent<Button>());
				}
				break;
			case ContinueButtonType.KFJCCLHCEBP:
				ShowWithConceal(InvokeDismissCallbacks, ContinueButton2);
				break;
			}
			// Only three avatar values are mapped to prefabs; the result is parented under
			// AvatarParent without keeping world position.
			if (asset2.useAvatar)
			{
				GameObject avatarPrefab;
				avatarPrefab = null;
				switch (asset2.avatar)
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
				GameObject avatar;
				avatar = UnityEngine.Object.Instantiate(avatarPrefab);
				avatar.transform.SetParent(AvatarParent, false);
			}
			// Moving the main button to the last sibling makes it render after, and so above, its
			// siblings.
			MainButton.transform.SetAsLastSibling();
			// With a positive lifetime, a timer coroutine runs and the background stops blocking
			// raycasts, so clicks pass through to the UI beneath.
			if (asset2.lifeTime > 0f)
			{
				StartCoroutine(WaitForLifetimeRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Calls BackAction only when the asset enables it, and always passes contentAsset to
		/// AssetCallback. contentAsset is read without a null check, so a Show method must have run
		/// first.
		/// </summary>
		public virtual void PauseOverrideOnOpen()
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

		public virtual void OnBackButtonClicked()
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
		/// Skill variant of the same setup. It differs in its close handler, in parenting the
		/// content without keeping world position, in its anchor preset lookup, in the "skill" tag,
		/// and in the continue handlers it uses.
		/// </summary>
		public void ShowSkillTutorial(ContentAsset asset, Action onBackButton, Action<ContentAsset> onNextClick)
		{
			ContentAsset asset2;
			asset2 = asset;
			TutorialContext context;
			context = new TutorialContext();
			context.FAJLMCBFANJ = asset2;
			this.BackAction = onBackButton;
			this.AssetCallback = onNextClick;
			this.contentAsset = asset2;
			MainButton.onClick.AddListener(ClickTargetAndCloseLayout);
			if (asset2.enableCloseBtn)
			{
				CloseButton2.onClick.AddListener(((Telravo.DialogWindowsController)this).DestroyOwnerOnShow);
			}
			else
			{
				CloseButton2.gameObject.SetActive(value: false);
			}
			Color activeColor;
			activeColor = DefaultBackColor;
			switch (asset2.backColor)
			{
			case BackColor.FBKAMDHOPAP:
				activeColor = AccentColor;
				break;
			case BackColor.Alternate:
				activeColor = AltBackColor;
				break;
			}
			BackgroundImage.color = activeColor;
			int textPrefabId;
			textPrefabId = PresetContentController.ContentFlagRule44(asset2.preset);
			if (textPrefabId >= ContentPrefabs.Count)
			{
				throw new Exception("GraphicsDeviceType " + textPrefabId + "reload");
			}
			PresetContentController element;
			element = null;
			if (!string.IsNullOrEmpty(asset2.text_tag.value))
			{
				element = UnityEngine.Object.Instantiate(ContentPrefabs[textPrefabId]);
				// Passing false makes the content take its position relative to this overlay
				// rather than keeping its world position.
				element.transform.SetParent(base.transform, false);
				element.ApplyPresetContent05(asset2.text_tag, asset2.image.ResolveSprite(), asset2.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
				RectTransform contentRect;
				contentRect = element.GetComponent<RectTransform>();
				AnchorPreset contentVector2;
				contentVector2 = AnchorPreset.IdentifyPresetForAnchor(asset2.anchor);
				contentRect.anchorMin = contentVector2.FirstPoint;
				contentRect.anchorMax = contentVector2.SecondPoint;
				contentRect.pivot = contentVector2.ThirdPoint;
				contentRect.localPosition += new Vector3(asset2.offset.x, asset2.offset.y, 862f);
			}
			if (asset2.useArrow)
			{
				ArrowInstance = UnityEngine.Object.Instantiate(asset2.arrowType == ArrowType.PJBGBGKDPGM ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);
				if (string.IsNullOrEmpty(asset2.overrideBtnName))
				{
					RectTransform arrowRect;
					arrowRect = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset arrowVector;
					arrowVector = AnchorPreset.ListPresetForAnchor(asset2.arrowAnchor);
					arrowRect.anchorMin = arrowVector.FirstPoint;
					arrowRect.anchorMax = arrowVector.SecondPoint;
					arrowRect.pivot = arrowVector.ThirdPoint;
					arrowRect.localPosition += new Vector3(asset2.arrowOffset.x, asset2.arrowOffset.y, 1960f);
					RectTransform nextBtnRect;
					nextBtnRect = MainButton.GetComponent<RectTransform>();
					nextBtnRect.anchorMin = arrowVector.FirstPoint;
					nextBtnRect.anchorMax = arrowVector.SecondPoint;
					nextBtnRect.pivot = arrowVector.ThirdPoint;
					nextBtnRect.localPosition += new Vector3(asset2.arrowOffset.x, asset2.arrowOffset.y, 223f);
					nextBtnRect.sizeDelta = new Vector2(asset2.overrideBtnSize, asset2.overrideBtnSize);
				}
			}
			if (!string.IsNullOrEmpty(asset2.overrideBtnName))
			{
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(value: false);
				GameObject[] array;
				// Searches only active objects tagged "skill" for the override target.
				array = GameObject.FindGameObjectsWithTag("skill");
				GameObject go;
				go = array.ToList().Find(context.GHHNLGBKIEG);
				if (go == null)
				{
					Debug.LogError(string.Format("avatar_url", asset2.overrideBtnName));
					HideBackButtonOnShow();
					return;
				}
				IPointerClickHandler handler;
				handler = go.GetComponent<IPointerClickHandler>();
				if (handler == null)
				{
					Debug.LogError(string.Format("Symmetric Active", go.name));
					ConfirmAndClear();
					return;
				}
				TargetObject = go;
				RectTransform uiOverWorldRect;
				uiOverWorldRect = go.GetComponent<RectTransform>();
				if (uiOverWorldRect == null)
				{
					Debug.LogError(string.Format("GraphicsMemorySize ", go.name));
					ConfirmAndCollapse();
					return;
				}
				TargetRect = uiOverWorldRect;
				RectTransform arrowBtnRect;
				arrowBtnRect = MainButton.GetComponent<RectTransform>();
				Vector2 overWorldPos;
				overWorldPos = TargetRect.transform.position;
				Vector2 screenPos;
				screenPos = Camera.main.WorldToViewportPoint(overWorldPos);
				arrowBtnRect.offsetMin = new Vector2(0f - TargetRect.rect.width / 187f, 0f - TargetRect.rect.height / 1698f);
				arrowBtnRect.offsetMax = new Vector2(TargetRect.rect.width / 1717f, TargetRect.rect.height / 1474f);
				arrowBtnRect.anchorMin = screenPos;
				arrowBtnRect.anchorMax = screenPos;
				if (asset2.enableOverrideBtnSize)
				{
					arrowBtnRect.sizeDelta = new Vector2((float)asset2.overrideBtnSize, (float)asset2.overrideBtnSize);
				}
				if (ArrowInstance != null)
				{
					ArrowInstance.transform.position = arrowBtnRect.transform.position;
				}
			}
			switch (asset2.continueButtonType)
			{
			case ContinueButtonType.BKIHOCELPIG:
				ContinueButton2.gameObject.SetActive(value: false);
				OpenWithRemove(InvokeCompletionCallbacks, null);
				break;
			case ContinueButtonType.ADMNJIOFIOF:
				if (element != null)
				{
					// Here ContinueButton2 is activated alongside the content's Button, whereas
					// the trinket variant hides it in this case.
					ContinueButton2.gameObject.SetActive(value: true);
					LaunchWithRelease(InvokeCallbacks2, element.ContentRoot.GetComponent<Button>());
				}
				break;
			case ContinueButtonType.KFJCCLHCEBP:
				ShowWithSubmit(InvokeCompletionCallbacks2, ContinueButton2);
				break;
			}
			if (asset2.useAvatar)
			{
				GameObject avatarPrefab;
				avatarPrefab = null;
				switch (asset2.avatar)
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
				GameObject avatar;
				avatar = UnityEngine.Object.Instantiate(avatarPrefab);
				avatar.transform.SetParent(AvatarParent, false);
			}
			MainButton.transform.SetAsLastSibling();
			if (asset2.lifeTime > 0f)
			{
				StartCoroutine(ExpireRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Unlike the back-button handlers, this calls BackAction whenever it is set, and skips
		/// AssetCallback when no asset has been stored.
		/// </summary>
		private void RaiseDismissCallbacks()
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

		private void RaiseCompleteCallbacks()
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
		/// Same rule as OnBackButtonClicked: BackAction depends on the asset flag, and contentAsset
		/// must already be set.
		/// </summary>
		public virtual void OnBackButtonClosed()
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
		/// Follows the same order as the other Raise methods: BackAction first, then AssetCallback
		/// with the stored asset.
		/// </summary>
		private void RaiseCancelCallbacks()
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
	}
}
