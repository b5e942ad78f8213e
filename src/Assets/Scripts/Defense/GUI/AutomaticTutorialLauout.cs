/*
 * Builds a tutorial overlay on top of NotificationGUIController from a ContentAsset preset.
 * ShowTutorial3 and ShowAlternateTutorial run the same sequence with different constants and
 * handlers. They store the callbacks and asset, wire the main and close buttons, tint the
 * background, and instantiate a preset content panel. They can also place an arrow and pin
 * MainButton over a tagged scene object found by name, then pick how the continue action is
 * offered, add an avatar and start a timed routine. The stored BackAction, AssetCallback,
 * contentAsset and TargetObject are shared state that the later callback and click-forwarding
 * methods read, so a setup method must run before any of them.
 */
using System.Collections;
using System;
using System.Linq;
using Defense.Core.Assets;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
namespace Defense.GUI
{
    public partial class AutomaticTutorialLauout : NotificationGUIController
    {
        /// <summary>
        /// Инициализирует объекты интерфейса согласно данным, содержащимся в переменной contentAsset.
        /// contentAsset - объект-пресет с информацией для инициализации.
        /// </summary>
        /// <param name="contentAsset">Объект-пресет с информацией для инициализации.</param>
        /// <param name="backAction">Действие, выполняемое при возвращении назад.</param>
        /// <param name="assetCallback">Действие, получающее пресет.</param>
        public void ShowTutorial3(ContentAsset contentAsset, System.Action backAction, System.Action<ContentAsset> assetCallback)
        {
            // The context carries the asset so its matcher method can serve as the List.Find
            // predicate when the target object is searched for below.
            TutorialContext context = new TutorialContext();
            context.contentAsset = contentAsset;
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = contentAsset;
            // AddListener appends rather than replaces, so each call of this method adds one more
            // ExecuteTargetClick listener to MainButton.
            MainButton.onClick.AddListener(ExecuteTargetClick);

            if (contentAsset.enableCloseBtn)
            {
                // The cast selects DialogWindowsController's DestroyOwnerNow as the close handler.
                // When closing is not enabled, the button is hidden instead.
                CloseButton2.onClick.AddListener(((Telravo.DialogWindowsController)this).DestroyOwnerNow);
            }
            else
            {
                CloseButton2.gameObject.SetActive(false);
            }

            // The default colour stays unless the asset asks for Accent or Alternate; any other
            // BackColor value keeps DefaultBackColor.
            Color backColor = DefaultBackColor;
            if (contentAsset.backColor == BackColor.Accent)
            {
                backColor = AccentColor;
            }
            else if (contentAsset.backColor == BackColor.Alternate)
            {
                backColor = AltBackColor;
            }

            BackgroundImage.color = backColor;
            // The preset is mapped to an index into ContentPrefabs. An index at or past Count
            // throws here, before anything is instantiated.
            int presetIndex = PresetContentController.ContentFlagRule41(contentAsset.preset);
            if (presetIndex >= ContentPrefabs.Count)
            {
                throw new System.Exception("hit" + presetIndex + ".");
            }

            PresetContentController presetContentController = null;
            // The content panel is built only for a non-empty text tag value. Otherwise
            // presetContentController stays null, and the ContentButton continue branch further
            // down cannot be taken.
            if (!string.IsNullOrEmpty(contentAsset.text_tag.value))
            {
                presetContentController = Instantiate(ContentPrefabs[presetIndex]);
                presetContentController.transform.SetParent(transform, true);
                // The last argument is true only when the continue type is ContentButtonAlt. The
                // sprite comes from GetSprite.
                presetContentController.ApplyPresetContent41(contentAsset.text_tag, contentAsset.image.GetSprite(), contentAsset.continueButtonType == ContinueButtonType.ContentButtonAlt);
                RectTransform contentRect = presetContentController.GetComponent<RectTransform>();
                // The anchor preset supplies anchorMin, anchorMax and pivot as its first, second
                // and third points, in that order.
                AnchorPreset contentPreset = AnchorPreset.GetPresetForAnchor(contentAsset.anchor);
                contentRect.anchorMin = contentPreset.FirstPoint;
                contentRect.anchorMax = contentPreset.SecondPoint;
                contentRect.pivot = contentPreset.ThirdPoint;
                // The offset is added to the current local position, and z is raised by 303. For
                // example, local (0,0,0) with offset (10,-20) ends at (10,-20,303).
                contentRect.localPosition += new Vector3(contentAsset.offset.x, contentAsset.offset.y, 303f);
            }

            if (contentAsset.useArrow)
            {
                // Every arrow type other than Primary uses the secondary prefab. Parenting with
                // worldPositionStays false keeps the prefab's local layout under this transform.
                ArrowInstance = Instantiate((contentAsset.arrowType != ArrowType.Primary) ? SecondaryArrowPrefab : PrimaryArrowPrefab);
                ArrowInstance.transform.SetParent(transform, false);
                // The arrow is laid out by anchor only when no override button name is given. With
                // a name, it is moved onto the target further down instead.
                if (string.IsNullOrEmpty(contentAsset.overrideBtnName))
                {
                    RectTransform arrowRect = ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset arrowPreset = AnchorPreset.ListPresetForAnchor(contentAsset.arrowAnchor);
                    arrowRect.anchorMin = arrowPreset.FirstPoint;
                    arrowRect.anchorMax = arrowPreset.SecondPoint;
                    arrowRect.pivot = arrowPreset.ThirdPoint;
                    arrowRect.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 450f);
                    // MainButton gets the same anchors, pivot and offset as the arrow, so the
                    // clickable area sits where the arrow points. Its size is a square of
                    // overrideBtnSize, e.g. 120 gives 120x120.
                    RectTransform buttonRect = MainButton.GetComponent<RectTransform>();
                    buttonRect.anchorMin = arrowPreset.FirstPoint;
                    buttonRect.anchorMax = arrowPreset.SecondPoint;
                    buttonRect.pivot = arrowPreset.ThirdPoint;
                    buttonRect.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 980f);
                    buttonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
                }
            }

