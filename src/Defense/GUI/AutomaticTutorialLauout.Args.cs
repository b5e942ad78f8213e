/*
 * Builds a tutorial overlay from a ContentAsset and stores the two callbacks that the back and
 * close paths later raise. SetArgs sets the background colour and spawns the preset content, an
 * optional arrow and an optional avatar. It places MainButton either at an anchor preset or over a
 * named scene object tagged OverrideBtn. It then chooses which button, if any, is passed to the
 * two-argument SetArgs overload along with RaiseDismissCallbacks. ApplyClosePause and
 * StartBackButtonRoutine both read the stored contentAsset, so SetArgs must run before either of
 * them.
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
        public void SetArgs(ContentAsset contentAsset, Action callback, Action<ContentAsset> OnOkClick)
        {
            // These three fields are assigned first, so they already hold the new values on the
            // early-return paths below that call ContinueButton.
            BackAction          = callback;
            AssetCallback       = OnOkClick;
            this.contentAsset   = contentAsset;
            
            this.MainButton.onClick.AddListener(ClickHighlightAndContinue);
            // The close button only gets a listener when the asset allows closing; otherwise it is
            // hidden rather than left inert.
            if (contentAsset.enableCloseBtn)
            {
                this.CloseButton2.onClick.AddListener(CloseButton);
            } 
            else this.CloseButton2.gameObject.SetActive(false);

            // PROFILE maps to AccentColor and PLANET maps to AltBackColor; every other BackColor
            // value keeps DefaultBackColor.
            var acolor = DefaultBackColor;
            if (contentAsset.backColor == BackColor.PROFILE) acolor = AccentColor;
            else if (contentAsset.backColor == BackColor.PLANET) acolor = AltBackColor;
            BackgroundImage.color = acolor;

            var indexPreset = PresetContentController.GetPresetByContentPreset(contentAsset.preset);
            // Only the upper bound is checked: with three ContentPrefabs, an index of 3 or more
            // throws before anything is instantiated.
            if (indexPreset >= this.ContentPrefabs.Count)
                throw new Exception("Индекс пресета " + indexPreset + " не найден");
            
            PresetContentController presetContentController = null;
            // Preset content is only created when the text tag has a value, so
            // presetContentController stays null otherwise and the CONTENT continue mode below is
            // skipped.
            if (!String.IsNullOrEmpty(contentAsset.text_tag.value))
            {
                presetContentController = (PresetContentController)Instantiate(this.ContentPrefabs[indexPreset]);
                presetContentController.transform.SetParent(this.transform, false);
                presetContentController.Repaint(contentAsset.text_tag, contentAsset.image.Value, contentAsset.continueButtonType == ContinueButtonType.CONTENT);
                
                var downloadRC   = presetContentController.GetComponent<RectTransform>();
                var anchorConfig = AnchorPreset.FetchPresetForAnchor(contentAsset.anchor);
                downloadRC.anchorMin = anchorConfig.FirstPoint;
                downloadRC.anchorMax = anchorConfig.SecondPoint;
                downloadRC.pivot = anchorConfig.ThirdPoint;

                // The offset is added after the anchors and pivot are applied, so it shifts the
                // content relative to the chosen anchor preset.
                downloadRC.localPosition += new Vector3(contentAsset.offset.x, contentAsset.offset.y, 0);
            }

            if (contentAsset.useArrow)
            {
                this.ArrowInstance = Instantiate(contentAsset.arrowType == ArrowType.PRIMARY ? this.PrimaryArrowPrefab : this.SecondaryArrowPrefab);
                this.ArrowInstance.transform.SetParent(this.transform, false);
                // With no override button, the arrow and MainButton share the arrow anchor preset
                // and offset, and MainButton becomes a square of overrideBtnSize.
                if(string.IsNullOrEmpty(contentAsset.overrideBtnName))
                {
                    var arrowRC = this.ArrowInstance.GetComponent<RectTransform>();
                    var oPhotonConfig = AnchorPreset.FetchPresetForAnchor(contentAsset.arrowAnchor);
                    arrowRC.anchorMin = oPhotonConfig.FirstPoint;
                    arrowRC.anchorMax = oPhotonConfig.SecondPoint;
                    arrowRC.pivot     = oPhotonConfig.ThirdPoint;
                    arrowRC.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 0);

                    var arrowOverrideRC = this.MainButton.GetComponent<RectTransform>();
                    arrowOverrideRC.anchorMin = oPhotonConfig.FirstPoint;
                    arrowOverrideRC.anchorMax = oPhotonConfig.SecondPoint;
                    arrowOverrideRC.pivot     = oPhotonConfig.ThirdPoint;
                    arrowOverrideRC.localPosition += new Vector3(contentAsset.arrowOffset.x, contentAsset.arrowOffset.y, 0);
                    arrowOverrideRC.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
                }
            }

            // In override mode, MainButton is laid over a named object already in the scene
            // instead of being placed by anchor presets.
            if (!string.IsNullOrEmpty(contentAsset.overrideBtnName))
            {
                DisableBackButton = true;
                this.ContinueButton2.gameObject.SetActive(false);
                
                var findedGameObjects = GameObject.FindGameObjectsWithTag("OverrideBtn");
                var overrideBtn = findedGameObjects.ToList().Find(e => e.name == contentAsset.overrideBtnName);
                // Each failed lookup logs an error, calls ContinueButton and returns, which skips
                // the continue-button wiring, the avatar, the sibling reorder and the lifetime
                // routine.
                if (overrideBtn == null)
                {
                    Debug.LogError(String.Format("Объект с тегом OverrideBtn и именем {0} не найден в текущей сцене.", contentAsset.overrideBtnName));    
                    this.ContinueButton();
                    return;
                }
                
                var pointerHandler= overrideBtn.GetComponent<IPointerClickHandler>();
                if (pointerHandler == null)
                {
                    Debug.LogError(String.Format("Объект именем {0} не реализует интерфейс IPointClickHandler", overrideBtn.name));   
                    this.ContinueButton();
                    return;
                }

                this.TargetObject = overrideBtn;
                var overrideBtnRt = overrideBtn.GetComponent<RectTransform>();
                if (overrideBtnRt == null)
                {
                    Debug.LogError(String.Format("Объект именем {0} не имеет компонента RectTransform", overrideBtn.name));   
                    this.ContinueButton();             
                    return;
                }

                this.TargetRect       = overrideBtnRt;
                var arrowOverrideRc   = this.MainButton.GetComponent<RectTransform>();
                var anchorbtnPosition = (Vector2)overrideBtnRt.position;
                // The viewport point is in the 0 to 1 range, which is the same space RectTransform
                // anchors use, so it can be assigned directly as an anchor.
                var anchorbtnPoint    = (Vector2)Camera.main.WorldToViewportPoint(anchorbtnPosition);
                
                // Setting both offsets makes sizeDelta equal to the target's size. For a 200 by 80
                // target, offsetMin is (-100,-40) and offsetMax is (100,40), giving a 200 by 80
                // rect once both anchors collapse to one point below.
                arrowOverrideRc.offsetMin = new Vector2(-(this.TargetRect.rect.width / 2f), -(this.TargetRect.rect.height / 2f));
                arrowOverrideRc.offsetMax = new Vector2((this.TargetRect.rect.width / 2f), (this.TargetRect.rect.height / 2f));
                
                arrowOverrideRc.anchorMin = anchorbtnPoint;
                arrowOverrideRc.anchorMax = anchorbtnPoint;

                // When enabled, this replaces the copied target size with a square of
                // overrideBtnSize.
                if (contentAsset.enableOverrideBtnSize)
                {
                    arrowOverrideRc.sizeDelta = new Vector2(contentAsset.overrideBtnSize, contentAsset.overrideBtnSize);
                }

                // The arrow is moved onto MainButton's final position, which overrides any
                // anchor-based placement.
                if(this.ArrowInstance != null)
                    this.ArrowInstance.transform.position = arrowOverrideRc.transform.position; 
            }

            // NONE and CONTENT hide ContinueButton2. CONTENT hands the content root's Button to
            // the overload, but only when preset content exists. An asset set to CONTENT without a
            // text tag reaches none of these calls.
            if (contentAsset.continueButtonType == ContinueButtonType.NONE)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                SetArgs(RaiseDismissCallbacks, null);
            }
            else if (contentAsset.continueButtonType == ContinueButtonType.CONTENT && presetContentController != null)
            {
                this.ContinueButton2.gameObject.SetActive(false);
                SetArgs(RaiseDismissCallbacks, presetContentController.ContentRoot.GetComponent<Button>());
            }
            else if (contentAsset.continueButtonType == ContinueButtonType.Button)
            {
                SetArgs(RaiseDismissCallbacks, this.ContinueButton2);
            }

            if (contentAsset.useAvatar)
            {
                GameObject avatar = null;
                switch (contentAsset.avatar)
                {
                    case AvatarType.FIRST:
                        avatar = this.AvatarPrefabFirst;
                        break;
                    case AvatarType.SECOND:
                        avatar = this.AvatarPrefabSecond;   
                        break;
                    case AvatarType.THIRD:
                        avatar = this.AvatarPrefabThird;
                        break;
                }

                var dialogAvatar = Instantiate(avatar);
                dialogAvatar.transform.SetParent(this.AvatarParent, false);
            }
            // Moving MainButton to the last sibling makes it render above the content, arrow and
            // other siblings created earlier under the same parent.
            this.MainButton.transform.SetAsLastSibling();

            // With a positive lifetime, the background stops catching raycasts, so clicks pass
            // through it while WaitForClickRoutine runs.
            if (contentAsset.lifeTime > 0)
            {
                StartCoroutine(this.WaitForClickRoutine());
                this.BackgroundImage.raycastTarget = false;
            }
        }

        /// <summary>
        /// BackAction runs only when the asset enables callbacks on back. AssetCallback always runs
        /// when set and receives the stored contentAsset. BackAction is invoked before
        /// AssetCallback.
        /// </summary>
        public virtual void ApplyClosePause()
        {
            if (this.contentAsset.enableCallbackOnBackButton && this.BackAction != null)
                this.BackAction.Invoke();
            
            if (this.AssetCallback != null)
                this.AssetCallback.Invoke(this.contentAsset);
        }

        /// <summary>
        /// Has the same body as ApplyClosePause, so a back-button press raises the callbacks in the
        /// same order and under the same condition.
        /// </summary>
        public override void StartBackButtonRoutine()
        {
            if (this.contentAsset.enableCallbackOnBackButton && this.BackAction != null)
                this.BackAction.Invoke();
            
            if (this.AssetCallback != null)
                this.AssetCallback.Invoke(this.contentAsset);
        }
    }
}
