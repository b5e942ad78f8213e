/*
 * Builds one tutorial overlay step from a ContentAsset and wires it to the scene. ShowTutorial5
 * and ShowTutorialAlt2 each store the close and completion callbacks, set the background color,
 * spawn the text content, an optional arrow and an optional avatar, and place MainButton either at
 * an anchor preset or over a named tagged scene object. The two entry points follow the same order
 * of steps but call different helper, preset and dismissal methods and use different constants.
 * DeterminateButton, ShowBackButtonOnOpen and ExecuteTargetClick read the BackAction,
 * AssetCallback, contentAsset and TargetObject fields those entry points fill, so a Show method
 * must run first.
 */
using System;
using System.Linq;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Defense.GUI
{
    public partial class AutomaticTutorialLauout : NotificationGUIController
    {
        /// <summary>
        /// Sets up the whole step in one pass; an early return in the target lookup below skips the
        /// continue button wiring, avatar, sibling ordering and lifetime timer, but the listeners,
        /// content and arrow made before it stay in place.
        /// </summary>
        public void ShowTutorial5(ContentAsset asset, Action closed, Action<ContentAsset> tutorialComplete)
        {
            // These three fields are what DeterminateButton and ShowBackButtonOnOpen read later,
            // so they are assigned before anything else can fail or return.
            BackAction = closed;
            AssetCallback = tutorialComplete;
            contentAsset = asset;
            MainButton.onClick.AddListener(ClickTargetAndFinish);
            if (asset.enableCloseBtn)
            {
                // The close button gets a listener only when the asset allows closing; otherwise
                // it is hidden rather than left without a handler.
                CloseButton2.onClick.AddListener(((DialogWindowsController)this).DestroySelfCheck);
            }
            else
            {
                CloseButton2.gameObject.SetActive(false);
            }

            // Any backColor other than Accent or Alternate keeps the default color.
            Color value = DefaultBackColor;
            switch (asset.backColor)
            {
                case BackColor.Accent:
                    value = AccentColor;
                    break;
                case BackColor.Alternate:
                    value = AltBackColor;
                    break;
            }
            BackgroundImage.color = value;

            // The preset is turned into an index into ContentPrefabs; an index at or past the end
            // throws here, before any content is spawned.
            int num = PresetContentController.ContentFlagRule38(asset.preset);
            if (num >= ContentPrefabs.Count)
            {
                throw new Exception("x" + num + "sprite");
            }

            PresetContentController presetController = null;
            // Content is only spawned when the text tag has a value, so presetController stays
            // null otherwise and the OnContent continue branch below is then skipped.
            if (!string.IsNullOrEmpty(asset.text_tag.value))
            {
                presetController = UnityEngine.Object.Instantiate<PresetContentController>(ContentPrefabs[num]);
                // worldPositionStays is true here, so the instance keeps its world pose when
                // reparented before the anchor and offset are applied.
                presetController.transform.SetParent(base.transform, true);
                // The last argument tells the content whether it carries the continue button
                // itself.
                presetController.ApplyPresetContent11(asset.text_tag, asset.image.Value, asset.continueButtonType == ContinueButtonType.OnContent);
                RectTransform component = presetController.GetComponent<RectTransform>();
                AnchorPreset preset = AnchorPreset.ResolvePresetForAnchor(asset.anchor);
                component.anchorMin = preset.FirstPoint;
                component.anchorMax = preset.SecondPoint;
                component.pivot = preset.ThirdPoint;
                // The offset is added to the current local position, not assigned, so x and y
                // shift by asset.offset and z grows by 1267.
                component.localPosition += new Vector3((float)asset.offset.x, (float)asset.offset.y, 1267f);
            }

            // Which prefab is used depends on arrowType: Straight picks PrimaryArrowPrefab,
            // anything else SecondaryArrowPrefab.
            if (asset.useArrow)
            {
                ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((asset.arrowType == ArrowType.Straight) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
                ArrowInstance.transform.SetParent(base.transform, false);
                // With no target name, the arrow and MainButton are placed on the same anchor
                // preset and offset; with a target name, the arrow is instead moved onto
                // MainButton after the target is found.
                if (string.IsNullOrEmpty(asset.overrideBtnName))
                {
                    RectTransform component2 = ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset arrowPreset = AnchorPreset.GetPresetForAnchor(asset.arrowAnchor);
                    component2.anchorMin = arrowPreset.FirstPoint;
                    component2.anchorMax = arrowPreset.SecondPoint;
                    component2.pivot = arrowPreset.ThirdPoint;
                    component2.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 270f);
                    RectTransform component3 = MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = arrowPreset.FirstPoint;
                    component3.anchorMax = arrowPreset.SecondPoint;
                    component3.pivot = arrowPreset.ThirdPoint;
                    component3.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 1017f);
                    // The button size is set from overrideBtnSize here without checking
                    // enableOverrideBtnSize.
                    component3.sizeDelta = new Vector2((float)asset.overrideBtnSize, (float)asset.overrideBtnSize);
                }
            }

            // A target name turns the step into a pass-through over a live scene object: the back
            // button is disabled and the separate continue button hidden, so progress comes from
            // tapping that object.
            if (!string.IsNullOrEmpty(asset.overrideBtnName))
            {
                DisableBackButton = true;
                ContinueButton2.gameObject.SetActive(false);
                // FindGameObjectsWithTag returns only active objects with the tag; if several
                // share the target name, Find keeps the first.
                GameObject[] taggedObjects = GameObject.FindGameObjectsWithTag("level_01_05");
                GameObject target = taggedObjects.ToList<GameObject>().Find((GameObject g) => g.name == asset.overrideBtnName);
                if (target == null)
                {
                    UnityEngine.Debug.LogError(string.Format("idle", asset.overrideBtnName));
                    // Each of the three lookup failures logs and then calls its own closing method
                    // and returns, leaving the rest of the setup undone.
                    ConfirmAndCancel();
                    return;
                }
                // The target must handle pointer clicks, because ExecuteTargetClick forwards a
                // click to it through this interface.
                IPointerClickHandler handler = target.GetComponent<IPointerClickHandler>();
                if (handler == null)
                {
                    UnityEngine.Debug.LogError(string.Format("Chest", target.name));
                    ConfirmAndLeave();
                    return;
                }
                TargetObject = target;
                RectTransform component4 = target.GetComponent<RectTransform>();
                if (component4 == null)
                {
                    UnityEngine.Debug.LogError(string.Format("_", target.name));
                    ClearOnCloseBase();
                    return;
                }
                TargetRect = component4;
                RectTransform component5 = this.MainButton.GetComponent<RectTransform>();
                // The target's world position is turned into main-camera viewport coordinates,
                // where on-screen points fall between 0 and 1; for example a target at screen
                // center gives (0.5, 0.5).
                Vector2 vector = (Vector2)this.TargetRect.position;
                Vector2 vector2 = (Vector2)UnityEngine.Camera.main.WorldToViewportPoint(vector);
                // The offsets are the target's size divided by fixed constants, for example a
                // 100-unit-wide target gives offsetMin.x = -100/1842 ≈ -0.054 and offsetMax.x =
                // 100/953 ≈ 0.105.
                component5.offsetMin = new Vector2(-this.TargetRect.rect.width / 1842f, -this.TargetRect.rect.height / 1040f);
                component5.offsetMax = new Vector2(this.TargetRect.rect.width / 953f, this.TargetRect.rect.height / 605f);
                // Setting both anchors to the same viewport point pins the button to the target's
                // on-screen spot; with equal anchors the offsets above define its size.
                component5.anchorMin = vector2;
                component5.anchorMax = vector2;
                if (asset.enableOverrideBtnSize)
                {
                    // With equal anchors sizeDelta equals offsetMax minus offsetMin, so this
                    // override replaces the size derived from the target rect.
                    component5.sizeDelta = new Vector2((float)asset.overrideBtnSize, (float)asset.overrideBtnSize);
                }

                if (ArrowInstance != null)
                {
                    // The arrow follows the button's final world position, which is why it is
                    // moved only after the button is placed.
                    ArrowInstance.transform.position = component5.transform.position;
                }
            }
            // The continue mode picks which opening method runs and which completion callback it
            // gets; OnContent with no spawned content matches none of the branches, so no opening
            // method is called.
            if (asset.continueButtonType == ContinueButtonType.None)
            {
                ContinueButton2.gameObject.SetActive(false);
                OpenWithRemove(new Action(NotifyCompletion), null);
            }
            else if (asset.continueButtonType == ContinueButtonType.OnContent && presetController != null)
            {
                ContinueButton2.gameObject.SetActive(false);
                // The content's root Button becomes the continue control, so the separate
                // ContinueButton2 is hidden.
                DisplayWithExit(new Action(InvokeCompletionCallbacks), presetController.ContentRoot.GetComponent<Button>());
            }
            else if (asset.continueButtonType == ContinueButtonType.Separate)
            {
                OpenWithRelease(new Action(InvokeCompletionCallbacks2), ContinueButton2);
            }

            // Only the three listed avatar values choose a prefab; any other value leaves original
            // null when it is passed to Instantiate.
            if (asset.useAvatar)
            {
                GameObject original = null;
                switch (asset.avatar)
                {
                    case (AvatarType.First):
                        original = AvatarPrefabFirst;
                        break;
                    case (AvatarType.Second):
                        original = AvatarPrefabSecond;
                        break;
                    case (AvatarType.Third):
                        original = AvatarPrefabThird;
                        break;
                }

                GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
                gameObject.transform.SetParent(AvatarParent, true);
            }

            // Moving MainButton to the end of its siblings draws it over them and gives it first
            // hit in UI raycasts.
            MainButton.transform.SetAsLastSibling();
            // A positive lifeTime starts the expiry coroutine and stops the background from
            // catching raycasts, so taps on it fall through to what lies beneath.
            if (asset.lifeTime > 0f)
            {
                base.StartCoroutine(this.ExpireAfterLifetime());
                BackgroundImage.raycastTarget = false;
            }
        }
        /// <summary>
        /// BackAction runs only when the asset enables it, but AssetCallback runs whenever it is
        /// set; contentAsset must already be assigned by a Show method.
        /// </summary>
        public override void DeterminateButton()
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
        /// Runs the same callback sequence as DeterminateButton: BackAction when enabled, then
        /// AssetCallback with the stored asset.
        /// </summary>
        public override void ShowBackButtonOnOpen()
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
        /// Replays a tap on the scene object MainButton covers by sending a synthetic pointer click
        /// to TargetObject, unless the asset sets overrideCallback; ConfirmAndSettle runs in both
        /// cases.
        /// </summary>
        private void ExecuteTargetClick()
        {
            // TargetObject is assigned only in the target-name branch of a Show method, so without
            // a target name only ConfirmAndSettle runs.
            if (TargetObject != null && !contentAsset.overrideCallback)
            {
                ExecuteEvents.Execute<IPointerClickHandler>(TargetObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }
            ConfirmAndSettle();
        }
        /// <summary>
        /// Follows the same steps as ShowTutorial5 but with different listeners, preset helpers, z
        /// offsets, divisors, tag, coroutine and dismissal methods.
        /// </summary>
        public void ShowTutorialAlt2(ContentAsset asset, Action closed, Action<ContentAsset> tutorialComplete)
        {
            this.BackAction = closed;
            this.AssetCallback = tutorialComplete;
            this.contentAsset = asset;
            MainButton.onClick.AddListener(new UnityEngine.Events.UnityAction(CompleteStep));
            if (asset.enableCloseBtn)
            {
                CloseButton2.onClick.AddListener(new UnityEngine.Events.UnityAction(((DialogWindowsController)this).DestroyOwnerOnHide));
            }
            else
            {
                CloseButton2.gameObject.SetActive(false);
            }
            Color a = DefaultBackColor;
            // Here Highlight selects AccentColor and Alternate selects AltBackColor; any other
            // value keeps the default.
            if (asset.backColor == (BackColor.Highlight))
            {
                a = AccentColor;
            }
            else if (asset.backColor == (BackColor.Alternate))
            {
                a = AltBackColor;
            }
            BackgroundImage.color = a;
            int num = PresetContentController.ContentFlagRule04(asset.preset);
            if (num >= ContentPrefabs.Count)
            {
                throw new Exception("Key already exists: " + num + "fulltohalf");
            }
            PresetContentController presetController = null;
            if (!string.IsNullOrEmpty(asset.text_tag.value))
            {
                presetController = UnityEngine.Object.Instantiate<PresetContentController>(ContentPrefabs[num]);
                // worldPositionStays is false here, so the content keeps its local pose under this
                // transform before the anchor and offset are applied.
                presetController.transform.SetParent(base.transform, false);
                presetController.ApplyPresetContent40(asset.text_tag, asset.image.GetValue(), asset.continueButtonType == (ContinueButtonType.OnContent));
                RectTransform component = presetController.GetComponent<RectTransform>();
                AnchorPreset preset = AnchorPreset.ObtainPresetForAnchor(asset.anchor);
                component.anchorMin = preset.FirstPoint;
                component.anchorMax = preset.SecondPoint;
                component.pivot = preset.ThirdPoint;
                component.localPosition += new Vector3((float)asset.offset.x, (float)asset.offset.y, 554f);
            }
            if (asset.useArrow)
            {
                // Curved picks PrimaryArrowPrefab here; any other arrowType picks
                // SecondaryArrowPrefab.
                ArrowInstance = UnityEngine.Object.Instantiate<GameObject>((asset.arrowType == (ArrowType.Curved)) ? PrimaryArrowPrefab : SecondaryArrowPrefab);
                ArrowInstance.transform.SetParent(base.transform, false);
                if (string.IsNullOrEmpty(asset.overrideBtnName))
                {
                    RectTransform component2 = ArrowInstance.GetComponent<RectTransform>();
                    AnchorPreset arrowPreset = AnchorPreset.GetPresetForAnchor(asset.arrowAnchor);
                    component2.anchorMin = arrowPreset.FirstPoint;
                    component2.anchorMax = arrowPreset.SecondPoint;
                    component2.pivot = arrowPreset.ThirdPoint;
                    component2.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 858f);
                    RectTransform component3 = MainButton.GetComponent<RectTransform>();
                    component3.anchorMin = arrowPreset.FirstPoint;
                    component3.anchorMax = arrowPreset.SecondPoint;
                    component3.pivot = arrowPreset.ThirdPoint;
                    component3.localPosition += new Vector3(asset.arrowOffset.x, asset.arrowOffset.y, 312f);
                    component3.sizeDelta = new Vector2((float)asset.overrideBtnSize, (float)asset.overrideBtnSize);
                }
            }
            if (!string.IsNullOrEmpty(asset.overrideBtnName))
            {
                DisableBackButton = true;
                ContinueButton2.gameObject.SetActive(false);
                // Candidates come only from active objects carrying this tag, and the first one
                // whose name matches overrideBtnName is used.
                GameObject[] taggedObjects = GameObject.FindGameObjectsWithTag("Миссии достижения должны быть назначенны");
                GameObject target = taggedObjects.ToList<GameObject>().Find((GameObject g) => g.name == asset.overrideBtnName);
                if (target == null)
                {
                    UnityEngine.Debug.LogError(string.Format("?null", asset.overrideBtnName));
                    UnregisterBackButtonOnClose();
                    return;
                }
                IPointerClickHandler handler = target.GetComponent<IPointerClickHandler>();
                if (handler == null)
                {
                    // This format string has placeholders, so the log names the target and the
                    // current game time.
                    UnityEngine.Debug.LogError(string.Format("Scene {0} has been loaded additional, time of load - {1}", target.name, Time.time));
                    ConfirmAndClose();
                    return;
                }
                TargetObject = target;
                RectTransform component4 = target.GetComponent<RectTransform>();
                if (component4 == null)
                {
                    UnityEngine.Debug.LogError(string.Format("Unit Missing", target.name));
                    HideBackButtonOnShow();
                    return;
                }
                TargetRect = component4;
                RectTransform component5 = MainButton.GetComponent<RectTransform>();
                Vector2 vector = (Vector2)this.TargetRect.position;
                Vector2 vector2 = (Vector2)UnityEngine.Camera.main.WorldToViewportPoint(vector);
                component5.offsetMin = new Vector2(-this.TargetRect.rect.width / 1355f, -this.TargetRect.rect.height / 1090f);
                // Each divisor differs, so the button's extent around the anchor point is uneven,
                // for example a 100-unit-tall target gives offsetMax.y = 100/92 ≈ 1.09 but
                // offsetMin.y = -100/1090 ≈ -0.092.
                component5.offsetMax = new Vector2(this.TargetRect.rect.width / 945f, this.TargetRect.rect.height / 92f);
                component5.anchorMin = vector2;
                component5.anchorMax = vector2;
                if (asset.enableOverrideBtnSize)
                {
                    component5.sizeDelta = new Vector2((float)asset.overrideBtnSize, (float)asset.overrideBtnSize);
                }
                if (ArrowInstance != null)
                {
                    ArrowInstance.transform.position = component5.transform.position;
                }
            }
            if (asset.continueButtonType == ContinueButtonType.None)
            {
                ContinueButton2.gameObject.SetActive(false);
                ShowWithWithdraw(new Action(RaiseDismissCallbacks), null);
            }
            else if (asset.continueButtonType == ContinueButtonType.OnContent && presetController != null)
            {
                // Unlike ShowTutorial5, this branch leaves ContinueButton2 visible while the
                // content's own Button is handed to OpenWithHide.
                ContinueButton2.gameObject.SetActive(true);
                OpenWithHide(new Action(InvokeCallbacksOnClose), presetController.ContentRoot.GetComponent<Button>());
            }
            else if (asset.continueButtonType == (ContinueButtonType.Separate))
            {
                LaunchWithRelease(new Action(InvokeCallbacks2), ContinueButton2);
            }
            if (asset.useAvatar)
            {
                GameObject original = null;
                switch (asset.avatar)
                {
                    case (AvatarType.First):
                        original = AvatarPrefabFirst;
                        break;
                    case (AvatarType.Second):
                        original = AvatarPrefabSecond;
                        break;
                    case (AvatarType.Third):
                        original = AvatarPrefabThird;
                        break;
                }
                GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
                gameObject.transform.SetParent(AvatarParent, true);
            }
            MainButton.transform.SetAsLastSibling();
            if (asset.lifeTime > 0f)
            {
                // A positive lifeTime starts WaitForDamageRoutine here instead of
                // ExpireAfterLifetime and makes the background ignore raycasts.
                base.StartCoroutine(WaitForDamageRoutine());
                BackgroundImage.raycastTarget = false;
            }
        }
    }
}
