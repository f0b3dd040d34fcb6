/*
 * Grid layout that works out its cell size from the rect. With m_IsColumn set, a fixed column
 * count sets the number of rows; otherwise a fixed row count sets the number of columns. The space
 * left after spacing and padding is then split evenly among the cells.
 */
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
        float columns = -1;
        float rows = -1;
        float rectHeight = rectTransform.rect.height;
        float rectWidth = rectTransform.rect.width;

        if (m_IsColumn) {
            columns = m_Column;
            if (columns <= 0) columns = 1;

            // childCount is divided by a float, so 5 children in 2 columns give ceil(2.5) = 3
            // rows.
            rows = Mathf.CeilToInt(transform.childCount / columns);
        }
        else {
            rows = m_Row;
            if (rows <= 0) rows = 1;

            columns = Mathf.CeilToInt(transform.childCount / rows);
        }

        float freeHeight = rectHeight - (rows - 1) * spacing.y - (padding.top + padding.bottom);
        float freeWidth = rectWidth - (columns - 1) * spacing.x - (padding.right + padding.left);
        cellSize = new Vector2(freeWidth / columns, freeHeight / rows);
    }
}
