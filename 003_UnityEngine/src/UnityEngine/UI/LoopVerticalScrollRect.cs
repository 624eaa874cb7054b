/*
 * Vertical version of LoopScrollRect. It maps the generic axis to y and measures each item by
 * spacing plus either the grid cell height or the item's preferred height. As the view scrolls,
 * UpdateItems adds or removes items at both the bottom and the top edges so the content keeps
 * covering the viewport. Awake sets the direction sign and checks any GridLayoutGroup on the
 * content.
 */
namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Loop Vertical Scroll Rect", 51), DisallowMultipleComponent]
    public class LoopVerticalScrollRect : LoopScrollRect
    {
        public LoopVerticalScrollRect() :
            base()
        {
        }

        protected override float GetSize(RectTransform item)
        {
            // Example: spacing 10 with a grid cell height of 100 gives an item size of 110.
            float size = this.contentSpacing;
            if (this.m_GridLayout != null)
            {
                size = size + this.m_GridLayout.cellSize.y;
            }
            else
            {
                size = size + LayoutUtility.GetPreferredHeight(item);
            }
            return size;
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.y;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(0f, value);
        }

        protected override void Awake()
        {
            base.Awake();
            // Sets the axis sign the base class uses for this vertical layout.
            this.directionSign = -1;
            GridLayoutGroup component = this.content.GetComponent<GridLayoutGroup>();
            // Only a grid with a fixed column count is supported. Any other constraint logs an
            // error, but setup still continues.
            if ((component != null) && (component.constraint != GridLayoutGroup.Constraint.FixedColumnCount))
            {
                Debug.LogError("[LoopHorizontalScrollRect] unsupported GridLayoutGroup constraint");
            }
        }

        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            // The viewport bottom lies below the content bottom, so items are added at the end
            // until the gap is covered or NewItemAtEnd returns 0. Example: view min -500, content
            // min -300, items of 110. The first item adds 110, and -500 < -410 holds, so another
            // is added for a total of 220. Then -500 < -520 fails and the loop stops.
            if (viewBounds.min.y < contentBounds.min.y)
            {
                float size = this.NewItemAtEnd();
                float totalSize = size;
                while (size > 0f && viewBounds.min.y < (contentBounds.min.y - totalSize))
                {
                    size = this.NewItemAtEnd();
                    totalSize = totalSize + size;
                }
                if (totalSize > 0f)
                {
                    changed = true;
                }
            }
            else if (viewBounds.min.y > (contentBounds.min.y + this.threshold))
            {
                float size = this.DeleteItemAtEnd();
                float totalSize = size;
                while (size > 0f && viewBounds.min.y > ((contentBounds.min.y + this.threshold) + totalSize))
                {
                    size = this.DeleteItemAtEnd();
                    totalSize = totalSize + size;
                }
                if (totalSize > 0f)
                {
                    changed = true;
                }
            }

            // Same as the bottom edge, but at the top: this adds items at the start while the
            // viewport top lies above the content top.
            if (viewBounds.max.y > contentBounds.max.y)
            {
                float size = this.NewItemAtStart();
                float totalSize = size;
                while (size > 0f && viewBounds.max.y > (contentBounds.max.y + totalSize))
                {
                    size = this.NewItemAtStart();
                    totalSize = totalSize + size;
                }
                if (totalSize > 0f)
                {
                    changed = true;
                }
            }
            else if (viewBounds.max.y < (contentBounds.max.y - this.threshold))
            {
                float size = this.DeleteItemAtStart();
                float totalSize = size;
                while (size > 0f && viewBounds.max.y < ((contentBounds.max.y - this.threshold) - totalSize))
                {
                    size = this.DeleteItemAtStart();
                    totalSize = totalSize + size;
                }
                if (totalSize > 0f)
                {
                    changed = true;
                }
            }
            // True if any item was added or removed at either end.
            return changed;
        }
    }
}
