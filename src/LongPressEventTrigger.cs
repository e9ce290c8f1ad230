using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// UIEventTrigger that also reports a long press: the pointer held down for LongPressTime seconds
/// fires onLongPress, and releasing it afterwards fires onLongPressRelease. Leaving the object ends
/// the press unless IsLongPressIgnorePointExit is set.
/// </summary>
public class LongPressEventTrigger : UIEventTrigger
{
    public float LongPressTime = 0.5f;
    public bool IsLongPressIgnorePointExit;

    public UnityEvent onLongPress = new UnityEvent();
    public UnityEvent onLongPressRelease = new UnityEvent();

    private bool _pressing;
    private bool _longPressed;
    private float _pressTime;

    public static new LongPressEventTrigger Get(GameObject go)
    {
        LongPressEventTrigger trigger = go.GetComponent<LongPressEventTrigger>();
        if (null == trigger)
        {
            trigger = go.AddComponent<LongPressEventTrigger>();
        }
        return trigger;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        _pressing = true;
        _longPressed = false;
        _pressTime = 0f;
        base.OnPointerDown(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        // The release that ends a long press is not also a click.
        eventData.eligibleForClick &= !_longPressed;
        EndPress();
        base.OnPointerUp(eventData);
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        if (!IsLongPressIgnorePointExit)
        {
            EndPress();
        }
        base.OnPointerExit(eventData);
    }

    private void Update()
    {
        if (!_pressing || _longPressed)
        {
            return;
        }
        _pressTime += Time.deltaTime;
        if (_pressTime >= LongPressTime)
        {
            _longPressed = true;
            onLongPress.Invoke();
        }
    }

    private void OnDisable()
    {
        EndPress();
    }

    private void EndPress()
    {
        bool longPressed = _longPressed;
        _pressing = false;
        _longPressed = false;
        if (longPressed)
        {
            onLongPressRelease.Invoke();
        }
    }
}
