// Stand-in of the Unity engine: UnityEngine.UI widgets with their state and events (nothing is drawn).
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }

    public interface ILayoutElement
    {
        float preferredWidth { get; }
        float preferredHeight { get; }
    }

    // Measured with the stand-in font metrics (see Font): lines wrap at the width of the rect.
    public class Text : MaskableGraphic, ILayoutElement
    {
        string m_text = "";
        public Font font;
        public int fontSize = 14;

        public virtual string text { get { return m_text; } set { m_text = value ?? ""; } }

        public virtual float preferredWidth
        {
            get
            {
                float best = 0;
                foreach (string line in text.Split('\n')) best = Mathf.Max(best, Measure(line));
                return best;
            }
        }
        public virtual float preferredHeight
        {
            get
            {
                float width = rectTransform.sizeDelta.x;
                int lines = 0;
                foreach (string line in text.Split('\n'))
                    lines += width > 0 ? Mathf.Max(1, Mathf.CeilToInt(Measure(line) / width)) : 1;
                return lines * fontSize;
            }
        }
        float Measure(string s)
        {
            int w = 0;
            foreach (char c in s) w += Font.Advance(c, fontSize);
            return w;
        }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && interactable) onClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool m_IsOn;
        ToggleGroup m_Group;

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                m_Group?.toggles.Remove(this);
                m_Group = value;
                if (value != null && isActiveAndEnabled) Register();
            }
        }
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                // Setting isOn to false from code is accepted here even in a group that disallows
                // switching off; Unity turns such a toggle back on when no other toggle in its
                // group is on.
                if (m_IsOn == value) return;
                m_IsOn = value;
                if (value && m_Group != null)
                    foreach (Toggle t in m_Group.toggles.ToArray()) if (t != this) t.isOn = false;
                onValueChanged.Invoke(value);
            }
        }
        void Register() { if (!m_Group.toggles.Contains(this)) m_Group.toggles.Add(this); }
        protected override void OnEnable() { if (m_Group != null) Register(); }
        protected override void OnDisable() { m_Group?.toggles.Remove(this); }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !interactable) return;
            if (m_IsOn && m_Group != null && !m_Group.allowSwitchOff) return;
            isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff;
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        string m_Text = "";
        OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        SubmitEvent m_OnEndEdit = new SubmitEvent();

        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public enum ContentType { Standard = 0, IntegerNumber = 2 }
        public bool isFocused { get; internal set; }
        public int caretPosition { get; set; }
        public ContentType contentType { get; set; }

        public string text
        {
            get { return m_Text; }
            set
            {
                // Unity's integer fields also keep a leading minus sign; the filter below keeps
                // digits only, so negative numbers can't be entered here.
                value = value ?? "";
                // An integer field takes digits only; other characters are dropped as they are typed.
                if (contentType == ContentType.IntegerNumber) value = new string(System.Array.FindAll(value.ToCharArray(), char.IsDigit));
                if (m_Text == value) return;
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
        public void MoveTextEnd(bool shift) { caretPosition = m_Text.Length; }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && interactable) EventSystem.current.SetSelectedGameObject(gameObject);
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        SliderEvent m_OnValueChanged = new SliderEvent();
        float m_Value;

        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public float value
        {
            get { return m_Value; }
            set
            {
                // The range is fixed at 0 to 1 here; Unity clamps to minValue and maxValue, which
                // only default to these values.
                float v = Mathf.Clamp01(value);
                if (m_Value == v) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        /// <summary>
        /// Setting this field moves nothing here, whereas Unity scrolls the content to the matching
        /// position.
        /// </summary>
        public float verticalNormalizedPosition = 1f;
    }

    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution = new Vector2(800, 600);
    }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
    }

    // Preferred sizes of layout groups are computed from their active children.
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        public virtual float preferredWidth { get { return Children(c => LayoutUtility.GetPreferredWidth(c), false); } }
        public virtual float preferredHeight { get { return Children(c => LayoutUtility.GetPreferredHeight(c), true); } }
        internal virtual float Children(System.Func<RectTransform, float> size, bool vertical)
        {
            float r = 0;
            foreach (RectTransform c in ActiveChildren()) r = Mathf.Max(r, size(c));
            return r;
        }
        internal List<RectTransform> ActiveChildren()
        {
            var list = new List<RectTransform>();
            foreach (Transform t in transform.children)
                if (t is RectTransform rt && t.gameObject.activeSelf) list.Add(rt);
            return list;
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing;
        internal abstract bool IsVertical { get; }
        internal override float Children(System.Func<RectTransform, float> size, bool vertical)
        {
            if (vertical != IsVertical) return base.Children(size, vertical);
            List<RectTransform> list = ActiveChildren();
            float r = 0;
            foreach (RectTransform c in list) r += size(c);
            // No padding is added, as groups here have none; Unity's layout groups add their
            // padding into the preferred size.
            return r + spacing * Mathf.Max(0, list.Count - 1);
        }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { internal override bool IsVertical { get { return true; } } }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { internal override bool IsVertical { get { return false; } } }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        public Vector2 cellSize = new Vector2(100, 100);
        public Vector2 spacing;
        public Constraint constraint;
        public int constraintCount = 2;

        internal override float Children(System.Func<RectTransform, float> size, bool vertical)
        {
            int n = ActiveChildren().Count;
            // With Flexible, every child goes in one row here; for the preferred width, Unity uses
            // the square root of the child count, rounded up, as the number of columns.
            int cols = constraint == Constraint.FixedColumnCount ? constraintCount
                : constraint == Constraint.FixedRowCount ? Mathf.CeilToInt(n / (float)Mathf.Max(1, constraintCount)) : n;
            cols = Mathf.Max(1, cols);
            int count = vertical ? Mathf.CeilToInt(n / (float)cols) : Mathf.Min(n, cols);
            float cell = vertical ? cellSize.y : cellSize.x, gap = vertical ? spacing.y : spacing.x;
            return count * cell + gap * Mathf.Max(0, count - 1);
        }
    }

    public static class LayoutUtility
    {
        // The largest preferred size among the layout elements on the object, else the height/width of its rect.
        public static float GetPreferredHeight(RectTransform rect) { return Get(rect, e => e.preferredHeight, rect.sizeDelta.y); }
        public static float GetPreferredWidth(RectTransform rect) { return Get(rect, e => e.preferredWidth, rect.sizeDelta.x); }
        /// <summary>
        /// Unity first ranks the elements by layoutPriority and takes the largest value only among
        /// the highest priority. When no element gives a size, Unity returns 0 rather than the size
        /// of the rect, and for the preferred size it also takes the larger of the min and
        /// preferred values.
        /// </summary>
        static float Get(RectTransform rect, System.Func<ILayoutElement, float> size, float fallback)
        {
            float best = -1;
            foreach (ILayoutElement e in rect.GetComponents<ILayoutElement>())
                if (!(e is Behaviour b) || b.enabled) best = Mathf.Max(best, size(e));
            return best >= 0 ? best : fallback;
        }
    }
}