            // A named override button turns the tutorial into a click-through on an existing scene
            // object. The back button is disabled and ContinueButton2 is hidden.
            if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
            {
                DisableBackButton = true;
                ContinueButton2.gameObject.SetActive(false);
                // FindGameObjectsWithTag returns only active objects with that tag. The context's
                // matcher then picks the first match.
                GameObject[] candidates = GameObject.FindGameObjectsWithTag("Progress");
                GameObject target = candidates.ToList().Find(context.MatchesTarget);
                // Each failure below logs, calls its own closing method and returns. The continue
                // mode, avatar, sibling order and lifetime steps are then never reached.
                if (target == null)
                {
                    Debug.LogError(string.Format("Tower", contentAsset.overrideBtnName));
                    ConfirmAndClose();
                    return;
                }

                // The target must have an IPointerClickHandler, because the click is later
                // replayed on it through ExecuteEvents.
                IPointerClickHandler clickHandler = target.GetComponent<IPointerClickHandler>();
                if (clickHandler == null)
                {
                    Debug.LogError(string.Format("weapontree_id", target.name));
                    ConfirmAndSettle();
                    return;
                }

                TargetObject = target;
                RectTransform targetRect = target.GetComponent<RectTransform>();
                if (targetRect == null)
                {
                    Debug.LogError(string.Format("Колличество карточек в магазине должно быть ", target.name));
                    HideBackButtonOnShow();
                    return;
                }

                TargetRect = targetRect;
                RectTransform mainButtonRect = MainButton.GetComponent<RectTransform>();
                // The target's world position is converted to viewport coordinates and used as
                // both anchors, pinning MainButton to one point. The offsets scale with the target
                // rect. A 200-wide target gives offsetMin.x = -200/1843 ≈ -0.109 and offsetMax.x =
                // 200/1387 ≈ 0.144.
                Vector2 position = TargetRect.position;
                Vector2 anchor = Camera.main.WorldToViewportPoint(position);
                mainButtonRect.offsetMin = new Vector2(-(TargetRect.rect.width / 1843f), -(TargetRect.rect.height / 691f));
                mainButtonRect.offsetMax = new Vector2(TargetRect.rect.width / 1387f, TargetRect.rect.height / 1060f);
                mainButtonRect.anchorMin = anchor;
                mainButtonRect.anchorMax = anchor;
                // Setting sizeDelta after the offsets replaces the size those offsets produced
                // with a square of overrideBtnSize.
                if (contentAsset.enableOverrideBtnSize)
                {
                    mainButtonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
                }

                // An arrow created earlier follows the button's world position, since its anchor
                // layout was skipped when a name was given.
                if (ArrowInstance != null)
                {
                    ArrowInstance.transform.position = mainButtonRect.transform.position;
                }
            }

