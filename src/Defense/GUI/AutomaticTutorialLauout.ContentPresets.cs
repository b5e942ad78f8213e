/*
 * Builds a tutorial overlay from a ContentAsset in three variants that follow the same sequence.
 * Each one stores the callbacks and asset in fields, wires MainButton and the close button, tints
 * the background, and spawns a preset text panel, an optional arrow and an optional avatar. It
 * then chooses how the tutorial is continued. When the asset names an override button, a tagged
 * scene object matching the shared TutorialContext is found and MainButton is placed over it; if
 * that fails, the method logs and returns early. NotifyCompletion later reads the stored
 * BackAction, AssetCallback and contentAsset, so a Show method must run first.
 */
using System;
using System.Linq;
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Telravo;

namespace Defense.GUI
{
	public partial class AutomaticTutorialLauout : NotificationGUIController
	{
		/// <summary>
		/// Returns the ContentPrefabs list itself, so the bound check and the Instantiate call
		/// below both read the same live list.
		/// </summary>
		private System.Collections.Generic.List<PresetContentController> ContentPresets { get { return ContentPrefabs; } }

		/// <summary>
		/// Configures the overlay from the asset. The override-button search uses the
		/// "Onehand_combo_3" tag and sets DisableBackButton to true.
		/// </summary>
		public void ShowTutorial7(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
		{
			// The context carries the asset so the predicate later passed to List.Find can compare
			// candidate scene objects against it.
			TutorialContext context = new TutorialContext();
			context.contentAsset = asset;
			// Kept in fields because completion handlers run after this method returns and read
			// them from there.
			BackAction = backAction;
			AssetCallback = assetCallback;
			contentAsset = asset;
			MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(ClickHighlightAndContinue));
			// With enableCloseBtn false the close button is hidden rather than left without a
			// listener.
			if (asset.enableCloseBtn) CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(((DialogWindowsController)this).DestroyViewNow));
			else CloseButton2.gameObject.SetActive(false);

			// Any backColor other than Accent or Alternate keeps DefaultBackColor.
			Color black = DefaultBackColor;
			if (asset.backColor == BackColor.Accent) black = AccentColor;
			else if (asset.backColor == BackColor.Alternate) black = AltBackColor;
			
			BackgroundImage.color = black;
			int p_prefabIndex = PresetContentController.ContentFlagRule39(asset.preset);
			// The bound check runs before the text check, so with three presets an index of 3
			// throws even when no text panel would be created.
			if (p_prefabIndex >= ContentPresets.Count) throw new System.Exception("Time Scale set: {0}" + p_prefabIndex + "totalplaytime");

			PresetContentController textContent = null;
			// textContent stays null when the tag value is empty, and that later rules out the
			// InContent continue branch.
			if (!string.IsNullOrEmpty(asset.text_tag.value))
			{
				textContent = UnityEngine.Object.Instantiate(ContentPresets[p_prefabIndex]);
				textContent.transform.SetParent(base.transform, true);
				// The flag is true only for the InContent continue type, so the panel is told
				// whether its own root button serves as the continue control.
				textContent.ApplyPresetContent09(asset.text_tag, asset.image.GetSprite(), asset.continueButtonType == ContinueButtonType.InContent);
				RectTransform component = textContent.GetComponent<RectTransform>();
				// FirstPoint, SecondPoint and ThirdPoint map to anchorMin, anchorMax and pivot.
				// The offset is added after them, on top of whatever local position parenting
				// produced.
				AnchorPreset anchors = AnchorPreset.ChoosePresetForAnchor(asset.anchor);
				component.anchorMin = anchors.FirstPoint;
				component.anchorMax = anchors.SecondPoint;
				component.pivot = anchors.ThirdPoint;
				component.localPosition += new Vector3(asset.offset.x, asset.offset.y, 860f);
			}

