// Stand-in of the Unity engine: UI controls (Selectable, Button, Toggle, ToggleGroup, Slider, Scrollbar, InputField, Dropdown).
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
        public Color selectedColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }
        public static ColorBlock defaultColorBlock
        {
            // Highlighted and selected are plain white here, whereas Unity's default block tints
            // both a light grey.
            get { return new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = new Color(0.78f, 0.78f, 0.78f), disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f), selectedColor = Color.white, colorMultiplier = 1, fadeDuration = 0.1f }; }
        }
    }
    [Serializable]
    public struct SpriteState
    {
        public Sprite highlightedSprite { get; set; }
        public Sprite pressedSprite { get; set; }
        public Sprite disabledSprite { get; set; }
        public Sprite selectedSprite { get; set; }
    }
    [Serializable]
    public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
        public Mode mode { get; set; }
        public static Navigation defaultNavigation { get { return new Navigation { mode = Mode.Automatic }; } }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler, IMoveHandler
    {
        public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }
        [SerializeField] bool m_Interactable = true;
        [SerializeField] Graphic m_TargetGraphic;
        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }
        public Navigation navigation { get; set; } = Navigation.defaultNavigation;
        public AnimationTriggers animationTriggers { get; set; } = new AnimationTriggers();
        public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
        public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
        public Animator animator { get { return GetComponent<Animator>(); } }
        protected override void Awake() { if (m_TargetGraphic == null) m_TargetGraphic = gameObject.FindComponent(typeof(Graphic)) as Graphic; }
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.gameObject.FindComponent(typeof(CanvasGroup)) as CanvasGroup;
                if (g == null || !g.enabled) continue;
                if (!g.interactable) return false;
                if (g.ignoreParentGroups) break;
            }
            return true;
        }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        public virtual void OnPointerDown(PointerEventData eventData) { if (IsInteractable() && navigation.mode != Navigation.Mode.None) Select(); }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        /// <summary>
        /// Pointer enter, exit, up, select and deselect do nothing in this stub; Unity's Selectable
        /// tracks these states and applies the colour, sprite or animation transition.
        /// </summary>
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        /// <summary>
        /// Empty here, so arrow or axis input never moves selection; Unity's Selectable moves
        /// selection to a neighbour according to the navigation mode.
        /// </summary>
        public virtual void OnMove(AxisEventData eventData) { }
    }

    public class AnimationTriggers
    {
        public string normalTrigger { get; set; } = "Normal";
        public string highlightedTrigger { get; set; } = "Highlighted";
        public string pressedTrigger { get; set; } = "Pressed";
        public string disabledTrigger { get; set; } = "Disabled";
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
        void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData eventData) { Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None = 0, Fade = 1 }
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        public ToggleTransition toggleTransition { get; set; } = ToggleTransition.Fade;
        public Graphic graphic;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                if (m_Group != null) m_Group.UnregisterToggle(this);
                m_Group = value;
                if (m_Group != null && IsActive()) { m_Group.RegisterToggle(this); if (m_IsOn) m_Group.NotifyToggleOn(this); }
            }
        }
        public bool isOn { get { return m_IsOn; } set { Set(value, true); } }
        public void SetIsOnWithoutNotify(bool value) { Set(value, false); }
        void Set(bool value, bool send)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || !m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff) { m_IsOn = true; m_Group.NotifyToggleOn(this, send); }
            }
            // The mark's alpha jumps at once whatever toggleTransition says, while Unity fades it
            // over a short time when the transition is Fade.
            if (graphic != null) graphic.canvasRenderer.SetAlpha(m_IsOn ? 1 : 0);
            if (send) onValueChanged.Invoke(m_IsOn);
        }
        protected override void OnEnable() { if (m_Group != null) { m_Group.RegisterToggle(this); if (m_IsOn) m_Group.NotifyToggleOn(this); } }
        protected override void OnDisable() { if (m_Group != null) m_Group.UnregisterToggle(this); }
        void InternalToggle() { if (IsActive() && IsInteractable()) isOn = !isOn; }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) InternalToggle(); }
        public virtual void OnSubmit(BaseEventData eventData) { InternalToggle(); }
    }

    public class ToggleGroup : UIBehaviour
    {
        [NonSerialized] List<Toggle> toggles = new List<Toggle>();
        internal override void ResetClone() { base.ResetClone(); toggles = new List<Toggle>(); }
        [SerializeField] bool m_AllowSwitchOff;
        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }
        internal void RegisterToggle(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        internal void UnregisterToggle(Toggle t) { toggles.Remove(t); }
        public void NotifyToggleOn(Toggle toggle) { NotifyToggleOn(toggle, true); }
        /// <summary>
        /// Any toggle is accepted here; Unity throws when the toggle is not registered with this
        /// group.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            foreach (Toggle t in toggles.ToArray())
                if (t != toggle && t != null)
                {
                    if (sendCallback) t.isOn = false; else t.SetIsOnWithoutNotify(false);
                }
        }
        public bool AnyTogglesOn() { return toggles.Exists(t => t != null && t.isOn); }
        public IEnumerable<Toggle> ActiveToggles() { return toggles.FindAll(t => t != null && t.isOn); }
        public void SetAllTogglesOff() { bool old = m_AllowSwitchOff; m_AllowSwitchOff = true; foreach (Toggle t in toggles.ToArray()) t.isOn = false; m_AllowSwitchOff = old; }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float m_MinValue, m_MaxValue = 1, m_Value;
        [SerializeField] bool m_WholeNumbers;
        public RectTransform fillRect { get; set; }
        public RectTransform handleRect { get; set; }
        public Direction direction { get; set; }
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value, true); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value, true); } }
        public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value, true); } }
        public virtual float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value, true); } }
        public float normalizedValue
        {
            get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0 : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
            set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        }
        public void SetValueWithoutNotify(float v) { Set(v, false); }
        /// <summary>
        /// Only the stored value changes; Unity's Slider also repositions fillRect and handleRect,
        /// which nothing in this stub touches.
        /// </summary>
        protected virtual void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, Math.Min(m_MinValue, m_MaxValue), Math.Max(m_MinValue, m_MaxValue));
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable, IBeginDragHandler, IDragHandler
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        float m_Value, m_Size = 0.2f;
        public RectTransform handleRect { get; set; }
        public Direction direction { get; set; }
        public int numberOfSteps { get; set; }
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }
        public float value
        {
            get { float v = m_Value; if (numberOfSteps > 1) v = Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1); return v; }
            set { Set(value, true); }
        }
        public void SetValueWithoutNotify(float v) { Set(v, false); }
        void Set(float input, bool send)
        {
            float old = m_Value;
            m_Value = Mathf.Clamp01(input);
            if (old != m_Value && send) onValueChanged.Invoke(value);
        }
        /// <summary>
        /// Empty in this stub, so dragging never moves the handle or changes the value as it does
        /// in Unity.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IUpdateSelectedHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [SerializeField] protected string m_Text = "";
        [SerializeField] protected Text m_TextComponent;
        [SerializeField] protected Graphic m_Placeholder;
        [SerializeField] int m_CharacterLimit;
        bool focused;
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        [Obsolete] public OnChangeEvent onValueChange { get { return onValueChanged; } set { onValueChanged = value; } }
        public OnValidateInput onValidateInput { get; set; }
        public ContentType contentType { get; set; }
        public InputType inputType { get; set; }
        public CharacterValidation characterValidation { get; set; }
        public LineType lineType { get; set; }
        public TouchScreenKeyboardType keyboardType { get; set; }
        public bool readOnly { get; set; }
        public bool shouldHideMobileInput { get; set; }
        public char asteriskChar { get; set; } = '*';
        public int caretPosition { get; set; }
        public int selectionAnchorPosition { get; set; }
        public int selectionFocusPosition { get; set; }
        public Color caretColor { get; set; }
        public Color selectionColor { get; set; }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }
        public bool isFocused { get { return focused; } }
        /// <summary>
        /// Always false here, whereas Unity reports true after editing ended by a cancel key.
        /// </summary>
        public bool wasCanceled { get { return false; } }
        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; } }
        public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; } }
        public int characterLimit { get { return m_CharacterLimit; } set { m_CharacterLimit = Math.Max(0, value); if (m_CharacterLimit > 0 && m_Text.Length > m_CharacterLimit) text = m_Text.Substring(0, m_CharacterLimit); } }
        public string text
        {
            get { return m_Text; }
            // Only the character limit trims the text here; Unity's InputField also drops
            // characters that the character validation or onValidateInput rejects, and strips line
            // breaks on a single line.
            set
            {
                string v = value ?? "";
                if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit) v = v.Substring(0, m_CharacterLimit);
                if (m_Text == v) return;
                m_Text = v;
                Show();
                onValueChanged.Invoke(m_Text);
            }
        }
        /// <summary>
        /// Unlike the text setter and unlike Unity, this skips the character limit, so the stored
        /// text can run longer than characterLimit.
        /// </summary>
        public void SetTextWithoutNotify(string value) { m_Text = value ?? ""; Show(); }
        void Show()
        {
            if (m_TextComponent != null) m_TextComponent.text = contentType == ContentType.Password || inputType == InputType.Password ? new string(asteriskChar, m_Text.Length) : m_Text;
            if (m_Placeholder != null) m_Placeholder.enabled = m_Text.Length == 0;
        }
        public void ActivateInputField() { focused = true; }
        /// <summary>
        /// Only clears the flag; Unity's version also raises onEndEdit, which nothing in this stub
        /// invokes.
        /// </summary>
        public void DeactivateInputField() { focused = false; }
        public void ForceLabelUpdate() { Show(); }
        /// <summary>
        /// The shift argument is ignored here, while Unity extends the selection when it is true.
        /// </summary>
        public void MoveTextEnd(bool shift) { caretPosition = m_Text.Length; }
        public void MoveTextStart(bool shift) { caretPosition = 0; }
        public virtual void OnPointerClick(PointerEventData eventData) { ActivateInputField(); }
        public virtual void OnSubmit(BaseEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        /// <summary>
        /// Empty, so key presses never reach the text as they do in Unity, where this handler
        /// processes typing.
        /// </summary>
        public virtual void OnUpdateSelected(BaseEventData eventData) { }
        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); }
    }

    public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler, ICancelHandler
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField] string m_Text;
            [SerializeField] Sprite m_Image;
            public OptionData() { }
            public OptionData(string text) { m_Text = text; }
            public OptionData(Sprite image) { m_Image = image; }
            public OptionData(string text, Sprite image) { m_Text = text; m_Image = image; }
            public string text { get { return m_Text; } set { m_Text = value; } }
            public Sprite image { get { return m_Image; } set { m_Image = value; } }
        }
        [Serializable]
        public class OptionDataList
        {
            [SerializeField] List<OptionData> m_Options = new List<OptionData>();
            public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }
        }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [SerializeField] RectTransform m_Template;
        [SerializeField] Text m_CaptionText;
        [SerializeField] Image m_CaptionImage;
        [SerializeField] Text m_ItemText;
        [SerializeField] Image m_ItemImage;
        [SerializeField] int m_Value;
        [SerializeField] OptionDataList m_Options = new OptionDataList();
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();
        bool shown;
        public RectTransform template { get { return m_Template; } set { m_Template = value; } }
        public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
        public Image captionImage { get { return m_CaptionImage; } set { m_CaptionImage = value; RefreshShownValue(); } }
        public Text itemText { get { return m_ItemText; } set { m_ItemText = value; } }
        public Image itemImage { get { return m_ItemImage; } set { m_ItemImage = value; } }
        public List<OptionData> options { get { return m_Options.options; } set { m_Options.options = value; RefreshShownValue(); } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public bool IsExpanded { get { return shown; } }
        public int value { get { return m_Value; } set { Set(value, true); } }
        public void SetValueWithoutNotify(int input) { Set(input, false); }
        void Set(int v, bool send)
        {
            if (m_Value == v || options.Count == 0) return;
            m_Value = Mathf.Clamp(v, 0, options.Count - 1);
            RefreshShownValue();
            if (send) m_OnValueChanged.Invoke(m_Value);
        }
        public void RefreshShownValue()
        {
            OptionData d = m_Value >= 0 && m_Value < options.Count ? options[m_Value] : null;
            if (m_CaptionText != null) m_CaptionText.text = d != null ? d.text ?? "" : "";
            if (m_CaptionImage != null) { m_CaptionImage.sprite = d?.image; m_CaptionImage.enabled = d?.image != null; }
        }
        public void AddOptions(List<OptionData> list) { options.AddRange(list); RefreshShownValue(); }
        public void AddOptions(List<string> list) { foreach (string s in list) options.Add(new OptionData(s)); RefreshShownValue(); }
        public void AddOptions(List<Sprite> list) { foreach (Sprite s in list) options.Add(new OptionData(s)); RefreshShownValue(); }
        public void ClearOptions() { options.Clear(); m_Value = 0; RefreshShownValue(); }
        /// <summary>
        /// Only sets a flag; Unity builds the option list from the template, along with a blocker,
        /// when the dropdown opens.
        /// </summary>
        public void Show() { if (IsActive() && IsInteractable()) shown = true; }
        public void Hide() { shown = false; }
        protected virtual GameObject CreateBlocker(Canvas rootCanvas) { return new GameObject("Blocker"); }
        protected virtual void DestroyBlocker(GameObject blocker) { Destroy(blocker); }
        protected virtual GameObject CreateDropdownList(GameObject template) { return Instantiate(template); }
        protected virtual void DestroyDropdownList(GameObject dropdownList) { Destroy(dropdownList); }
        public virtual void OnPointerClick(PointerEventData eventData) { Show(); }
        public virtual void OnSubmit(BaseEventData eventData) { Show(); }
        public virtual void OnCancel(BaseEventData eventData) { Hide(); }
    }
}

namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7 }
}
