using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using UnityEngine.Serialization;

[ExecuteInEditMode]
[AddComponentMenu("Layout/Auto Grid Layout Group", 152)]
public class AutoGridLayout : GridLayoutGroup {
    [SerializeField] bool m_IsColumn;
    [SerializeField] int m_Column = 1;
    [SerializeField] int m_Row = 1;

    public override void CalculateLayoutInputHorizontal() {
        base.CalculateLayoutInputHorizontal();
        float width = -1;
        float row = -1;
        // vWidth holds the rect's height and height holds its width; they feed the row and column
        // sizes below.
        float vWidth = rectTransform.rect.height;
        float height = rectTransform.rect.width;

        if (m_IsColumn) {
            width = m_Column;
            if (width <= 0) width = 1;

            // Float division, so the count rounds up: 7 children in 3 columns gives 3 rows.
            row = Mathf.CeilToInt(transform.childCount / width);
        }
        else {
            row = m_Row;
            if (row <= 0) row = 1;

            width = Mathf.CeilToInt(transform.childCount / row);
        }

        float vHeight = vWidth - (row - 1) * spacing.y - (padding.top + padding.bottom);
        float hWidth = height - (width - 1) * spacing.x - (padding.right + padding.left);
        // Space minus spacing and padding, split evenly: width 300, 3 columns, spacing 10 gives
        // (300 - 20)/3 ≈ 93.3.
        Vector2 cellSize = new Vector2(hWidth / width, vHeight / row);

        this.cellSize = cellSize;
    }
}