            // Standard hides ContinueButton2 and passes no button. ContentButton needs the content
            // panel and uses its root Button. TargetClick passes ContinueButton2, leaving it as it
            // is. Any other type makes no call here.
            if (contentAsset.continueButtonType == ContinueButtonType.Standard)
            {
                ContinueButton2.gameObject.SetActive(false);
                ShowWithWithdraw(InvokeCallbacksOnSkip, null);
            }
            else if (contentAsset.continueButtonType == ContinueButtonType.ContentButton && presetContentController != null)
            {
                ContinueButton2.gameObject.SetActive(false);
                OpenWithRelease(InvokeCallbacks, presetContentController.ContentRoot.GetComponent<Button>());
            }
            else if (contentAsset.continueButtonType == ContinueButtonType.TargetClick)
            {
                SetArgs(InvokeCallbacksOnDismiss, ContinueButton2);
            }

            if (contentAsset.useAvatar)
            {
                // Only the three listed avatar values map to a prefab. The avatar is parented with
                // worldPositionStays true.
                GameObject avatarPrefab = null;
                switch (contentAsset.avatar)
                {
                    case AvatarType.First:
                        avatarPrefab = AvatarPrefabFirst;
                        break;
                    case AvatarType.Second:
                        avatarPrefab = AvatarPrefabSecond;
                        break;
                    case AvatarType.Third:
                        avatarPrefab = AvatarPrefabThird;
                        break;
                }

                GameObject avatar = Instantiate(avatarPrefab);
                avatar.transform.SetParent(AvatarParent, true);
            }

