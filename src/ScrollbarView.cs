/*
 * Lays content's children out in one row, child i at x = i * itemSize.x; three 300-wide items give
 * content a size of 900x600.
 */
using UnityEngine;

public class ScrollbarView : MonoBehaviour
{
	public RectTransform content;
	public Vector2 itemSize = new Vector2 (300, 600);

	public void Init ()
	{
		for (int i = 0; i < content.childCount; i++) {
			RectTransform item = (RectTransform)content.GetChild (i);
			item.sizeDelta = itemSize;
			item.anchoredPosition = new Vector2 (i * itemSize.x, 0);
		}
		content.sizeDelta = new Vector2 (content.childCount * itemSize.x, itemSize.y);
	}
}
