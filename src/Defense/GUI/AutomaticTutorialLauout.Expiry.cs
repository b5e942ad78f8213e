/*
 * Builds a tutorial overlay from a ContentAsset and reacts to its buttons. A Show method stores
 * the back action, the asset callback and the content, and wires MainButton and CloseButton2. It
 * then colours the background, creates a preset text panel and an optional arrow, and can lay
 * MainButton over a scene button that it finds by tag and name. Last, it picks a continue mode,
 * adds an avatar and may start a lifetime coroutine. The callback methods read the stored fields
 * (contentAsset, TargetObject, BackAction, AssetCallback), so a Show method must run first.
 */
namespace Defense.GUI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Core.Assets;
    using Telravo;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public partial class AutomaticTutorialLauout : NotificationGUIController
    {
        /// <summary>
        /// Each of the four Expire factories builds an identical TutorialRoutineState with owner
        /// set to this controller and returns it as the enumerator. The stepping logic lives in
        /// that type, which reaches the controller through owner.
        /// </summary>
        private IEnumerator ExpireRoutine()
        {
            TutorialRoutineState routine = new TutorialRoutineState();
            routine.owner = this;
            return routine;
        }

        private IEnumerator ExpireRoutineSecond()
        {
            TutorialRoutineState routine = new TutorialRoutineState();
            routine.owner = this;
            return routine;
        }

        private IEnumerator ExpireRoutineThird()
        {
            TutorialRoutineState routine = new TutorialRoutineState();
            routine.owner = this;
            return routine;
        }

        private IEnumerator ExpireAfterLifetime()
        {
            TutorialRoutineState routine = new TutorialRoutineState();
            routine.owner = this;
            return routine;
        }

        /// <summary>
        /// Runs BackAction only when the content sets enableCallbackOnBackButton, then always
        /// passes contentAsset to AssetCallback if one is set, back action first. contentAsset is
        /// read without a null check, so a Show method must have stored it.
        /// </summary>
        public virtual void ConfirmAndSubmit()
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
        /// Unlike ConfirmAndSubmit, it always runs BackAction when it is set and skips the asset
        /// callback when contentAsset is null. ShowTutorial4 binds it to CloseButton2.
        /// </summary>
        private void InvokeCompletionCallbacks()
        {
            if (this.BackAction != null)
            {
                this.BackAction();
            }

            if (this.AssetCallback != null && this.contentAsset != null)
            {
                this.AssetCallback(this.contentAsset);
            }
        }

        /// <summary>
        /// Sends a synthetic pointer click through the current EventSystem to the highlighted scene
        /// object, so that object's own IPointerClickHandler reacts as if tapped. overrideCallback
        /// suppresses this forwarding, but the overlay is cleared in either case.
        /// </summary>
        private void ClickTargetAndClose()
        {
            if (this.TargetObject != null && !this.contentAsset.overrideCallback)
            {
                ExecuteEvents.Execute<IPointerClickHandler>(this.TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }

            this.ClearOnOpenBase();
        }

        public AutomaticTutorialLauout()
        {
        }

        /// <summary>
        /// Listeners are added, not replaced, so calling this twice on one instance registers
        /// ClickHighlightAndContinue twice on MainButton. Setup runs in a fixed order: colour,
        /// panel, arrow, target button, continue mode, avatar, then lifetime. Any later stage may
        /// reposition what an earlier one placed.
        /// </summary>
        public void ShowTutorial4(ContentAsset content, Action backAction, Action<ContentAsset> assetCallback)
        {
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = content;
            this.MainButton.onClick.AddListener(new UnityAction(this.ClickHighlightAndContinue));
            if (content.enableCloseBtn)
            {
                this.CloseButton2.onClick.AddListener(new UnityAction(this.InvokeCompletionCallbacks));
            }
            else
            {
                this.CloseButton2.gameObject.SetActive(false);
            }

            // DefaultBackColor is kept unless the content names one of the two other BackColor
            // values.
            Color backColor = this.DefaultBackColor;
            if (content.backColor == BackColor.FBKAMDHOPAP)
            {
                backColor = this.AccentColor;
            }
            else if (content.backColor == BackColor.KGLIGNFGOLJ)
            {
                backColor = this.AltBackColor;
            }

            this.BackgroundImage.color = backColor;
            // The preset maps to an index into ContentPrefabs. With 3 prefabs an index of 3
            // throws, after the listeners and background colour have already been applied.
            int num = PresetContentController.ContentFlagRule52(content.preset);
            if (num >= this.ContentPrefabs.Count)
            {
                throw new Exception(string.Concat(new object[]
                {
                    "Пресета нет общий: ",
                    num,
                    ". Пресетов есть: ",
                    this.ContentPrefabs.Count
                }));
            }

            PresetContentController presetContentController = null;
            // The panel exists only when the text tag has a value. Otherwise
            // presetContentController stays null, and the ADMNJIOFIOF continue branch below is
            // skipped entirely.
            if (!string.IsNullOrEmpty(content.text_tag.value))
            {
                presetContentController = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
                presetContentController.transform.SetParent(base.transform, false);
                // The flag is true for the same ADMNJIOFIOF mode that later uses this panel's
                // ContentRoot button as the continue control.
                presetContentController.ApplyPresetContent41(content.text_tag, content.image.GetImageSprite(), content.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
                RectTransform component = presetContentController.GetComponent<RectTransform>();
                AnchorPreset anchorPreset = AnchorPreset.IndexPresetForAnchor(content.anchor);
                component.anchorMin = anchorPreset.FirstPoint;
                component.anchorMax = anchorPreset.SecondPoint;
                component.pivot = anchorPreset.ThirdPoint;
                // The offset is added to the prefab's own localPosition rather than replacing it.
                // A prefab at (0,0,0) with offset (10,-20) ends at (10,-20,684).
                component.localPosition += new Vector3(content.offset.x, content.offset.y, 684f);
            }

            if (content.useArrow)
            {
                // ArrowType DBJDFJBFDJN selects PrimaryArrowPrefab, and any other value selects
                // SecondaryArrowPrefab.
                this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((content.arrowType != ArrowType.DBJDFJBFDJN) ? this.SecondaryArrowPrefab : this.PrimaryArrowPrefab);
                this.ArrowInstance.transform.SetParent(base.transform, false);
                // Arrow anchors are applied only without an override button name. With a name, the
                // arrow is instead moved onto MainButton's position once the target is found.
                if (string.IsNullOrEmpty(content.overrideBtnName))
                {
                    RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset arrowPreset = AnchorPreset.ListPresetForAnchor(content.arrowAnchor);
                    component2.anchorMin = arrowPreset.FirstPoint;
                    component2.anchorMax = arrowPreset.SecondPoint;
                    component2.pivot = arrowPreset.ThirdPoint;
                    component2.localPosition += new Vector3(content.arrowOffset.x, content.arrowOffset.y, 1610f);
                    // MainButton takes the arrow's anchors and pivot, so it sits at the same
                    // anchor point. It is then forced to a square of overrideBtnSize.
                    RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = arrowPreset.FirstPoint;
                    component3.anchorMax = arrowPreset.SecondPoint;
                    component3.pivot = arrowPreset.ThirdPoint;
                    component3.localPosition += new Vector3(content.arrowOffset.x, content.arrowOffset.y, 1567f);
                    component3.sizeDelta = new Vector2((float)content.overrideBtnSize, (float)content.overrideBtnSize);
                }
            }

            // Hides ContinueButton2 and looks for a tagged scene object whose name matches
            // exactly. List.Find returns the first match or null. Each of the three failure checks
            // logs, calls a different base method, and returns early, skipping the continue mode,
            // avatar and lifetime setup.
            if (!string.IsNullOrEmpty(content.overrideBtnName))
            {
                DisableBackButton = true;
                this.ContinueButton2.gameObject.SetActive(false);
                GameObject[] array = GameObject.FindGameObjectsWithTag("Колличество алмазов в награде должно быть > 0");
                GameObject gameObject = Enumerable.ToList<GameObject>(array).Find((GameObject candidate) => candidate.name == content.overrideBtnName);
                if (gameObject == null)
                {
                    Debug.LogError("Кнопка " + content.overrideBtnName + " не найдена!");
                    this.ConfirmAndSettle();
                    return;
                }

                IPointerClickHandler component4 = gameObject.GetComponent<IPointerClickHandler>();
                if (component4 == null)
                {
                    Debug.LogError("Кнопка " + gameObject.name + " не имеет компонента IPointerClickHandler!");
                    base.ResumeOnShow();
                    return;
                }

                this.TargetObject = gameObject;
                RectTransform component5 = gameObject.GetComponent<RectTransform>();
                if (component5 == null)
                {
                    Debug.LogError("Кнопка " + gameObject.name + " не имеет компонента RectTransform!");
                    this.ClearOnOpenBase();
                    return;
                }

                // MainButton is pinned to a single anchor point at the target's viewport position.
                // Because both anchors are equal, its size comes only from the offsets. For a
                // target 762 wide, offsetMin.x is -762/381 = -2 and offsetMax.x is 762/511 ≈ 1.49.
                this.TargetRect = component5;
                RectTransform component6 = this.MainButton.GetComponent<RectTransform>();
                // Assigning position to a Vector2 drops z, so the viewport conversion treats the
                // target as lying at z = 0. The resulting Vector3 loses z again when it is stored
                // as an anchor.
                Vector2 b = this.TargetRect.position;
                Vector3 vector = Camera.main.WorldToViewportPoint(b);
                Vector2 offsetMin = new Vector2(-this.TargetRect.rect.width / 381f, -this.TargetRect.rect.height / 948f);
                component6.offsetMin = offsetMin;
                component6.offsetMax = new Vector2(this.TargetRect.rect.width / 511f, this.TargetRect.rect.height / 929f);
                component6.anchorMin = vector;
                component6.anchorMax = vector;
                // Assigning sizeDelta after the offsets replaces their derived size with a square
                // of overrideBtnSize.
                if (content.enableOverrideBtnSize)
                {
                    component6.sizeDelta = new Vector2((float)content.overrideBtnSize, (float)content.overrideBtnSize);
                }

                if (this.ArrowInstance != null)
                {
                    this.ArrowInstance.transform.position = component6.transform.position;
                }
            }

            // Each continue mode binds a different completion callback. BKIHOCELPIG passes no
            // button. ADMNJIOFIOF passes the panel's ContentRoot button and needs the panel to
            // exist. GNKOPBOHLJO passes ContinueButton2. Any other value makes no Show call here.
            if (content.continueButtonType == ContinueButtonType.BKIHOCELPIG)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                this.ShowWithClear(new Action(this.InvokeCallbacks2), null);
            }
            else if (content.continueButtonType == ContinueButtonType.ADMNJIOFIOF && presetContentController != null)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                this.ShowWithSettle(new Action(this.InvokeCallbacksOnSkip), presetContentController.ContentRoot.GetComponent<Button>());
            }
            else if (content.continueButtonType == ContinueButtonType.GNKOPBOHLJO)
            {
                this.ShowWithStop(new Action(this.NotifyCompletion), this.ContinueButton2);
            }

            // An avatar value outside the three listed cases leaves original null before it is
            // instantiated. The instance is parented with worldPositionStays true, so it keeps its
            // world position under AvatarParent.
            if (content.useAvatar)
            {
                GameObject original = null;
                switch (content.avatar)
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

                GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(original);
                gameObject2.transform.SetParent(this.AvatarParent, true);
            }

            // In Unity UI the last sibling draws on top and is raycast first. This keeps
            // MainButton above the panel and arrow created earlier under the same parent.
            this.MainButton.transform.SetAsLastSibling();
            // A positive lifeTime starts the expiry coroutine and stops the background from
            // catching clicks, so taps fall through to what lies beneath. A zero or negative
            // lifeTime starts no timer.
            if (content.lifeTime > 0f)
            {
                base.StartCoroutine(this.ExpireAfterLifetime());
                this.BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// Follows the same stages as ShowTutorial4 but with different wiring. CloseButton2 calls
        /// DestroyOwnerOnShow through the DialogWindowsController cast. DisableBackButton is
        /// cleared, and a different tag, different resolvers and different callbacks are used.
        /// ContinueButton2 stays visible in panel mode, and the avatar keeps its local transform.
        /// </summary>
        public void ShowTutorialVariant(ContentAsset content, Action backAction, Action<ContentAsset> assetCallback)
        {
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = content;
            this.MainButton.onClick.AddListener(new UnityAction(this.ClickHighlightAndContinue));
            if (content.enableCloseBtn)
            {
                this.CloseButton2.onClick.AddListener(new UnityAction(((DialogWindowsController)this).DestroyOwnerOnShow));
            }
            else
            {
                this.CloseButton2.gameObject.SetActive(false);
            }

            Color backColor = this.DefaultBackColor;
            if (content.backColor == BackColor.FBKAMDHOPAP)
            {
                backColor = this.AccentColor;
            }
            else if (content.backColor == BackColor.KGLIGNFGOLJ)
            {
                backColor = this.AltBackColor;
            }

            this.BackgroundImage.color = backColor;
            // The same bounds rule as in ShowTutorial4 applies. An index equal to or above the
            // ContentPrefabs count throws before any panel is instantiated.
            int num = PresetContentController.ContentFlagRule06(content.preset);
            if (num >= this.ContentPrefabs.Count)
            {
                throw new Exception("Неверный формат имени атласа: " + num + "Pathing... Don't touch!");
            }

            PresetContentController presetContentController = null;
            if (!string.IsNullOrEmpty(content.text_tag.value))
            {
                presetContentController = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
                presetContentController.transform.SetParent(base.transform, false);
                presetContentController.ApplyPresetContent11(content.text_tag, content.image.ResolveSprite(), content.continueButtonType == ContinueButtonType.ADMNJIOFIOF);
                RectTransform component = presetContentController.GetComponent<RectTransform>();
                AnchorPreset anchorPreset = AnchorPreset.ResolvePresetForAnchor(content.anchor);
                component.anchorMin = anchorPreset.FirstPoint;
                component.anchorMax = anchorPreset.SecondPoint;
                component.pivot = anchorPreset.ThirdPoint;
                // The panel's z is set to a different constant than in ShowTutorial4, while x and
                // y still add content.offset to the prefab position.
                component.localPosition += new Vector3(content.offset.x, content.offset.y, 497f);
            }

            if (content.useArrow)
            {
                this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((content.arrowType != ArrowType.DBJDFJBFDJN) ? this.SecondaryArrowPrefab : this.PrimaryArrowPrefab);
                this.ArrowInstance.transform.SetParent(base.transform, false);
                if (string.IsNullOrEmpty(content.overrideBtnName))
                {
                    RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
                    // The arrow anchor is resolved through FindPresetForAnchor here, not
                    // ListPresetForAnchor, and the same preset is copied onto MainButton.
                    AnchorPreset arrowPreset = AnchorPreset.FindPresetForAnchor(content.arrowAnchor);
                    component2.anchorMin = arrowPreset.FirstPoint;
                    component2.anchorMax = arrowPreset.SecondPoint;
                    component2.pivot = arrowPreset.ThirdPoint;
                    component2.localPosition += new Vector3(content.arrowOffset.x, content.arrowOffset.y, 738f);
                    RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = arrowPreset.FirstPoint;
                    component3.anchorMax = arrowPreset.SecondPoint;
                    component3.pivot = arrowPreset.ThirdPoint;
                    component3.localPosition += new Vector3(content.arrowOffset.x, content.arrowOffset.y, 956f);
                    component3.sizeDelta = new Vector2((float)content.overrideBtnSize, (float)content.overrideBtnSize);
                }
            }

            // Unlike ShowTutorial4, DisableBackButton is set to false here. Each lookup failure
            // calls TempPauseOnClose, ClearOnOpenBase or StartNoticeCoroutine before returning.
            if (!string.IsNullOrEmpty(content.overrideBtnName))
            {
                DisableBackButton = false;
                this.ContinueButton2.gameObject.SetActive(false);
                GameObject[] array = GameObject.FindGameObjectsWithTag("dropchance");
                GameObject gameObject = Enumerable.ToList<GameObject>(array).Find((GameObject candidate) => candidate.name == content.overrideBtnName);
                if (gameObject == null)
                {
                    Debug.LogError(string.Format("Pathing... Don't touch!", content.overrideBtnName));
                    base.TempPauseOnClose();
                    return;
                }

                IPointerClickHandler component4 = gameObject.GetComponent<IPointerClickHandler>();
                if (component4 == null)
                {
                    Debug.LogError(string.Format("idle", gameObject.name));
                    this.ClearOnOpenBase();
                    return;
                }

                this.TargetObject = gameObject;
                RectTransform component5 = gameObject.GetComponent<RectTransform>();
                if (component5 == null)
                {
                    Debug.LogError(string.Format("gui@card_alert", gameObject.name));
                    base.StartNoticeCoroutine();
                    return;
                }

                this.TargetRect = component5;
                RectTransform component6 = this.MainButton.GetComponent<RectTransform>();
                Vector2 b = this.TargetRect.position;
                Vector3 vector = Camera.main.WorldToViewportPoint(b);
                // The divisors differ from ShowTutorial4. A target 1052 wide gives offsetMin.x =
                // -1052/526 = -2 and offsetMax.x = 1052/695 ≈ 1.51.
                component6.offsetMin = new Vector2(-this.TargetRect.rect.width / 526f, -this.TargetRect.rect.height / 508f);
                component6.offsetMax = new Vector2(this.TargetRect.rect.width / 695f, this.TargetRect.rect.height / 1589f);
                component6.anchorMin = vector;
                component6.anchorMax = vector;
                if (content.enableOverrideBtnSize)
                {
                    component6.sizeDelta = new Vector2((float)content.overrideBtnSize, (float)content.overrideBtnSize);
                }

                if (this.ArrowInstance != null)
                {
                    this.ArrowInstance.transform.position = component6.transform.position;
                }
            }

            // This uses the same three modes with other callbacks. In ADMNJIOFIOF mode
            // ContinueButton2 is explicitly shown, not hidden, alongside the panel's button.
            if (content.continueButtonType == ContinueButtonType.BKIHOCELPIG)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                this.ShowWithReturn(new Action(this.NotifyCompletion), null);
            }
            else if (content.continueButtonType == ContinueButtonType.ADMNJIOFIOF && presetContentController != null)
            {
                this.ContinueButton2.gameObject.SetActive(true);
                this.ShowWithClear(new Action(this.InvokeCallbacksOnContinue), presetContentController.ContentRoot.GetComponent<Button>());
            }
            else if (content.continueButtonType == ContinueButtonType.GNKOPBOHLJO)
            {
                this.ShowWithStop(new Action(this.RaiseDismissCallbacks), this.ContinueButton2);
            }

            if (content.useAvatar)
            {
                GameObject original = null;
                switch (content.avatar)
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

                GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(original);
                // worldPositionStays is false here, so the avatar keeps its prefab-local position,
                // rotation and scale relative to AvatarParent.
                gameObject2.transform.SetParent(this.AvatarParent, false);
            }

            // The same ordering rule as in ShowTutorial4 applies: MainButton must come last to
            // stay above the panel and arrow.
            this.MainButton.transform.SetAsLastSibling();
            // As in ShowTutorial4, a positive lifeTime starts ExpireAfterLifetime and lets clicks
            // pass through the background.
            if (content.lifeTime > 0f)
            {
                base.StartCoroutine(this.ExpireAfterLifetime());
                this.BackgroundImage.raycastTarget = false;
            }
        }
    }
}