            // Moving MainButton last among its siblings draws it above the content, arrow and
            // avatar added before it, so it is hit first by UI raycasts.
            MainButton.transform.SetAsLastSibling();
            // A positive lifeTime starts the timed routine. The background then stops catching
            // raycasts, so clicks pass through it.
            if (contentAsset.lifeTime > 0f)
            {
                StartCoroutine(CreateTimedHideRoutineAlt());
                BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// BackAction runs only when the asset enables the back-button callback. AssetCallback then
        /// receives the asset whenever it is set. This dereferences contentAsset, so a setup method
        /// must have run.
        /// </summary>
        public virtual void OverridePauseOnShow()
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
        /// Инициализирует объекты интерфейса согласно данным, содержащимся в переменной contentAsset.
        /// contentAsset - объект-пресет с информацией для инициализации.
        /// </summary>
        /// <param name="contentAsset">Объект-пресет с информацией для инициализации.</param>
        /// <param name="backAction">Действие, выполняемое при возвращении назад.</param>
        /// <param name="assetCallback">Действие, получающее пресет.</param>
        public void ShowAlternateTutorial(ContentAsset contentAsset, System.Action backAction, System.Action<ContentAsset> assetCallback)
        {
            // This variant follows the same steps as ShowTutorial3 with different handlers and
            // values: ClickTargetAndBaseDismiss, DestroyViewOnShow, Highlight/Shaded colours,
            // ContentFlagRule21 and different z offsets and divisors.
            TutorialContext context = new TutorialContext();
            context.contentAsset = contentAsset;
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = contentAsset;
            MainButton.onClick.AddListener(ClickTargetAndBaseDismiss);

            if (contentAsset.enableCloseBtn)
            {
                CloseButton2.onClick.AddListener(DestroyViewOnShow);
            }
            else
            {
                CloseButton2.gameObject.SetActive(false);
            }

            Color backColor = DefaultBackColor;
            if (contentAsset.backColor == BackColor.Highlight)
            {
                backColor = AccentColor;
            }
            else if (contentAsset.backColor == BackColor.Shaded)
            {
                backColor = AltBackColor;
            }

            BackgroundImage.color = backColor;
            int presetIndex = PresetContentController.ContentFlagRule21(contentAsset.preset);
            if (presetIndex >= ContentPrefabs.Count)
            {
                throw new Exception("Сундуки должны быть назначенны" + presetIndex + "Показывает все токены");
            }

            PresetContentController presetContentController = null;
            if (!string.IsNullOrEmpty(contentAsset.text_tag.value))
            {
                // Here the sprite comes from GetSpriteAlt, and the flag is true for ContentButton
                // rather than ContentButtonAlt.
                presetContentController = Instantiate(ContentPrefabs[presetIndex]);
                presetContentController.transform.SetParent(transform, true);
                presetContentController.ApplyPresetContent06(contentAsset.text_tag, contentAsset.image.GetSpriteAlt(), contentAsset.continueButtonType == ContinueButtonType.ContentButton);
                RectTransform contentRect = presetContentController.GetComponent<RectTransform>();
                AnchorPreset contentPreset = AnchorPreset.ObtainPresetForAnchor(contentAsset.anchor);
                contentRect.anchorMin = contentPreset.FirstPoint;
                contentRect.anchorMax = contentPreset.SecondPoint;
                contentRect.pivot = contentPreset.ThirdPoint;
                // The content keeps its x/y offset, but z is raised by 1829 here instead of 303.
                contentRect.localPosition = contentRect.localPosition + new Vector3(contentAsset.offset.x, contentAsset.offset.y, 1829f);
            }

            if (contentAsset.useArrow)
            {
                this.ArrowInstance = Instantiate((contentAsset.arrowType != ArrowType.Primary) ? SecondaryArrowPrefab : PrimaryArrowPrefab);
                ArrowInstance.transform.SetParent(transform, false);
                if (string.IsNullOrEmpty(contentAsset.overrideBtnName))
                {
                    RectTransform arrowRect = ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset arrowPreset = AnchorPreset.IdentifyPresetForAnchor(contentAsset.arrowAnchor);
                    arrowRect.anchorMin = arrowPreset.FirstPoint;
                    arrowRect.anchorMax = arrowPreset.SecondPoint;
                    arrowRect.pivot = arrowPreset.ThirdPoint;
                    // The arrow's z grows by 1017 and MainButton's by 92 in this variant.
                    arrowRect.localPosition = arrowRect.localPosition + new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 1017f);
                    RectTransform buttonRect = MainButton.GetComponent<RectTransform>();
                    buttonRect.anchorMin = arrowPreset.FirstPoint;
                    buttonRect.anchorMax = arrowPreset.SecondPoint;
                    buttonRect.pivot = arrowPreset.ThirdPoint;
                    buttonRect.localPosition = buttonRect.localPosition + new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 92f);
                    buttonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
                }
            }

            if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
            {
                // Unlike ShowTutorial3, the back button stays enabled while the override target is
                // used.
                DisableBackButton = false;
                ContinueButton2.gameObject.SetActive(false);
                // The target is searched among objects with a different tag, matched by
                // MatchesTargetAlt.
                GameObject[] candidates = GameObject.FindGameObjectsWithTag("HeroGUIAmuletIndex");
                GameObject target = candidates.ToList().Find(context.MatchesTargetAlt);
                if (target == null)
                {
                    Debug.LogError(string.Format("_", contentAsset.overrideBtnName));
                    ClearOnEnableHook();
                    return;
                }

                IPointerClickHandler clickHandler = target.GetComponent<IPointerClickHandler>();
                if (clickHandler == null)
                {
                    Debug.LogError(string.Format("level", target.name));
                    ConfirmAndSkip();
                    return;
                }

                TargetObject = target;
                RectTransform targetRect = target.GetComponent<RectTransform>();
                if (targetRect == null)
                {
                    Debug.LogError(string.Format("user", target.name));
                    base.PauseOnOpenFlag();
                    return;
                }

                TargetRect = targetRect;
                RectTransform mainButtonRect = MainButton.GetComponent<RectTransform>();
                Vector2 position = TargetRect.position;
                Vector2 anchor = Camera.main.WorldToViewportPoint(position);
                // Different divisors give a different margin. For a 200-wide target, offsetMin.x ≈
                // -0.139 and offsetMax.x = 200/245 ≈ 0.816.
                mainButtonRect.offsetMin = new Vector2(-(TargetRect.rect.width / 1443f), -(TargetRect.rect.height / 1971f));
                mainButtonRect.offsetMax = new Vector2(TargetRect.rect.width / 245f, TargetRect.rect.height / 1762f);
                mainButtonRect.anchorMin = anchor;
                mainButtonRect.anchorMax = anchor;
                if (contentAsset.enableOverrideBtnSize)
                {
                    mainButtonRect.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
                }

                if (ArrowInstance != null)
                {
                    ArrowInstance.transform.position = mainButtonRect.transform.position;
                }
            }