			if (asset.useArrow)
			{
				// Upward selects PrimaryArrowPrefab; every other arrowType selects
				// SecondaryArrowPrefab.
				ArrowInstance = UnityEngine.Object.Instantiate((asset.arrowType == ArrowType.Upward) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);

				// Without an override name, the arrow and MainButton share arrowAnchor and
				// arrowOffset so the clickable area sits on the arrow. With an override name, the
				// arrow is moved onto the found target further down.
				if (string.IsNullOrEmpty(asset.overrideBtnName))
				{
					RectTransform component2 = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchors2 = AnchorPreset.BindPresetForAnchor(asset.arrowAnchor);
					component2.anchorMin = anchors2.FirstPoint;
					component2.anchorMax = anchors2.SecondPoint;
					component2.pivot = anchors2.ThirdPoint;
					component2.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 1838f);
					RectTransform component3 = MainButton.GetComponent<RectTransform>();
					component3.anchorMin = anchors2.FirstPoint;
					component3.anchorMax = anchors2.SecondPoint;
					component3.pivot = anchors2.ThirdPoint;
					component3.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 82f);
					// Here the size is applied whether or not enableOverrideBtnSize is set. For
					// example, overrideBtnSize 120 gives a 120 by 120 button.
					component3.sizeDelta = new Vector2(asset.overrideBtnSize, asset.overrideBtnSize);
				}
			}

			if (!string.IsNullOrEmpty(asset.overrideBtnName))
			{
				DisableBackButton = true;
				ContinueButton2.gameObject.SetActive(false);

				GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Onehand_combo_3");
				// List.Find returns the first object the context predicate accepts, or null when
				// none does.
				GameObject gameObject = gameObjects.ToList().Find(context.MatchesTarget);
				if (gameObject == null)
				{
					Debug.LogError(string.Format(" в DCharacretController", asset.overrideBtnName));
					// Returning here skips the continue setup, the avatar, the sibling reorder and
					// the lifetime timer.
					ClearOnShowHook();
					return;
				}

				// The target must handle pointer clicks, because MainButton is laid over it.
				IPointerClickHandler component = gameObject.GetComponent<IPointerClickHandler>();
				if (component == null)
				{
					Debug.LogError(string.Format("7cac840b-a944-4f0c-ab03-67a2ef451f1e", gameObject.name));
					ConfirmAndClear();
					return;
				}

				TargetObject = gameObject;
				RectTransform component2 = gameObject.GetComponent<RectTransform>();
				if (component2 == null)
				{
					Debug.LogError(string.Format("loading@first_launch", gameObject.name));
					ConfirmAndClose();
					return;
				}

				TargetRect = component2;
				RectTransform component3 = MainButton.GetComponent<RectTransform>();
				Vector2 b = TargetRect.position;
				// WorldToViewportPoint gives 0 to 1 coordinates for on-screen points, which fit
				// the anchor range. Camera.main must exist here.
				Vector2 v = UnityEngine.Camera.main.WorldToViewportPoint(b);
				// For a 200 by 92 target, offsetMin is about (-0.119, -2) and offsetMax is about
				// (0.619, 0.063). Both anchors then collapse onto the target's viewport point v.
				component3.offsetMin = new Vector2((0f - TargetRect.rect.width) / 1682f, (0f - TargetRect.rect.height) / 46f);
				component3.offsetMax = new Vector2(TargetRect.rect.width / 323f, TargetRect.rect.height / 1458f);
				component3.anchorMin = v;
				component3.anchorMax = v;

				// When enabled, the square size replaces the span that the offsets above produced.
				if (asset.enableOverrideBtnSize)
				{
					component3.sizeDelta = new Vector2(asset.overrideBtnSize, asset.overrideBtnSize);
				}

				// The arrow is snapped to the repositioned button only when the asset requested
				// one.
				if (ArrowInstance != null) ArrowInstance.transform.position = component3.transform.position;
			}

			// Zero is the enum's default continue type. It hides the panel's continue button and
			// passes no button to the show call.
			if (asset.continueButtonType == 0)
			{
				ContinueButton2.gameObject.SetActive(false);
				ShowWithSubmit(new Action(InvokeCallbacksOnClose), null);
			}
			else if (asset.continueButtonType == ContinueButtonType.InContent && textContent != null)
			{
				// Reached only when the text panel exists. If the type is InContent but the text
				// tag is empty, none of the three branches runs and no show call is made.
				ContinueButton2.gameObject.SetActive(false);
				LaunchWithRelease(new Action(InvokeCallbacksOnClose), textContent.ContentRoot.GetComponent<UnityEngine.UI.Button>());
			}
			else if (asset.continueButtonType == ContinueButtonType.OnPanel)
			{
				// OnPanel keeps ContinueButton2 visible and hands it to the show call with the
				// skip callback.
				PresentWithConceal(new Action(InvokeCallbacksOnSkip), ContinueButton2);
			}

			if (asset.useAvatar)
			{
				GameObject original = null;
				// An avatar value outside the three cases leaves original null, and Unity's
				// Instantiate rejects a null original, so useAvatar needs one of these values.
				switch (asset.avatar)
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
				gameObject2.transform.SetParent(AvatarParent, true);
			}

			// Moved last so MainButton draws above the text, arrow and avatar spawned earlier and
			// receives raycasts first.
			MainButton.transform.SetAsLastSibling();
			// A positive lifeTime starts the timed routine and makes the background non-blocking
			// so clicks reach the UI beneath. A zero or negative lifeTime leaves the background
			// catching clicks.
			if (asset.lifeTime > 0f)
			{
				StartCoroutine(CreateFadeRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Same sequence as ShowTutorial7, but it uses Highlight for the accent colour, searches
		/// the "Mission" tag, leaves DisableBackButton false and wires different handlers.
		/// </summary>
		public void ShowMissionTutorial(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
		{
			TutorialContext context = new TutorialContext();
			context.contentAsset = asset;
			BackAction = backAction;
			AssetCallback = assetCallback;
			contentAsset = asset;
			MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(CancelAfterTargetClick));
			if (asset.enableCloseBtn) CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(((DialogWindowsController)this).DestroyOwnerOnHide));
			else CloseButton2.gameObject.SetActive(false);

			Color black = DefaultBackColor;
			// This variant maps BackColor.Highlight, not Accent, to AccentColor.
			if (asset.backColor == BackColor.Highlight) black = AccentColor;
			else if (asset.backColor == BackColor.Alternate) black = AltBackColor;

			BackgroundImage.color = black;
			int p_prefabIndex = PresetContentController.ContentFlagRule14(asset.preset);
			if (p_prefabIndex >= ContentPresets.Count) throw new System.Exception("GUI@weapon_props_durability" + p_prefabIndex + "localization_audio_resourse");

			PresetContentController textContent = null;
			if (!string.IsNullOrEmpty(asset.text_tag.value))
			{
				textContent = UnityEngine.Object.Instantiate(ContentPresets[p_prefabIndex]);
				textContent.transform.SetParent(base.transform, true);
				textContent.ApplyPresetContent17(asset.text_tag, asset.image.GetSprite(), asset.continueButtonType == ContinueButtonType.InContent);
				RectTransform component = textContent.GetComponent<RectTransform>();
				AnchorPreset anchors = AnchorPreset.QueryPresetForAnchor(asset.anchor);
				component.anchorMin = anchors.FirstPoint;
				component.anchorMax = anchors.SecondPoint;
				component.pivot = anchors.ThirdPoint;
				component.localPosition += new Vector3(asset.offset.x, asset.offset.y, 1295f);
			}

			if (asset.useArrow)
			{
				ArrowInstance = UnityEngine.Object.Instantiate((asset.arrowType == ArrowType.Standard) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);

				if (string.IsNullOrEmpty(asset.overrideBtnName))
				{
					RectTransform component2 = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchors2 = AnchorPreset.RetrievePresetForAnchor(asset.arrowAnchor);
					component2.anchorMin = anchors2.FirstPoint;
					component2.anchorMax = anchors2.SecondPoint;
					component2.pivot = anchors2.ThirdPoint;
					component2.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 1341f);
					RectTransform component3 = MainButton.GetComponent<RectTransform>();
					component3.anchorMin = anchors2.FirstPoint;
					component3.anchorMax = anchors2.SecondPoint;
					component3.pivot = anchors2.ThirdPoint;
					component3.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 1522f);
					component3.sizeDelta = new Vector2(asset.overrideBtnSize, asset.overrideBtnSize);
				}
			}

			if (!string.IsNullOrEmpty(asset.overrideBtnName))
			{
				// Unlike ShowTutorial7, the back button stays enabled while an override target is
				// used.
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(false);

				GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Mission");
				// MatchesMissionTarget decides which object carrying the Mission tag matches the
				// stored asset.
				GameObject gameObject = gameObjects.ToList().Find(context.MatchesMissionTarget);
				if (gameObject == null)
				{
					Debug.LogError(string.Format("Progress", asset.overrideBtnName));
					// Like the other failure exits, this returns before the continue, avatar and
					// lifetime steps.
					ConfirmAndCancel();
					return;
				}

				IPointerClickHandler component = gameObject.GetComponent<IPointerClickHandler>();
				if (component == null)
				{
					Debug.LogError(string.Format("Mask Actoin", gameObject.name));
					ClearOnEnableHook();
					return;
				}

				TargetObject = gameObject;
				RectTransform component2 = gameObject.GetComponent<RectTransform>();
				if (component2 == null)
				{
					Debug.LogError(string.Format(" s", gameObject.name));
					base.StartNoticeCoroutine();
					return;
				}

				TargetRect = component2;
				RectTransform component3 = MainButton.GetComponent<RectTransform>();
				Vector2 b = TargetRect.position;
				Vector2 v = UnityEngine.Camera.main.WorldToViewportPoint(b);
				// For a 200 by 92 target, offsetMin is about (-0.186, -0.129) and offsetMax is
				// about (0.893, 0.078).
				component3.offsetMin = new Vector2((0f - TargetRect.rect.width) / 1074f, (0f - TargetRect.rect.height) / 715f);
				component3.offsetMax = new Vector2(TargetRect.rect.width / 224f, TargetRect.rect.height / 1175f);
				component3.anchorMin = v;
				component3.anchorMax = v;

				if (asset.enableOverrideBtnSize)
				{
					component3.sizeDelta = new Vector2(asset.overrideBtnSize, asset.overrideBtnSize);
				}

				if (ArrowInstance != null) ArrowInstance.transform.position = component3.transform.position;
			}

			// The three continue types map to ShowWithContinue, ShowWithSubmit and ShowWithSkip,
			// each with its own callback.
			if (asset.continueButtonType == 0)
			{
				ContinueButton2.gameObject.SetActive(false);
				ShowWithContinue(new Action(RaiseDismissCallbacks), null);
			}
			else if (asset.continueButtonType == ContinueButtonType.InContent && textContent != null)
			{
				ContinueButton2.gameObject.SetActive(false);
				ShowWithSubmit(new Action(InvokeDismissCallbacks), textContent.ContentRoot.GetComponent<UnityEngine.UI.Button>());
			}
			else if (asset.continueButtonType == ContinueButtonType.OnPanel)
			{
				ShowWithSkip(new Action(InvokeCallbacks), ContinueButton2);
			}

			if (asset.useAvatar)
			{
				GameObject original = null;
				switch (asset.avatar)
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
				gameObject2.transform.SetParent(AvatarParent, true);
			}

			MainButton.transform.SetAsLastSibling();
			if (asset.lifeTime > 0f)
			{
				StartCoroutine(TimedHideRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}

		/// <summary>
		/// Calls BackAction before AssetCallback, guarding each one. If AssetCallback is set but
		/// contentAsset is null, only BackAction runs.
		/// </summary>
		private void NotifyCompletion()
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
		/// Same sequence again, but it parents the content and avatar with worldPositionStays
		/// false, loads the sprite through LoadSprite and finishes the zero continue type with
		/// NotifyCompletion.
		/// </summary>
		public void ShowCustomTutorial(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
		{
			TutorialContext context = new TutorialContext();
			context.contentAsset = asset;
			BackAction = backAction;
			AssetCallback = assetCallback;
			contentAsset = asset;
			MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(CancelAfterTargetClick));
			if (asset.enableCloseBtn) CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(DestroyOwnerOnClose));
			else CloseButton2.gameObject.SetActive(false);

			Color black = DefaultBackColor;
			if (asset.backColor == BackColor.Accent) black = AccentColor;
			else if (asset.backColor == BackColor.Alternate) black = AltBackColor;
			
			BackgroundImage.color = black;
			int p_prefabIndex = PresetContentController.ContentFlagRule40(asset.preset);
			if (p_prefabIndex >= ContentPresets.Count) throw new System.Exception("\\[(.*?)\\]" + p_prefabIndex + "-");

			PresetContentController textContent = null;
			if (!string.IsNullOrEmpty(asset.text_tag.value))
			{
				textContent = UnityEngine.Object.Instantiate(ContentPresets[p_prefabIndex]);
				// With false, the instance keeps its prefab local values, so the anchor and offset
				// code starts from them rather than from a world-preserving conversion.
				textContent.transform.SetParent(base.transform, false);
				textContent.ApplyPresetContent05(asset.text_tag, asset.image.LoadSprite(), asset.continueButtonType == ContinueButtonType.InContent);
				RectTransform component = textContent.GetComponent<RectTransform>();
				AnchorPreset anchors = AnchorPreset.AssignPresetForAnchor(asset.anchor);
				component.anchorMin = anchors.FirstPoint;
				component.anchorMax = anchors.SecondPoint;
				component.pivot = anchors.ThirdPoint;
				component.localPosition += new Vector3(asset.offset.x, asset.offset.y, 1368f);
			}

			if (asset.useArrow)
			{
				ArrowInstance = UnityEngine.Object.Instantiate((asset.arrowType == ArrowType.Standard) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
				ArrowInstance.transform.SetParent(base.transform, false);

				if (string.IsNullOrEmpty(asset.overrideBtnName))
				{
					RectTransform component2 = ArrowInstance.GetComponent<RectTransform>();
					AnchorPreset anchors2 = AnchorPreset.ConvertPresetForAnchor(asset.arrowAnchor);
					component2.anchorMin = anchors2.FirstPoint;
					component2.anchorMax = anchors2.SecondPoint;
					component2.pivot = anchors2.ThirdPoint;
					component2.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 258f);
					RectTransform component3 = MainButton.GetComponent<RectTransform>();
					component3.anchorMin = anchors2.FirstPoint;
					component3.anchorMax = anchors2.SecondPoint;
					component3.pivot = anchors2.ThirdPoint;
					component3.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 1899f);
					component3.sizeDelta = new Vector2(asset.overrideBtnSize, asset.overrideBtnSize);
				}
			}

			if (!string.IsNullOrEmpty(asset.overrideBtnName))
			{
				DisableBackButton = false;
				ContinueButton2.gameObject.SetActive(false);

				GameObject[] gameObjects = GameObject.FindGameObjectsWithTag(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 63, 16, 1, 126, 255, 162, 100, 193, 249, 39, 158, 55, 242, 116, 202, 119, 146, 176, 201, 111, 140, 39, 98, 122, 106, 197, 232, 82, 174, 155, 100, 49, 155, 246, 62, 141, 111, 170, 217, 55, 253, 70, 92, 196, 128, 244, 228, 126, 190, 26, 96, 228, 193, 79, 19, 102, 207, 29, 180, 240, 139, 226, 124, 238, 179, 61, 199, 227, 193, 59, 54, 5, 8, 17, 190, 209, 84, 4, 27, 116, 24, 176, 104, 159, 192, 132, 168, 80, 167, 222, 147, 116, 232, 74, 8, 162, 28, 87, 104, 0, 221, 100, 230, 175, 36, 189, 165, 202, 194, 19, 17, 207, 202, 47, 169, 167, 232, 221, 178, 216, 102, 15, 136, 11, 176, 24, 55, 147 }, true));
				// MatchesCustomTarget filters the objects found under the computed tag.
				GameObject gameObject = gameObjects.ToList().Find(context.MatchesCustomTarget);
				if (gameObject == null)
				{
					Debug.LogError(string.Format(" - ", asset.overrideBtnName));
					ContinueButton();
					return;
				}

				IPointerClickHandler component = gameObject.GetComponent<IPointerClickHandler>();
				if (component == null)
				{
					Debug.LogError(string.Format("Unity Ask True!!", gameObject.name));
					ConfirmAndSkip();
					return;
				}

				TargetObject = gameObject;
				RectTransform component2 = gameObject.GetComponent<RectTransform>();
				if (component2 == null)
				{
					Debug.LogError(string.Format("Combo. Duration: ", gameObject.name));
					base.PauseOnShow();
					return;
				}

				TargetRect = component2;
				RectTransform component3 = MainButton.GetComponent<RectTransform>();
				Vector2 b = TargetRect.position;
				Vector2 v = UnityEngine.Camera.main.WorldToViewportPoint(b);
				// For a 200 by 92 target, offsetMin is about (-0.147, -0.056) and offsetMax is
				// about (0.714, 0.117).
				component3.offsetMin = new Vector2((0f - TargetRect.rect.width) / 1361f, (0f - TargetRect.rect.height) / 1639f);
				component3.offsetMax = new Vector2(TargetRect.rect.width / 280f, TargetRect.rect.height / 786f);
				component3.anchorMin = v;
				component3.anchorMax = v;

				if (asset.enableOverrideBtnSize)
				{
					component3.sizeDelta = new Vector2(asset.overrideBtnSize, asset.overrideBtnSize);
				}

				if (ArrowInstance != null) ArrowInstance.transform.position = component3.transform.position;
			}

			if (asset.continueButtonType == 0)
			{
				ContinueButton2.gameObject.SetActive(false);
				// On completion, NotifyCompletion runs BackAction and then AssetCallback with the
				// stored asset.
				PresentWithConceal(new Action(NotifyCompletion), null);
			}
			else if (asset.continueButtonType == ContinueButtonType.InContent && textContent != null)
			{
				// Unlike the other variants, this InContent branch shows ContinueButton2 next to
				// the panel's own button.
				ContinueButton2.gameObject.SetActive(true);
				ShowWithWithdraw(new Action(InvokeCallbacksOnDismiss), textContent.ContentRoot.GetComponent<UnityEngine.UI.Button>());
			}
			else if (asset.continueButtonType == ContinueButtonType.OnPanel)
			{
				ShowWithClear(new Action(InvokeDismissCallbacks), ContinueButton2);
			}

			if (asset.useAvatar)
			{
				GameObject original = null;
				switch (asset.avatar)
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
				// worldPositionStays false keeps the avatar prefab's local layout under
				// AvatarParent.
				gameObject2.transform.SetParent(AvatarParent, false);
			}

			MainButton.transform.SetAsLastSibling();
			// Starts the same timed routine as ShowMissionTutorial and lets clicks pass through
			// the background.
			if (asset.lifeTime > 0f)
			{
				StartCoroutine(TimedHideRoutine());
				BackgroundImage.raycastTarget = false;
			}
		}
	}
}
