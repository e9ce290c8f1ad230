/*
 * Component that turns Unity's EventSystem pointer and drag callbacks into C# events; each
 * interface method raises the matching event only when it has subscribers. Get attaches a trigger
 * to a GameObject or returns the one already there, so repeated calls share a single trigger. Down
 * and up both go through RaisePress, which raises the instance's OnPress and then the static
 * OnPointer0Press shared by all triggers.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Relays the pointer and drag events that reach a GameObject as C# events.
/// </summary>
public class UIEventTrigger : MonoBehaviour,
    IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
    IPointerEnterHandler, IPointerExitHandler,
    IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Press and release of the first pointer on any trigger.
    /// </summary>
    public static event OnPressDelegate OnPointer0Press;

    public event OnClickDelegate OnClick;
    /// <summary>
    /// Raised with true on enter and false on exit.
    /// </summary>
    public event OnHoverDelegate OnHover;
    /// <summary>
    /// Raised with true on down and false on up.
    /// </summary>
    public event OnPressDelegate OnPress;
    public event OnBeginDragDelegate OnDragBegin;
    public event OnDragDelegate OnDraging;
    public event OnEndDragDelegate OnDragEnd;

    public static UIEventTrigger Get(GameObject go)
    {
        UIEventTrigger trigger = go.GetComponent<UIEventTrigger>();
        if (null == trigger)
        {
            trigger = go.AddComponent<UIEventTrigger>();
        }
        return trigger;
    }

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (null != OnClick)
        {
            OnClick(eventData);
        }
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        RaisePress(true, eventData);
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        RaisePress(false, eventData);
    }

    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        if (null != OnHover)
        {
            OnHover(true, eventData);
        }
    }

    public virtual void OnPointerExit(PointerEventData eventData)
    {
        if (null != OnHover)
        {
            OnHover(false, eventData);
        }
    }

    public virtual void OnBeginDrag(PointerEventData eventData)
    {
        if (null != OnDragBegin)
        {
            OnDragBegin(eventData);
        }
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (null != OnDraging)
        {
            OnDraging(eventData);
        }
    }

    public virtual void OnEndDrag(PointerEventData eventData)
    {
        if (null != OnDragEnd)
        {
            OnDragEnd(eventData);
        }
    }

    private void RaisePress(bool press, PointerEventData eventData)
    {
        // The instance event fires before the static one. Unity numbers the right and middle mouse
        // buttons -2 and -3, so they also pass the pointerId <= 0 test.
        if (null != OnPress)
        {
            OnPress(press, eventData);
        }
        // Mouse left is -1 and the first touch is 0.
        if (null != OnPointer0Press && eventData.pointerId <= 0)
        {
            OnPointer0Press(press, eventData);
        }
    }
}
