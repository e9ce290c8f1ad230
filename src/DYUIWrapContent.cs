using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the items of a scrolled list in one evenly spaced row (or column): sorting puts the
/// children in the order of their current position and lines them up ItemSize apart.
/// </summary>
public class DYUIWrapContent : MonoBehaviour
{
    public float ItemSize = 100f;
    public bool IsVertical;

    /// <summary>
    /// Orders the children by where they are along the scroll axis and repositions them from the
    /// first slot on. With includeInactive false only the active children take slots.
    /// </summary>
    public void SortBasedOnScrollMovement(bool includeInactive)
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (includeInactive || child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }

        // Ties keep the sibling order.
        children.Sort((a, b) =>
        {
            int result = IsVertical ? b.localPosition.y.CompareTo(a.localPosition.y) : a.localPosition.x.CompareTo(b.localPosition.x);
            return 0 != result ? result : a.GetSiblingIndex().CompareTo(b.GetSiblingIndex());
        });

        for (int i = 0; i < children.Count; i++)
        {
            Transform child = children[i];
            Vector3 pos = child.localPosition;
            if (IsVertical)
            {
                pos.y = -i * ItemSize;
            }
            else
            {
                pos.x = i * ItemSize;
            }
            child.localPosition = pos;
        }
    }
}
