// Stand-in for Unity's UnityEngine.UI controls (engine not available here): Button, Toggle, Slider,
// ScrollRect and the rest as plain data; a tap is a call of onClick.Invoke() or of the value setter.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }
        public static ColorBlock defaultColorBlock { get { return new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = Color.gray, colorMultiplier = 1f, fadeDuration = 0.1f }; } }
    }

    [Serializable]
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
        public Transition transition { get; set; }
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }
        public Animator animator { get { return GetComponent<Animator>(); } }

        public virtual void Select() { EventSystem.current?.SetSelectedGameObject(gameObject); }
        /// <summary>
        /// Only the control's own flag counts here. Unity also gives false when a parent
        /// CanvasGroup turns interaction off.
        /// </summary>
        public bool IsInteractable() { return interactable; }
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        /// <summary>Wires, as a scene or prefab file does, the button (a Button, or the object that holds one) to the method of the target.</summary>
        public static void Wire(object button, Object target, string method)
        {
            ((button as Button) ?? ((GameObject)button).GetComponent<Button>()).onClick.AddPersistentListener(target, method);
        }

        /// <summary>
        /// The event data is ignored, so any button counts, whereas Unity reacts only to the left
        /// button. OnSubmit passes null.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable)
                onClick.Invoke();
        }

        public virtual void OnSubmit(BaseEventData eventData) { OnPointerClick(null); }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        private bool on;
        private ToggleGroup toggleGroup;

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public Graphic graphic { get; set; }

        public ToggleGroup group
        {
            get { return toggleGroup; }
            set { toggleGroup?.Unregister(this); toggleGroup = value; toggleGroup?.Register(this); }
        }

        public bool isOn
        {
            get { return on; }
            set { Set(value, true); }
        }

        public void SetIsOnWithoutNotify(bool value) { Set(value, false); }

        /// <summary>
        /// allowSwitchOff is never consulted, so a grouped toggle can be switched off even when it
        /// is the last one on. In Unity it stays on unless the group allows switching off.
        /// </summary>
        private void Set(bool value, bool notify)
        {
            if (on == value)
                return;
            on = value;
            if (on)
                toggleGroup?.NotifyToggleOn(this);
            if (notify)
                onValueChanged.Invoke(on);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable)
                isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        private readonly List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff { get; set; }

        internal void Register(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        internal void Unregister(Toggle t) { toggles.Remove(t); }

        public void RegisterToggle(Toggle t) { Register(t); }
        public void UnregisterToggle(Toggle t) { Unregister(t); }

        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in toggles.ToArray())
                if (t != toggle)
                    t.isOn = false;
        }

        public void SetAllTogglesOff() { foreach (Toggle t in toggles.ToArray()) t.isOn = false; }

        public bool AnyTogglesOn() { return toggles.Exists(t => t.isOn); }

        public IEnumerable<Toggle> ActiveToggles() { return toggles.FindAll(t => t.isOn); }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        private float current;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }
        public Direction direction { get; set; }
        public RectTransform fillRect { get; set; }
        public RectTransform handleRect { get; set; }

        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers)
                    v = Mathf.Round(v);
                if (current == v)
                    return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }

        public float normalizedValue
        {
            get { return Mathf.Approximately(minValue, maxValue) ? 0f : Mathf.InverseLerp(minValue, maxValue, value); }
            set { this.value = Mathf.Lerp(minValue, maxValue, value); }
        }

        /// <summary>
        /// Only clamps, so wholeNumbers is not applied here, whereas Unity rounds here just as the
        /// value setter does.
        /// </summary>
        public void SetValueWithoutNotify(float v) { current = Mathf.Clamp(v, minValue, maxValue); }
    }

    public class Scrollbar : Selectable
    {
        [Serializable]
        public class ScrollEvent : UnityEvent<float> { }

        private float current;

        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float size { get; set; } = 0.2f;
        public int numberOfSteps { get; set; }

        public float value
        {
            get { return current; }
            // numberOfSteps is ignored, so the value is not snapped. Unity rounds it to the steps
            // when numberOfSteps is above 1.
            set { float v = Mathf.Clamp01(value); if (current != v) { current = v; onValueChanged.Invoke(v); } }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        private Vector2 position = new Vector2(0f, 1f);

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        public Vector2 normalizedPosition
        {
            get { return position; }
            set { if (position != value) { position = value; onValueChanged.Invoke(value); } }
        }

        public float horizontalNormalizedPosition { get { return position.x; } set { normalizedPosition = new Vector2(value, position.y); } }
        public float verticalNormalizedPosition { get { return position.y; } set { normalizedPosition = new Vector2(position.x, value); } }

        public void StopMovement() { velocity = Vector2.zero; }
    }

    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        private string words = string.Empty;

        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public Text textComponent { get; set; }
        public int characterLimit { get; set; }

        public string text
        {
            get { return words; }
            // characterLimit is not applied, whereas Unity cuts text longer than a positive limit.
            set { value = value ?? string.Empty; if (words != value) { words = value; onValueChanged.Invoke(value); } }
        }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
    }

    public class RectMask2D : UIBehaviour { }

    public class Outline : Shadow { }

    public class Shadow : UIBehaviour
    {
        public Color effectColor { get; set; } = Color.black;
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
    }
}