            // ContentButtonAlt shows ContinueButton2 while handing the content root Button to
            // SetArgs. TargetClickAlt uses ShowWithContinue. Other types make no call.
            if (contentAsset.continueButtonType == ContinueButtonType.Standard)
            {
                ContinueButton2.gameObject.SetActive(false);
                RaiseWithQuit(InvokeCallbacksOnSkip, null);
            }
            else if (contentAsset.continueButtonType == ContinueButtonType.ContentButtonAlt && presetContentController != null)
            {
                ContinueButton2.gameObject.SetActive(true);
                SetArgs(RaiseCancelCallbacks, presetContentController.ContentRoot.GetComponent<Button>());
            }
            else if (contentAsset.continueButtonType == ContinueButtonType.TargetClickAlt)
            {
                ShowWithContinue(RaiseCancelCallbacks, ContinueButton2);
            }

            if (contentAsset.useAvatar)
            {
                GameObject avatarPrefab = null;
                switch (contentAsset.avatar)
                {
                    case AvatarType.First:
                        avatarPrefab = AvatarPrefabFirst;
                        break;
                    case AvatarType.Second:
                        avatarPrefab = AvatarPrefabSecond;
                        break;
                    case AvatarType.Third:
                        avatarPrefab = AvatarPrefabThird;
                        break;
                }

                GameObject avatar = Instantiate(avatarPrefab);
                avatar.transform.SetParent(AvatarParent, true);
            }

            MainButton.transform.SetAsLastSibling();
            // This variant starts WaitForContinueRoutine instead of CreateTimedHideRoutineAlt.
            if (contentAsset.lifeTime > 0f)
            {
                StartCoroutine(WaitForContinueRoutine());
                BackgroundImage.raycastTarget = false;
            }
        }

        private IEnumerator ContinueRoutine()
        {
            // The enumerator is a TutorialRoutineState whose owner points back here, so its steps
            // can reach this controller's fields.
            TutorialRoutineState state = new TutorialRoutineState();
            state.owner = this;
            return state;
        }

        /// <summary>
        /// Same rule as OverridePauseOnShow: BackAction is gated by the asset flag, and
        /// AssetCallback gets the asset when set.
        /// </summary>
        public virtual void DestroyTicket()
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
        /// Same callback order and gating as OverridePauseOnShow and DestroyTicket.
        /// </summary>
        public virtual void OnBackButtonTriggered()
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

        private void ContinueAfterTargetClick()
        {
            // Unless the asset sets overrideCallback, a fresh pointer click is replayed on the
            // stored target so it reacts as if tapped. ContinueButton then runs in either case,
            // including when no target was found.
            if (TargetObject != null && !contentAsset.overrideCallback)
            {
                ExecuteEvents.Execute(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }

            ContinueButton();
        }

        /// <summary>
        /// Same gating as the other back-button handlers: BackAction only with the asset flag, then
        /// AssetCallback.
        /// </summary>
        public virtual void ResumeOnCloseAlt()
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
        /// Same click forwarding as ContinueAfterTargetClick, but it finishes through
        /// ConfirmAndSkip.
        /// </summary>
        private void CancelAfterTargetClick()
        {
            if (TargetObject != null && !contentAsset.overrideCallback)
            {
                ExecuteEvents.Execute(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }

            ConfirmAndSkip();
        }

        /// <summary>
        /// Unlike the back-button handlers, BackAction runs whenever it is set, with no asset flag.
        /// AssetCallback additionally requires a non-null contentAsset.
        /// </summary>
        private void InvokeCallbacks()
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
