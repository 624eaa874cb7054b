// Stand-in of LoopScrollRect (namespace UnityEngine.UI), the third-party recycling scroll list that
// LoopVerticalScrollRect derives from. Cells are clones of a template (the `prefab` field, else the content's
// first child, kept hidden); cell i is told its index through a "ScrollCellIndex(int)" method on its scripts,
// as the package's SendMessage does. Each frame the view and content bounds are measured along the scroll axis
// and the subclass's UpdateItems adds or removes cells at either end; RefillCells restarts from an index.
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LoopScrollRect : UIBehaviour
    {
        public RectTransform content;
        public GameObject prefab;
        public int totalCount;              // number of cells; negative means endless
        public float threshold = 100;

        protected GridLayoutGroup m_GridLayout;
        protected float contentSpacing;
        protected int directionSign;

        protected int itemTypeStart;
        protected int itemTypeEnd;
        float contentStart;                 // where the content's first cell begins, along the scroll axis

        protected abstract float GetSize(RectTransform item);
        protected abstract float GetDimension(Vector2 vector);
        protected abstract Vector2 GetVector(float value);
        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        protected override void Awake()
        {
            base.Awake();
            if (content == null)
            {
                Transform c = transform.Find("Viewport/Content");
                if (c == null && transform.childCount > 0) c = transform.GetChild(0);
                content = c as RectTransform;
            }
            if (content == null) return;
            m_GridLayout = content.GetComponent<GridLayoutGroup>();
            HorizontalOrVerticalLayoutGroup layout = content.GetComponent<HorizontalOrVerticalLayoutGroup>();
            if (layout != null) contentSpacing = layout.spacing;
            if (prefab == null && content.childCount > 0)
            {
                prefab = content.GetChild(0).gameObject;
                prefab.transform.SetParent(transform, false);
                prefab.SetActive(false);
            }
        }

        /// <summary>Drops all cells and fills the view again starting with cell <paramref name="offset"/>.</summary>
        public void RefillCells(int offset = 0)
        {
            if (content == null) return;
            for (int i = content.childCount - 1; i >= 0; i--)
            {
                GameObject cell = content.GetChild(i).gameObject;
                cell.transform.SetParent(null, false);
                Destroy(cell);
            }
            itemTypeStart = itemTypeEnd = offset;
            contentStart = 0;
            content.anchoredPosition = Vector2.zero;
            Refresh();
        }

        protected virtual void LateUpdate()
        {
            Refresh();
        }

        void Refresh()
        {
            if (content == null) return;
            RectTransform view = (RectTransform)transform;
            float viewSize = Mathf.Abs(GetDimension(view.sizeDelta));
            float scroll = GetDimension(content.anchoredPosition);
            float start = scroll + contentStart;
            float end = start + directionSign * ContentSize();
            if (UpdateItems(Span(0, directionSign * viewSize), Span(start, end))) Layout();
        }

        Bounds Span(float a, float b)
        {
            return new Bounds(GetVector((a + b) / 2), GetVector(Mathf.Abs(b - a)));
        }

        float ContentSize()
        {
            float size = 0;
            for (int i = 0; i < content.childCount; i++) size += GetSize((RectTransform)content.GetChild(i));
            return size;
        }

        // Places the cells one after another from contentStart, in the scroll direction.
        void Layout()
        {
            float pos = contentStart;
            for (int i = 0; i < content.childCount; i++)
            {
                RectTransform cell = (RectTransform)content.GetChild(i);
                cell.anchoredPosition = GetVector(pos);
                pos += directionSign * GetSize(cell);
            }
        }

        bool HasCell(int index)
        {
            return prefab != null && index >= 0 && (totalCount < 0 || index < totalCount);
        }

        RectTransform NewCell(int index)
        {
            GameObject cell = Instantiate(prefab, content);
            cell.SetActive(true);
            foreach (MonoBehaviour script in cell.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = script.GetType().GetMethod("ScrollCellIndex", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) m.Invoke(script, new object[] { index });
            }
            return (RectTransform)cell.transform;
        }

        protected float NewItemAtStart()
        {
            if (!HasCell(itemTypeStart - 1)) return 0;
            itemTypeStart--;
            RectTransform cell = NewCell(itemTypeStart);
            cell.SetAsFirstSibling();
            float size = GetSize(cell);
            contentStart -= directionSign * size;
            return size;
        }

        protected float DeleteItemAtStart()
        {
            if (content.childCount == 0 || itemTypeEnd - itemTypeStart <= 1) return 0;
            RectTransform cell = (RectTransform)content.GetChild(0);
            float size = GetSize(cell);
            cell.SetParent(null, false);
            Destroy(cell.gameObject);
            itemTypeStart++;
            contentStart += directionSign * size;
            return size;
        }

        protected float NewItemAtEnd()
        {
            if (!HasCell(itemTypeEnd)) return 0;
            RectTransform cell = NewCell(itemTypeEnd);
            itemTypeEnd++;
            return GetSize(cell);
        }

        protected float DeleteItemAtEnd()
        {
            if (content.childCount == 0 || itemTypeEnd - itemTypeStart <= 1) return 0;
            RectTransform cell = (RectTransform)content.GetChild(content.childCount - 1);
            float size = GetSize(cell);
            cell.SetParent(null, false);
            Destroy(cell.gameObject);
            itemTypeEnd--;
            return size;
        }
    }
}
