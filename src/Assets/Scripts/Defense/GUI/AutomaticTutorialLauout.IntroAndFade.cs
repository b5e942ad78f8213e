/*
 * Builds a tutorial overlay from a ContentAsset. It stores the caller's callbacks and wires the
 * close and main buttons, then tints the background. It can also place a text/image content
 * prefab, an arrow and an avatar, and can lay the main button over a named scene button. It then
 * picks a continue mode and can start a lifetime expiry. ShowTutorial2 and ShowTutorialAlt follow
 * the same steps but use different listeners, anchor lookups, failure handlers and continue-mode
 * calls. ReturnDialog and ConfirmAndRemove read the contentAsset, BackAction and AssetCallback
 * fields that those show methods set, so one show method must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Defense.GUI
{
    public partial class AutomaticTutorialLauout : NotificationGUIController
    {
        /// <summary>
        /// Returns a new TutorialRoutineState whose owner is this instance; nothing here starts it,
        /// so the caller must hand it to StartCoroutine or step it itself.
        /// </summary>
        private IEnumerator CreateIntroRoutine()
        {
            var routine = new TutorialRoutineState();
            routine.owner = this;
            return routine;
        }

        /// <summary>
        /// The steps run in a fixed order: store callbacks, buttons, background, content, arrow,
        /// override target, continue mode, avatar, sibling order, lifetime. An early return in the
        /// override block skips every step after it.
        /// </summary>
        public void ShowTutorial2(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
        {
            // These three fields are stored before anything can fail, so ReturnDialog and
            // ConfirmAndRemove still have them if the override lookup bails out later.
            BackAction = backAction;
            AssetCallback = assetCallback;
            contentAsset = asset;

            // AddListener appends rather than replaces, so calling a show method twice on the same
            // instance registers ClickTargetThenExit twice.
            MainButton.onClick.AddListener(ClickTargetThenExit);
            if (asset.enableCloseBtn)
            {
                // The cast picks the DialogWindowsController version of DestroyOwnerOnHide as the
                // close handler; when the close button is disabled, the button is hidden instead
                // of left unwired.
                CloseButton2.onClick.AddListener(((DialogWindowsController)this).DestroyOwnerOnHide);
            }
            else
            {
                CloseButton2.gameObject.SetActive(false);
            }

            // Only the two named BackColor values change the tint; any other value keeps
            // DefaultBackColor.
            var backColor = DefaultBackColor;
            if (asset.backColor == BackColor.JAJDAPPBHOO)
                backColor = AccentColor;
            else if (asset.backColor == BackColor.KGLIGNFGOLJ)
                backColor = AltBackColor;

            BackgroundImage.color = backColor;

            // Only the upper bound of the mapped preset index is checked here, and an index at or
            // past ContentPrefabs.Count throws before anything is instantiated.
            var presetIndex = PresetContentController.ContentFlagRule23(asset.preset);
            if (presetIndex >= ContentPrefabs.Count)
                throw new Exception("move_flag" + presetIndex + "Показать время игры");

            PresetContentController lentaScreenshotContentController = null;
            // Content is created only when the text tag has a non-empty value. Otherwise
            // lentaScreenshotContentController stays null, which later turns the ADMNJIOFIOF
            // continue mode into a no-op.
            if (!string.IsNullOrEmpty(asset.text_tag.value))
            {
                lentaScreenshotContentController = Instantiate(ContentPrefabs[presetIndex]);
                lentaScreenshotContentController.transform.SetParent(transform, false);
                // The last argument is true only when the asset's continue type is ADMNJIOFIOF,
                // the same mode that later binds continue to this content's root Button.
                lentaScreenshotContentController.ApplyPresetContent07(
                    asset.text_tag,
                    asset.image.GetImageSprite(),
                    asset.continueButtonType == ContinueButtonType.ADMNJIOFIOF
                );

                var lentaScreenshotContentRectTransform =
                    lentaScreenshotContentController.GetComponent<RectTransform>();
                // Each anchor preset supplies three points, applied as FirstPoint to anchorMin,
                // SecondPoint to anchorMax and ThirdPoint to pivot.
                var lsContentAnchor = AnchorPreset.ChoosePresetForAnchor(asset.anchor);
                lentaScreenshotContentRectTransform.anchorMin = lsContentAnchor.FirstPoint;
                lentaScreenshotContentRectTransform.anchorMax = lsContentAnchor.SecondPoint;
                lentaScreenshotContentRectTransform.pivot = lsContentAnchor.ThirdPoint;
                // The offset is added to the local position the prefab had after SetParent with
                // worldPositionStays false, rather than replacing it, and z gets a fixed
                // increment.
                lentaScreenshotContentRectTransform.localPosition += new Vector3(asset.offset.x,
                    asset.offset.y, 872);
            }

            if (asset.useArrow)
            {
                // ArrowType.PJBGBGKDPGM selects PrimaryArrowPrefab; every other arrow type falls
                // back to SecondaryArrowPrefab.
                ArrowInstance = Instantiate(asset.arrowType == ArrowType.PJBGBGKDPGM ? PrimaryArrowPrefab : SecondaryArrowPrefab);
                ArrowInstance.transform.SetParent(transform, false);

                // Anchoring the arrow from arrowAnchor happens only when no override button is
                // named; with an override name, the arrow is later snapped onto MainButton
                // instead.
                if (string.IsNullOrEmpty(asset.overrideBtnName))
                {
                    var arrowRectTransform = ArrowInstance.GetComponent<RectTransform>();
                    var arrowAnchor = AnchorPreset.MatchPresetForAnchor(asset.arrowAnchor);
                    arrowRectTransform.anchorMin = arrowAnchor.FirstPoint;
                    arrowRectTransform.anchorMax = arrowAnchor.SecondPoint;
                    arrowRectTransform.pivot = arrowAnchor.ThirdPoint;
                    arrowRectTransform.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y,
                        1705);

                    // MainButton takes the same anchors and pivot as the arrow and gets a square
                    // size of overrideBtnSize, so the clickable area follows the arrow.
                    var overrideButtonRectTransfrom = MainButton.GetComponent<RectTransform>();
                    overrideButtonRectTransfrom.anchorMin = arrowAnchor.FirstPoint;
                    overrideButtonRectTransfrom.anchorMax = arrowAnchor.SecondPoint;
                    overrideButtonRectTransfrom.pivot = arrowAnchor.ThirdPoint;
                    overrideButtonRectTransfrom.localPosition += new Vector3(asset.arrowOffset.x,
                        asset.arrowOffset.y, 158);
                    overrideButtonRectTransfrom.sizeDelta = new Vector2(asset.overrideBtnSize,
                        asset.overrideBtnSize);
                }
            }

            if (!string.IsNullOrEmpty(asset.overrideBtnName))
            {
                // DisableBackButton is set before the lookups, so it stays true even when a failed
                // lookup returns early.
                DisableBackButton = true;

                ContinueButton2.gameObject.SetActive(false);

                // FindGameObjectsWithTag returns only active objects carrying the tag, and Unity
                // throws if the tag is not defined in the project.
                GameObject[] correctButtons = GameObject.FindGameObjectsWithTag("Покупка оффера должна содержаться в покупках магазина");
                // List.Find returns the first name match in array order, so with duplicate names
                // the first one found wins; with no match it yields null.
                var correctButton = correctButtons.ToList()
                    .Find(go => go.name == asset.overrideBtnName);
                // Each failure branch logs, calls a teardown or continue handler, and returns.
                // This skips the continue-mode wiring, avatar, sibling reordering and lifetime
                // timer below.
                if (correctButton == null)
                {
                    Debug.LogError(string.Format("Настрока генератора наград не должна быть пуста",
                        asset.overrideBtnName));
                    StartSecondaryRoutine();
                    return;
                }

                // The target must have a component that implements IPointerClickHandler; a found
                // object without one goes to ConfirmAndLeave rather than StartSecondaryRoutine.
                var correctButtonInterface = correctButton.GetComponent<IPointerClickHandler>();
                if (correctButtonInterface == null)
                {
                    Debug.LogError(string.Format("hit_block", correctButton.name));
                    ConfirmAndLeave();
                    return;
                }

                // TargetObject is assigned before the RectTransform check, so it keeps the found
                // object even if that check fails and the method returns.
                TargetObject = correctButton;
                var correctButtonRect = correctButton.GetComponent<RectTransform>();
                if (correctButtonRect == null)
                {
                    Debug.LogError(string.Format("On reward video closed handler", correctButton.name));
                    StartSecondaryRoutine();
                    return;
                }

                TargetRect = correctButtonRect;

                var overrideButtonRectTransform = MainButton.GetComponent<RectTransform>();
                // The cast to Vector2 drops z before conversion. WorldToViewportPoint maps
                // on-screen points into 0..1, and Camera.main is null if no camera is tagged
                // MainCamera.
                var correctButtonPosition = (Vector2)TargetRect.position;
                var correctButtonPositionViewport =
                    (Vector2)Camera.main.WorldToViewportPoint(correctButtonPosition);

                // Each offset is the target's size divided by a constant; for example, a target
                // 1592 wide gives offsetMin.x of -1.
                overrideButtonRectTransform.offsetMin = new Vector2(-TargetRect.rect.width / 1592f,
                    -TargetRect.rect.height / 252f);
                overrideButtonRectTransform.offsetMax = new Vector2(TargetRect.rect.width / 779f,
                    TargetRect.rect.height / 460f);

                // Setting anchorMin and anchorMax to the same viewport point pins MainButton's
                // anchor to the target's screen position.
                overrideButtonRectTransform.anchorMin = correctButtonPositionViewport;
                overrideButtonRectTransform.anchorMax = correctButtonPositionViewport;

                // When enabled, this square size replaces the size that came from the offsets
                // derived from the target rect.
                if (asset.enableOverrideBtnSize)
                {
                    overrideButtonRectTransform.sizeDelta = new Vector2(asset.overrideBtnSize,
                        asset.overrideBtnSize);
                }

                // The arrow is moved to MainButton's world position, so it points at the overlaid
                // target.
                if (ArrowInstance != null)
                {
                    ArrowInstance.transform.position = overrideButtonRectTransform.transform.position;
                }
            }

            // KPIJHPFMAOM hides ContinueButton2 and passes a null button to SummonWithCancel.
            // KFJCCLHCEBP binds ContinueButton2. Any other type wires nothing here.
            if (asset.continueButtonType == ContinueButtonType.KPIJHPFMAOM)
            {
                ContinueButton2.gameObject.SetActive(false);
                SummonWithCancel(InvokeDismissCallbacks, null);
            }
            else if (asset.continueButtonType == ContinueButtonType.ADMNJIOFIOF)
            {
                // ADMNJIOFIOF shows ContinueButton2 and uses the content root's Button as the
                // continue target, but only when content was created.
                if (lentaScreenshotContentController != null)
                {
                    ContinueButton2.gameObject.SetActive(true);
                    ShowWithProceed(InvokeCallbacksOnContinue, lentaScreenshotContentController.ContentRoot.GetComponent<Button>());
                }
            }
            else if (asset.continueButtonType == ContinueButtonType.KFJCCLHCEBP)
            {
                RaiseWithQuit(InvokeCompletionCallbacks, ContinueButton2);
            }

            if (asset.useAvatar)
            {
                GameObject avatarPrefab = null;
                // Only the three listed avatar types select a prefab; the switch has no default
                // case.
                switch (asset.avatar)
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

                var avatar = Instantiate(avatarPrefab);
                // Unlike the other instances, the avatar is parented with worldPositionStays true,
                // so it keeps its world placement under AvatarParent.
                avatar.transform.SetParent(AvatarParent, true);
            }

            // Moving MainButton to last sibling draws it above the content and arrow added
            // earlier, so it is hit first by UI raycasts.
            MainButton.transform.SetAsLastSibling();

            // A positive lifeTime starts the expiry coroutine and turns off background raycasts so
            // clicks reach the UI beneath; zero or negative keeps the background blocking.
            if (asset.lifeTime > 0f)
            {
                StartCoroutine(ExpireRoutine());
                BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// BackAction runs only when the asset enables callbacks on the back button, and
        /// AssetCallback always runs if set. contentAsset must already be set by a show method.
        /// </summary>
        public virtual void ReturnDialog()
        {
            if (contentAsset.enableCallbackOnBackButton)
            {
                if (BackAction != null)
                {
                    BackAction();
                }
            }

            if (AssetCallback != null)
            {
                AssetCallback(contentAsset);
            }
        }

        /// <summary>
        /// This method follows the same flow as ShowTutorial2 but uses ClickHighlightAndContinue,
        /// the base DestroyOwnerObject handler, other anchor lookups, and different failure and
        /// continue handlers.
        /// </summary>
        public void ShowTutorialAlt(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
        {
            BackAction = backAction;
            AssetCallback = assetCallback;
            contentAsset = asset;

            MainButton.onClick.AddListener(ClickHighlightAndContinue);
            if (asset.enableCloseBtn)
            {
                CloseButton2.onClick.AddListener(DestroyOwnerObject);
            }
            else
            {
                CloseButton2.gameObject.SetActive(false);
            }

            var backColor = DefaultBackColor;
            // The tint is chosen by the FBKAMDHOPAP and JHNCGPEMKGP values here, not the pair used
            // in ShowTutorial2.
            if (asset.backColor == BackColor.FBKAMDHOPAP)
                backColor = AccentColor;
            else if (asset.backColor == BackColor.JHNCGPEMKGP)
                backColor = AltBackColor;

            BackgroundImage.color = backColor;

            // ContentFlagRule20 maps the preset here, with the same upper-bound check as
            // ShowTutorial2.
            var presetIndex = PresetContentController.ContentFlagRule20(asset.preset);
            if (presetIndex >= ContentPrefabs.Count)
                throw new Exception("parent" + presetIndex + "Unit");

            PresetContentController lentaScreenshotContentController = null;
            if (!string.IsNullOrEmpty(asset.text_tag.value))
            {
                lentaScreenshotContentController = Instantiate(ContentPrefabs[presetIndex]);
                lentaScreenshotContentController.transform.SetParent(transform, false);
                // The sprite comes from GetSpriteValue and the content is filled by
                // ApplyPresetContent32, but the flag rule is unchanged: true only for ADMNJIOFIOF.
                lentaScreenshotContentController.ApplyPresetContent32(
                    asset.text_tag,
                    asset.image.GetSpriteValue(),
                    asset.continueButtonType == ContinueButtonType.ADMNJIOFIOF
                );

                var lentaScreenshotContentRectTransform =
                    lentaScreenshotContentController.GetComponent<RectTransform>();
                var lsContentAnchor = AnchorPreset.GroupPresetForAnchor(asset.anchor);
                lentaScreenshotContentRectTransform.anchorMin = lsContentAnchor.FirstPoint;
                lentaScreenshotContentRectTransform.anchorMax = lsContentAnchor.SecondPoint;
                lentaScreenshotContentRectTransform.pivot = lsContentAnchor.ThirdPoint;
                lentaScreenshotContentRectTransform.localPosition += new Vector3(asset.offset.x,
                    asset.offset.y, 1983);
            }

            if (asset.useArrow)
            {
                ArrowInstance = Instantiate(
                    asset.arrowType == ArrowType.PJBGBGKDPGM ? PrimaryArrowPrefab : SecondaryArrowPrefab);
                ArrowInstance.transform.SetParent(transform, false);

                if (string.IsNullOrEmpty(asset.overrideBtnName))
                {
                    var arrowRectTransform = ArrowInstance.GetComponent<RectTransform>();
                    // OrderPresetForAnchor resolves the arrow anchor here, and the result again
                    // drives both the arrow and MainButton.
                    var arrowAnchor = AnchorPreset.OrderPresetForAnchor(asset.arrowAnchor);
                    arrowRectTransform.anchorMin = arrowAnchor.FirstPoint;
                    arrowRectTransform.anchorMax = arrowAnchor.SecondPoint;
                    arrowRectTransform.pivot = arrowAnchor.ThirdPoint;
                    arrowRectTransform.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y,
                        1593);

                    var overrideButtonRectTransfrom = MainButton.GetComponent<RectTransform>();
                    overrideButtonRectTransfrom.anchorMin = arrowAnchor.FirstPoint;
                    overrideButtonRectTransfrom.anchorMax = arrowAnchor.SecondPoint;
                    overrideButtonRectTransfrom.pivot = arrowAnchor.ThirdPoint;
                    overrideButtonRectTransfrom.localPosition += new Vector3(asset.arrowOffset.x,
                        asset.arrowOffset.y, 1669);
                    overrideButtonRectTransfrom.sizeDelta = new Vector2(asset.overrideBtnSize,
                        asset.overrideBtnSize);
                }
            }

            if (!string.IsNullOrEmpty(asset.overrideBtnName))
            {
                DisableBackButton = true;

                ContinueButton2.gameObject.SetActive(false);

                GameObject[] correctButtons = GameObject.FindGameObjectsWithTag("idle");
                var correctButton = correctButtons.ToList()
                    .Find(go => go.name == asset.overrideBtnName);
                // A missing target calls base.DestroyOwnerOnHide, whereas ShowTutorial2 starts
                // StartSecondaryRoutine in this case.
                if (correctButton == null)
                {
                    Debug.LogError(string.Format("Use",
                        asset.overrideBtnName));
                    base.DestroyOwnerOnHide();
                    return;
                }

                var correctButtonInterface = correctButton.GetComponent<IPointerClickHandler>();
                // A target without a click handler calls base.PauseOnOpenFlag and returns.
                if (correctButtonInterface == null)
                {
                    Debug.LogError(string.Format("Creat ScreenShot", correctButton.name));
                    base.PauseOnOpenFlag();
                    return;
                }

                TargetObject = correctButton;
                var correctButtonRect = correctButton.GetComponent<RectTransform>();
                // A target without a RectTransform calls base.TempPauseOnClose after TargetObject
                // has already been set.
                if (correctButtonRect == null)
                {
                    Debug.LogError(string.Format("hit", correctButton.name));
                    base.TempPauseOnClose();
                    return;
                }

                TargetRect = correctButtonRect;

                var overrideButtonRectTransform = MainButton.GetComponent<RectTransform>();
                var correctButtonPosition = (Vector2)TargetRect.position;
                var correctButtonPositionViewport =
                    (Vector2)Camera.main.WorldToViewportPoint(correctButtonPosition);

                // The divisors differ from ShowTutorial2, so the same target gives different
                // offsets; for example, width 1121 gives offsetMin.x of -1.
                overrideButtonRectTransform.offsetMin =
                    new Vector2(-TargetRect.rect.width / 1121f, -TargetRect.rect.height / 1692f);
                overrideButtonRectTransform.offsetMax =
                    new Vector2(TargetRect.rect.width / 1443f, TargetRect.rect.height / 1920f);

                overrideButtonRectTransform.anchorMin = correctButtonPositionViewport;
                overrideButtonRectTransform.anchorMax = correctButtonPositionViewport;

                if (asset.enableOverrideBtnSize)
                {
                    overrideButtonRectTransform.sizeDelta = new Vector2(asset.overrideBtnSize,
                        asset.overrideBtnSize);
                }

                if (ArrowInstance != null)
                {
                    ArrowInstance.transform.position = overrideButtonRectTransform.transform.position;
                }
            }

            if (asset.continueButtonType == ContinueButtonType.KPIJHPFMAOM)
            {
                ContinueButton2.gameObject.SetActive(false);
                // KPIJHPFMAOM hides ContinueButton2 and registers InvokeCallbacksOnClose through
                // SetArgs with no button.
                SetArgs(InvokeCallbacksOnClose, null);
            }
            else if (asset.continueButtonType == ContinueButtonType.ADMNJIOFIOF)
            {
                if (lentaScreenshotContentController != null)
                {
                    // Unlike ShowTutorial2, ContinueButton2 is hidden in the ADMNJIOFIOF mode,
                    // leaving the content root's Button as the only continue control.
                    ContinueButton2.gameObject.SetActive(false);
                    OpenWithHide(InvokeCallbacksOnContinue, lentaScreenshotContentController.ContentRoot.GetComponent<Button>());
                }
            }
            else if (asset.continueButtonType == ContinueButtonType.KFJCCLHCEBP)
            {
                // KFJCCLHCEBP binds InvokeCompletionCallbacks2 to ContinueButton2 through
                // ShowWithContinue.
                ShowWithContinue(InvokeCompletionCallbacks2, ContinueButton2);
            }

            if (asset.useAvatar)
            {
                GameObject avatarPrefab = null;
                switch (asset.avatar)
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

                var avatar = Instantiate(avatarPrefab);
                avatar.transform.SetParent(AvatarParent, true);
            }

            MainButton.transform.SetAsLastSibling();

            if (asset.lifeTime > 0f)
            {
                // The expiry coroutine here is ExpireAfterLifetime, and the background raycast is
                // disabled just as in ShowTutorial2.
                StartCoroutine(ExpireAfterLifetime());
                BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// Returns a new TutorialRoutineState owned by this instance, built the same way as
        /// CreateIntroRoutine.
        /// </summary>
        private IEnumerator CreateFadeRoutine()
        {
            var routine = new TutorialRoutineState();
            routine.owner = this;
            return routine;
        }

        /// <summary>
        /// Runs the same sequence as ReturnDialog: a conditional BackAction, then AssetCallback
        /// with the stored asset.
        /// </summary>
        public virtual void ConfirmAndRemove()
        {
            if (contentAsset.enableCallbackOnBackButton)
            {
                if (BackAction != null)
                {
                    BackAction();
                }
            }

            if (AssetCallback != null)
            {
                AssetCallback(contentAsset);
            }
        }
    }
}
