using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Relays the drags that reach this object or its children (a child without its own drag handler
/// passes them up) as global drag events, while enabled.
/// </summary>
public class GlobalDragEventTrigger : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public event OnGlobalDragDelegate OnGlobalBeginDrag;
    public event OnGlobalDragDelegate OnGlobalDrag;
    public event OnGlobalDragDelegate OnGlobalEndDrag;

    public static GlobalDragEventTrigger Get(GameObject go)
    {
        GlobalDragEventTrigger trigger = go.GetComponent<GlobalDragEventTrigger>();
        if (null == trigger)
        {
            trigger = go.AddComponent<GlobalDragEventTrigger>();
        }
        return trigger;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (enabled && null != OnGlobalBeginDrag)
        {
            OnGlobalBeginDrag(eventData);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (enabled && null != OnGlobalDrag)
        {
            OnGlobalDrag(eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (enabled && null != OnGlobalEndDrag)
        {
            OnGlobalEndDrag(eventData);
        }
    }
}
