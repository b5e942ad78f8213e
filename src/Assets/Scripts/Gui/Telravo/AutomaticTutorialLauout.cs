/*
 * Builds one tutorial overlay step from a ContentAsset and wires up how the player leaves it.
 * Show, ShowDeferred and ShowRelaxed all run the same sequence but call different helpers, tags
 * and constants. The sequence stores the callbacks, hooks up the main and close buttons, tints the
 * background and spawns an optional text/image panel chosen by preset. It then adds an optional
 * arrow, can pin the main button over a named scene object, picks how the step continues, adds an
 * optional avatar and can start a lifetime timer. CompleteStep forwards a click to the pinned
 * scene object, when one was found, before calling ConfirmAndBack.
 */
using Defense.Core.Assets;
using Defense.GUI;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
    public partial class AutomaticTutorialLauout : NotificationGUIController
    {
        /// <summary>
        /// Configures this overlay from the asset in a fixed order. The arrow must exist before the
        /// target-object block so that block can move it onto the main button. The panel controller
        /// must exist before the continue-mode choice because the Content mode reads its
        /// ContentRoot. If a named target cannot be resolved, the method returns early, so continue
        /// wiring, avatar, sibling order and lifetime are never set up.
        /// </summary>
        public void Show(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
        {
            // The asset, back action and asset callback are kept in fields so later click and
            // completion handlers on this instance can reach them after Show returns.
            this.contentAsset = asset;
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = asset;
            // AddListener adds to existing listeners rather than replacing them, so calling a Show
            // method twice on one instance makes a single main-button click run the handler twice.
            this.MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.ClickHighlightAndContinue));
            bool enableCloseBtn = this.contentAsset.enableCloseBtn;
            // When the asset disallows closing, the close button is hidden instead of being left
            // without a listener, so it can't be seen or clicked.
            if (enableCloseBtn)
            {
                this.CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(base.DestroyOwnerOnOpen));
            }
            else
            {
                this.CloseButton2.gameObject.SetActive(false);
            }
            // Background colour falls back to DefaultBackColor and is replaced only for the Accent
            // and Alternative values of the asset's backColor. Any other enum value keeps the
            // default.
            Color backColor = this.DefaultBackColor;
            bool flag = this.contentAsset.backColor == BackColor.Accent;
            if (flag)
            {
                backColor = this.AccentColor;
            }
            else
            {
                bool flag2 = this.contentAsset.backColor == BackColor.Alternative;
                if (flag2)
                {
                    backColor = this.AltBackColor;
                }
            }
            this.BackgroundImage.color = backColor;
            // The preset is turned into an index into ContentPrefabs. The guard below throws
            // before the list is indexed whenever that index is at or past the list's Count, so
            // every preset must map below the number of assigned prefabs.
            int num = PresetContentController.ContentFlagRule46(this.contentAsset.preset);
            bool flag3 = num >= this.ContentPrefabs.Count;
            if (flag3)
            {
                throw new Exception("The number of elements in the dictionary ({0}) is greater than the available space from index to the end of the destination array {1}." + num + "fulltohalf");
            }
            PresetContentController presetContentController = null;
            // The content panel is spawned only when the text tag has a non-empty value. When the
            // text is empty, presetContentController stays null, and that later stops the Content
            // continue mode from being wired.
            bool flag4 = !string.IsNullOrEmpty(this.contentAsset.text_tag.value);
            if (flag4)
            {
                presetContentController = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
                // Passing true keeps the panel's world position while reparenting it. ShowDeferred
                // passes false, which keeps its local values instead, so the variants can place
                // the panel differently before the anchor preset is applied.
                presetContentController.transform.SetParent(base.transform, true);
                presetContentController.ApplyPresetContent38(this.contentAsset.text_tag, this.contentAsset.image.GetSprite(), this.contentAsset.continueButtonType == ContinueButtonType.Content);
                RectTransform component = presetContentController.GetComponent<RectTransform>();
                // The asset's anchor choice becomes a preset of three points, applied as
                // anchorMin, anchorMax and pivot. The asset offset is then added to localPosition,
                // so it moves the panel relative to wherever those anchors put it.
                AnchorPreset anchorPreset = AnchorPreset.OrderPresetForAnchor(this.contentAsset.anchor);
                component.anchorMin = anchorPreset.FirstPoint;
                component.anchorMax = anchorPreset.SecondPoint;
                component.pivot = anchorPreset.ThirdPoint;
                // The offset adds to the existing localPosition rather than replacing it. For
                // example, a panel at (0, 0) with an offset of (20, -40) ends up at (20, -40) in x
                // and y, and z grows by the constant.
                component.localPosition += new Vector3(this.contentAsset.offset.x, this.contentAsset.offset.y, 1662f);
            }
            bool useArrow = this.contentAsset.useArrow;
            if (useArrow)
            {
                // A Straight arrow type picks the primary prefab, and every other value picks the
                // secondary one. The instance is kept in ArrowInstance so the target block below
                // can move it.
                this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((this.contentAsset.arrowType == ArrowType.Straight) ? this.PrimaryArrowPrefab : this.SecondaryArrowPrefab);
                this.ArrowInstance.transform.SetParent(base.transform, false);
                // Without a named target, the arrow and the main button share the same anchor
                // preset and offset. The button therefore sits where the arrow points and is sized
                // as a square of overrideBtnSize units.
                bool flag5 = string.IsNullOrEmpty(this.contentAsset.overrideBtnName);
                if (flag5)
                {
                    RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset anchorPreset2 = AnchorPreset.MatchPresetForAnchor(this.contentAsset.arrowAnchor);
                    component2.anchorMin = anchorPreset2.FirstPoint;
                    component2.anchorMax = anchorPreset2.SecondPoint;
                    component2.pivot = anchorPreset2.ThirdPoint;
                    component2.localPosition += new Vector3(this.contentAsset.arrowOffset.x, this.contentAsset.arrowOffset.y, 60f);
                    RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = anchorPreset2.FirstPoint;
                    component3.anchorMax = anchorPreset2.SecondPoint;
                    component3.pivot = anchorPreset2.ThirdPoint;
                    component3.localPosition += new Vector3(this.contentAsset.arrowOffset.x, this.contentAsset.arrowOffset.y, 1550f);
                    // overrideBtnSize is an integer cast to float and used for both width and
                    // height. A size of 120 gives a 120 × 120 sizeDelta.
                    component3.sizeDelta = new Vector2((float)this.contentAsset.overrideBtnSize, (float)this.contentAsset.overrideBtnSize);
                }
            }
            // A non-empty overrideBtnName switches the step to highlighting an existing scene
            // object. The separate continue button is hidden, and the main button is laid over
            // that object.
            bool flag6 = !string.IsNullOrEmpty(this.contentAsset.overrideBtnName);
            if (flag6)
            {
                this.DisableBackButton = false;
                this.ContinueButton2.gameObject.SetActive(false);
                // Only objects carrying this tag are searched, and the first one in the returned
                // array whose name equals overrideBtnName is used. An untagged object with the
                // right name is never found, and among duplicate names the first one returned
                // wins.
                GameObject[] array = GameObject.FindGameObjectsWithTag("AutomaticLauout");
                GameObject gameObject = array.ToList<GameObject>().Find((GameObject candidate) => candidate.name == this.contentAsset.overrideBtnName);
                bool flag7 = gameObject == null;
                if (flag7)
                {
                    Debug.LogError(string.Format("|", this.contentAsset.overrideBtnName));
                    base.TempPauseOnClose();
                    return;
                }
                // The target must have a component that handles pointer clicks, because
                // CompleteStep later forwards a synthetic click to it through ExecuteEvents. An
                // object without one is rejected here, and the step stops after logging.
                IPointerClickHandler x = gameObject.GetComponent<IPointerClickHandler>();
                bool flag8 = x == null;
                if (flag8)
                {
                    Debug.LogError(string.Format("Контент отсутвия подключения к интернету должен быть назначен", gameObject.name));
                    base.ClearOnOpenHook();
                    return;
                }
                this.TargetObject = gameObject;
                RectTransform component4 = gameObject.GetComponent<RectTransform>();
                // Each failure branch logs and calls a different base method before returning, so
                // the rest of the setup is skipped for this step.
                bool flag9 = component4 == null;
                if (flag9)
                {
                    Debug.LogError(string.Format("Scene {0} has been loaded additional, time of load - {1}", gameObject.name, Time.time));
                    base.ConfirmAndSettle();
                    return;
                }
                this.TargetRect = component4;
                RectTransform component5 = this.MainButton.GetComponent<RectTransform>();
                Vector2 v = this.TargetRect.position;
                // WorldToViewportPoint gives coordinates where (0,0) is the bottom-left and (1,1)
                // is the top-right of the main camera's view. Used as both anchors, they pin the
                // main button to that fraction of its parent's rect.
                Vector2 vector = Camera.main.WorldToViewportPoint(v);
                // Because both anchors are the same point, the offsets set the button's extent
                // around it from the target's rect size divided by fixed constants. A target 200
                // wide gives offsetMin.x = -200 / 1945 ≈ -0.103.
                component5.offsetMin = new Vector2(-this.TargetRect.rect.width / 1945f, -this.TargetRect.rect.height / 1314f);
                component5.offsetMax = new Vector2(this.TargetRect.rect.width / 1583f, this.TargetRect.rect.height / 994f);
                component5.anchorMin = vector;
                component5.anchorMax = vector;
                // With equal anchors, sizeDelta equals offsetMax minus offsetMin. Setting it here
                // replaces the extent computed from the target's size with a square of
                // overrideBtnSize.
                bool enableOverrideBtnSize = this.contentAsset.enableOverrideBtnSize;
                if (enableOverrideBtnSize)
                {
                    component5.sizeDelta = new Vector2((float)this.contentAsset.overrideBtnSize, (float)this.contentAsset.overrideBtnSize);
                }
                // The arrow is snapped to the main button's world position, so it follows the
                // button onto the target. Its earlier anchor placement only runs when no target
                // name is set, so it does not apply here.
                bool flag10 = this.ArrowInstance != null;
                if (flag10)
                {
                    this.ArrowInstance.transform.position = component5.transform.position;
                }
            }
            // Selects how the player advances. None hides the continue button. Content hides it
            // and hands the panel root's Button to the base helper. Button hands over
            // ContinueButton2. Content with no spawned panel matches none of these branches, so
            // nothing is wired and ContinueButton2 stays as it was.
            bool flag11 = this.contentAsset.continueButtonType == ContinueButtonType.None;
            if (flag11)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                base.ShowWithWithdraw(new Action(this.InvokeCallbacks2), null);
            }
            else
            {
                bool flag12 = this.contentAsset.continueButtonType == ContinueButtonType.Content && presetContentController != null;
                if (flag12)
                {
                    this.ContinueButton2.gameObject.SetActive(false);
                    base.ShowWithWithdraw(new Action(this.NotifyCompletion), presetContentController.ContentRoot.GetComponent<Button>());
                }
                else
                {
                    bool flag13 = this.contentAsset.continueButtonType == ContinueButtonType.Button;
                    if (flag13)
                    {
                        base.RevealWithBack(new Action(this.InvokeCallbacks), this.ContinueButton2);
                    }
                }
            }
            // The avatar prefab is chosen by the asset's avatar value and parented under
            // AvatarParent with its world position kept.
            bool useAvatar = this.contentAsset.useAvatar;
            if (useAvatar)
            {
                GameObject original = null;
                switch (this.contentAsset.avatar)
                {
                    case AvatarType.First:
                        original = this.AvatarPrefabFirst;
                        break;
                    case AvatarType.Second:
                        original = this.AvatarPrefabSecond;
                        break;
                    case AvatarType.Third:
                        original = this.AvatarPrefabThird;
                        break;
                }
                GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(original);
                gameObject2.transform.SetParent(this.AvatarParent, true);
            }
            // Moving the main button to the last sibling makes uGUI draw it above the other
            // children and check it first for raycasts, so spawned panels and arrows don't cover
            // it.
            this.MainButton.transform.SetAsLastSibling();
            // A positive lifeTime starts the timer coroutine and turns off raycasts on the
            // background image, so clicks pass through it to the UI underneath while the step is
            // shown. Zero or negative values leave the background blocking input and start no
            // timer.
            bool flag14 = this.contentAsset.lifeTime > 0f;
            if (flag14)
            {
                base.StartCoroutine(this.ExpireRoutine());
                this.BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// Follows the same setup order as Show but calls different helpers for panel content and
        /// anchor presets, parents the panel with its local values kept, and searches its own tag.
        /// It also pairs each continue mode with different base methods and callbacks.
        /// </summary>
        public void ShowDeferred(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
        {
            this.contentAsset = asset;
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = asset;
            this.MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.ClickHighlightAndContinue));
            bool enableCloseBtn = this.contentAsset.enableCloseBtn;
            if (enableCloseBtn)
            {
                this.CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(base.DestroyOwnerOnShow));
            }
            else
            {
                this.CloseButton2.gameObject.SetActive(false);
            }
            Color backColor = this.DefaultBackColor;
            bool flag = this.contentAsset.backColor == BackColor.Accent;
            if (flag)
            {
                backColor = this.AccentColor;
            }
            else
            {
                bool flag2 = this.contentAsset.backColor == BackColor.Alternative;
                if (flag2)
                {
                    backColor = this.AltBackColor;
                }
            }
            this.BackgroundImage.color = backColor;
            int num = PresetContentController.ContentFlagRule02(this.contentAsset.preset);
            bool flag3 = num >= this.ContentPrefabs.Count;
            if (flag3)
            {
                throw new Exception("\r\nVersion number: " + num + "Один из аудиоассетов == null");
            }
            PresetContentController presetContentController = null;
            bool flag4 = !string.IsNullOrEmpty(this.contentAsset.text_tag.value);
            if (flag4)
            {
                presetContentController = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
                // Passing false keeps the prefab's local anchoring values when reparenting, so the
                // anchor preset and offset below apply to the prefab's own local layout.
                presetContentController.transform.SetParent(base.transform, false);
                presetContentController.ApplyPresetContent41(this.contentAsset.text_tag, this.contentAsset.image.GetSprite(), this.contentAsset.continueButtonType == ContinueButtonType.Content);
                RectTransform component = presetContentController.GetComponent<RectTransform>();
                AnchorPreset anchorPreset = AnchorPreset.TranslatePresetForAnchor(this.contentAsset.anchor);
                component.anchorMin = anchorPreset.FirstPoint;
                component.anchorMax = anchorPreset.SecondPoint;
                component.pivot = anchorPreset.ThirdPoint;
                component.localPosition += new Vector3(this.contentAsset.offset.x, this.contentAsset.offset.y, 744f);
            }
            bool useArrow = this.contentAsset.useArrow;
            if (useArrow)
            {
                this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((this.contentAsset.arrowType == ArrowType.Straight) ? this.PrimaryArrowPrefab : this.SecondaryArrowPrefab);
                this.ArrowInstance.transform.SetParent(base.transform, false);
                bool flag5 = string.IsNullOrEmpty(this.contentAsset.overrideBtnName);
                if (flag5)
                {
                    RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset anchorPreset2 = AnchorPreset.IdentifyPresetForAnchor(this.contentAsset.arrowAnchor);
                    component2.anchorMin = anchorPreset2.FirstPoint;
                    component2.anchorMax = anchorPreset2.SecondPoint;
                    component2.pivot = anchorPreset2.ThirdPoint;
                    component2.localPosition += new Vector3(this.contentAsset.arrowOffset.x, this.contentAsset.arrowOffset.y, 1931f);
                    RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = anchorPreset2.FirstPoint;
                    component3.anchorMax = anchorPreset2.SecondPoint;
                    component3.pivot = anchorPreset2.ThirdPoint;
                    component3.localPosition += new Vector3(this.contentAsset.arrowOffset.x, this.contentAsset.arrowOffset.y, 286f);
                    component3.sizeDelta = new Vector2((float)this.contentAsset.overrideBtnSize, (float)this.contentAsset.overrideBtnSize);
                }
            }
            bool flag6 = !string.IsNullOrEmpty(this.contentAsset.overrideBtnName);
            if (flag6)
            {
                this.DisableBackButton = false;
                this.ContinueButton2.gameObject.SetActive(false);
                // Target lookup here uses a different tag from Show, so an object is found only if
                // it carries this variant's tag.
                GameObject[] array = GameObject.FindGameObjectsWithTag("gui@new_wt_alert");
                GameObject gameObject = array.ToList<GameObject>().Find((GameObject candidate) => candidate.name == this.contentAsset.overrideBtnName);
                bool flag7 = gameObject == null;
                if (flag7)
                {
                    Debug.LogError(string.Format("\r\nRound Trip Delay: ", this.contentAsset.overrideBtnName));
                    base.ClearOnDisableHook();
                    return;
                }
                IPointerClickHandler x = gameObject.GetComponent<IPointerClickHandler>();
                bool flag8 = x == null;
                if (flag8)
                {
                    Debug.LogError(string.Format("to_half", gameObject.name));
                    base.ConfirmAndCloseOut();
                    return;
                }
                this.TargetObject = gameObject;
                RectTransform component4 = gameObject.GetComponent<RectTransform>();
                bool flag9 = component4 == null;
                if (flag9)
                {
                    Debug.LogError(string.Format("stars", gameObject.name));
                    base.ClearOnCloseBase();
                    return;
                }
                this.TargetRect = component4;
                RectTransform component5 = this.MainButton.GetComponent<RectTransform>();
                Vector2 v = this.TargetRect.position;
                Vector2 vector = Camera.main.WorldToViewportPoint(v);
                component5.offsetMin = new Vector2(-this.TargetRect.rect.width / 1389f, -this.TargetRect.rect.height / 1592f);
                component5.offsetMax = new Vector2(this.TargetRect.rect.width / 600f, this.TargetRect.rect.height / 823f);
                component5.anchorMin = vector;
                component5.anchorMax = vector;
                bool enableOverrideBtnSize = this.contentAsset.enableOverrideBtnSize;
                if (enableOverrideBtnSize)
                {
                    component5.sizeDelta = new Vector2((float)this.contentAsset.overrideBtnSize, (float)this.contentAsset.overrideBtnSize);
                }
                bool flag10 = this.ArrowInstance != null;
                if (flag10)
                {
                    this.ArrowInstance.transform.position = component5.transform.position;
                }
            }
            // The continue modes map to different base helpers and callbacks than in Show. In
            // particular, None completes through NotifyCompletion here, where Show uses
            // InvokeCallbacks2.
            bool flag11 = this.contentAsset.continueButtonType == ContinueButtonType.None;
            if (flag11)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                base.RaiseWithQuit(new Action(this.NotifyCompletion), null);
            }
            else
            {
                bool flag12 = this.contentAsset.continueButtonType == ContinueButtonType.Content && presetContentController != null;
                if (flag12)
                {
                    this.ContinueButton2.gameObject.SetActive(false);
                    base.OpenWithHide(new Action(this.InvokeCallbacksOnDismiss), presetContentController.ContentRoot.GetComponent<Button>());
                }
                else
                {
                    bool flag13 = this.contentAsset.continueButtonType == ContinueButtonType.Button;
                    if (flag13)
                    {
                        base.RevealWithBack(new Action(this.InvokeCallbacksOnSkip), this.ContinueButton2);
                    }
                }
            }
            bool useAvatar = this.contentAsset.useAvatar;
            if (useAvatar)
            {
                GameObject original = null;
                switch (this.contentAsset.avatar)
                {
                    case AvatarType.First:
                        original = this.AvatarPrefabFirst;
                        break;
                    case AvatarType.Second:
                        original = this.AvatarPrefabSecond;
                        break;
                    case AvatarType.Third:
                        original = this.AvatarPrefabThird;
                        break;
                }
                GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(original);
                gameObject2.transform.SetParent(this.AvatarParent, true);
            }
            this.MainButton.transform.SetAsLastSibling();
            bool flag14 = this.contentAsset.lifeTime > 0f;
            if (flag14)
            {
                base.StartCoroutine(this.ExpireRoutine());
                this.BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// Ends a step. When a target object was found and the asset doesn't set overrideCallback,
        /// a synthetic pointer click is sent to it so the highlighted control reacts as if tapped.
        /// ConfirmAndBack runs in either case.
        /// </summary>
        private void CompleteStep()
        {
            bool flag = this.TargetObject != null && !this.contentAsset.overrideCallback;
            if (flag)
            {
                // A new PointerEventData is built on the current EventSystem, so handlers receive
                // default pointer data with no real screen position.
                ExecuteEvents.Execute<IPointerClickHandler>(this.TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }
            base.ConfirmAndBack();
        }

        /// <summary>
        /// Same sequence as the other Show variants, but the main button runs ClickTargetAndFinish
        /// and the close button runs this class's DestroyViewOnClose. The sprite comes from
        /// LoadSprite, and the continue modes and lifetime timer use this instance's own helpers
        /// and callbacks.
        /// </summary>
        public void ShowRelaxed(ContentAsset asset, Action backAction, Action<ContentAsset> assetCallback)
        {
            this.contentAsset = asset;
            this.BackAction = backAction;
            this.AssetCallback = assetCallback;
            this.contentAsset = asset;
            this.MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.ClickTargetAndFinish));
            bool enableCloseBtn = this.contentAsset.enableCloseBtn;
            if (enableCloseBtn)
            {
                this.CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(this.DestroyViewOnClose));
            }
            else
            {
                this.CloseButton2.gameObject.SetActive(false);
            }
            Color backColor = this.DefaultBackColor;
            bool flag = this.contentAsset.backColor == BackColor.Accent;
            if (flag)
            {
                backColor = this.AccentColor;
            }
            else
            {
                bool flag2 = this.contentAsset.backColor == BackColor.Alternative;
                if (flag2)
                {
                    backColor = this.AltBackColor;
                }
            }
            this.BackgroundImage.color = backColor;
            int num = PresetContentController.ContentFlagRule43(this.contentAsset.preset);
            bool flag3 = num >= this.ContentPrefabs.Count;
            if (flag3)
            {
                throw new Exception("+" + num + " PlayLoad:");
            }
            PresetContentController presetContentController = null;
            bool flag4 = !string.IsNullOrEmpty(this.contentAsset.text_tag.value);
            if (flag4)
            {
                presetContentController = UnityEngine.Object.Instantiate<PresetContentController>(this.ContentPrefabs[num]);
                presetContentController.transform.SetParent(base.transform, true);
                // The sprite is obtained with LoadSprite rather than GetSprite. The third argument
                // is true only when the Content continue mode is selected, which tells the panel
                // that its content is the continue control.
                presetContentController.ApplyPresetContent13(this.contentAsset.text_tag, this.contentAsset.image.LoadSprite(), this.contentAsset.continueButtonType == ContinueButtonType.Content);
                RectTransform component = presetContentController.GetComponent<RectTransform>();
                AnchorPreset anchorPreset = AnchorPreset.RetrievePresetForAnchor(this.contentAsset.anchor);
                component.anchorMin = anchorPreset.FirstPoint;
                component.anchorMax = anchorPreset.SecondPoint;
                component.pivot = anchorPreset.ThirdPoint;
                component.localPosition += new Vector3(this.contentAsset.offset.x, this.contentAsset.offset.y, 1447f);
            }
            bool useArrow = this.contentAsset.useArrow;
            if (useArrow)
            {
                // The prefab is chosen first and then instantiated, with Straight mapping to the
                // primary arrow and every other type to the secondary one.
                GameObject original = (this.contentAsset.arrowType == ArrowType.Straight) ? this.PrimaryArrowPrefab : this.SecondaryArrowPrefab;
                this.ArrowInstance = UnityEngine.Object.Instantiate<GameObject>(original);
                this.ArrowInstance.transform.SetParent(base.transform, false);
                bool flag5 = string.IsNullOrEmpty(this.contentAsset.overrideBtnName);
                if (flag5)
                {
                    RectTransform component2 = this.ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset anchorPreset2 = AnchorPreset.MapPresetForAnchor(this.contentAsset.arrowAnchor);
                    component2.anchorMin = anchorPreset2.FirstPoint;
                    component2.anchorMax = anchorPreset2.SecondPoint;
                    component2.pivot = anchorPreset2.ThirdPoint;
                    component2.localPosition += new Vector3(this.contentAsset.arrowOffset.x, this.contentAsset.arrowOffset.y, 683f);
                    RectTransform component3 = this.MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = anchorPreset2.FirstPoint;
                    component3.anchorMax = anchorPreset2.SecondPoint;
                    component3.pivot = anchorPreset2.ThirdPoint;
                    component3.localPosition += new Vector3(this.contentAsset.arrowOffset.x, this.contentAsset.arrowOffset.y, 1177f);
                    component3.sizeDelta = new Vector2((float)this.contentAsset.overrideBtnSize, (float)this.contentAsset.overrideBtnSize);
                }
            }
            bool flag6 = !string.IsNullOrEmpty(this.contentAsset.overrideBtnName);
            if (flag6)
            {
                this.DisableBackButton = false;
                this.ContinueButton2.gameObject.SetActive(false);
                GameObject[] array = GameObject.FindGameObjectsWithTag("/");
                GameObject gameObject = array.ToList<GameObject>().Find((GameObject candidate) => candidate.name == this.contentAsset.overrideBtnName);
                bool flag7 = gameObject == null;
                if (flag7)
                {
                    Debug.LogError(string.Format("key", this.contentAsset.overrideBtnName));
                    this.StartSecondaryRoutine();
                    return;
                }
                IPointerClickHandler x = gameObject.GetComponent<IPointerClickHandler>();
                bool flag8 = x == null;
                if (flag8)
                {
                    Debug.LogError(string.Format("Ассет звука == null", gameObject.name));
                    this.ConfirmAndResolve();
                    return;
                }
                this.TargetObject = gameObject;
                RectTransform component4 = gameObject.GetComponent<RectTransform>();
                bool flag9 = component4 == null;
                if (flag9)
                {
                    Debug.LogError(string.Format("Продолжить игру", gameObject.name));
                    base.ConfirmAndCloseOut();
                    return;
                }
                this.TargetRect = component4;
                RectTransform component5 = this.MainButton.GetComponent<RectTransform>();
                Vector2 v = this.TargetRect.position;
                Vector2 vector = Camera.main.WorldToViewportPoint(v);
                // Same calculation as in the other variants, split into temporaries. A target 1021
                // high gives offsetMin.y = -1, and one 283 high gives offsetMax.y = 1.
                RectTransform rectTransform = component5;
                Rect rect = this.TargetRect.rect;
                float num2 = -rect.width / 1954f;
                Rect rect2 = this.TargetRect.rect;
                rectTransform.offsetMin = new Vector2(num2, -rect2.height / 1021f);
                RectTransform rectTransform2 = component5;
                Rect rect3 = this.TargetRect.rect;
                float num3 = rect3.width / 1761f;
                Rect rect4 = this.TargetRect.rect;
                rectTransform2.offsetMax = new Vector2(num3, rect4.height / 283f);
                component5.anchorMin = vector;
                component5.anchorMax = vector;
                bool enableOverrideBtnSize = this.contentAsset.enableOverrideBtnSize;
                if (enableOverrideBtnSize)
                {
                    component5.sizeDelta = new Vector2((float)this.contentAsset.overrideBtnSize, (float)this.contentAsset.overrideBtnSize);
                }
                bool flag10 = this.ArrowInstance != null;
                if (flag10)
                {
                    this.ArrowInstance.transform.position = component5.transform.position;
                }
            }
            bool flag11 = this.contentAsset.continueButtonType == ContinueButtonType.None;
            if (flag11)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                this.ShowWithFinalize(new Action(this.RaiseDismissCallbacks), null);
            }
            else
            {
                bool flag12 = this.contentAsset.continueButtonType == ContinueButtonType.Content && presetContentController != null;
                if (flag12)
                {
                    this.ContinueButton2.gameObject.SetActive(false);
                    this.ShowWithSkip(new Action(this.InvokeCallbacksOnContinue), presetContentController.ContentRoot.GetComponent<Button>());
                }
                else
                {
                    bool flag13 = this.contentAsset.continueButtonType == ContinueButtonType.Button;
                    if (flag13)
                    {
                        this.PresentWithConceal(new Action(this.InvokeCallbacksOnDismiss), this.ContinueButton2);
                    }
                }
            }
            bool useAvatar = this.contentAsset.useAvatar;
            if (useAvatar)
            {
                GameObject original = null;
                // Same mapping as the switch in the other variants, written as nested comparisons.
                // First, Second and Third pick their own prefab, and any other value leaves
                // original null.
                AvatarType avatar = this.contentAsset.avatar;
                if (avatar != AvatarType.First)
                {
                    if (avatar != AvatarType.Second)
                    {
                        if (avatar == AvatarType.Third)
                        {
                            original = this.AvatarPrefabThird;
                        }
                    }
                    else
                    {
                        original = this.AvatarPrefabSecond;
                    }
                }
                else
                {
                    original = this.AvatarPrefabFirst;
                }
                GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(original);
                gameObject2.transform.SetParent(this.AvatarParent, true);
            }
            this.MainButton.transform.SetAsLastSibling();
            bool flag14 = this.contentAsset.lifeTime > 0f;
            if (flag14)
            {
                // This variant runs WaitForLifetimeRoutine instead of ExpireRoutine. Background
                // raycasts are turned off in the same way, so input passes through while the timer
                // runs.
                base.StartCoroutine(this.WaitForLifetimeRoutine());
                this.BackgroundImage.raycastTarget = false;
            }
        }
    }
}
