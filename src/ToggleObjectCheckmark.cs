/*
 * Shows child GameObjects for a Toggle's state: unchecked, checked, pressed and disabled. Start
 * caches the Toggle, hooks onValueChanged and sets the initial visibility. Update polls
 * interactable each frame, because the Toggle raises no event when it changes. The pointer
 * handlers swap in the pressed object while the pointer is held down. When NeedTweenPos is set, a
 * DOTweenPosition moves CheckObject from the unchecked object's position to its own each time the
 * toggle turns on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Toggle))]
public class ToggleObjectCheckmark : ImplMonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject UnckeckObject;
    public GameObject CheckObject;
    public GameObject PressObject;
    public GameObject DisableObject;

    [Header("动画时间")]
    public float CutDuration = 0.2f;

    /// <summary>
    /// 切换的时候改变位置
    /// </summary>
    public bool NeedTweenPos;

    /// <summary>
    /// 主要给多态使用的
    /// </summary>
    public bool IgnoreInterable;

    /// <summary>
    /// Holds the last interactable value seen, so Update reacts only when it changes.
    /// </summary>
    bool _interactable;

    DOTweenPosition _curTweenPos;

    Toggle _tglWidget;

    protected override void Start()
    {
        base.Start();
        if (NeedTweenPos)
        {
            _curTweenPos = GetComponent<DOTweenPosition>();
            // An existing DOTweenPosition is reused as it is. A new one is built only when none
            // exists and both objects are assigned; otherwise no tween runs.
            if (null == _curTweenPos && null != CheckObject && null != UnckeckObject)
            {
                _curTweenPos = this.gameObject.AddComponent<DOTweenPosition>();
                _curTweenPos.SetTarget(CheckObject.transform);
                _curTweenPos.LoopTime = 1;
                _curTweenPos.Duration = CutDuration;
                _curTweenPos.EaseType = DG.Tweening.Ease.Linear;
                // From and To are read once here, so later moves of either object do not change
                // the tween path.
                _curTweenPos.From = UnckeckObject.transform.localPosition;
                _curTweenPos.To = CheckObject.transform.localPosition;
                _curTweenPos.AutoPlayOnEnable = false;
                _curTweenPos.ResetPosOnTweenReset = true;
            }
        }

        _tglWidget = GetComponent<Toggle>();
        _tglWidget.onValueChanged.AddListener(OnTglValueChange);

        _interactable = _tglWidget.interactable;
        SetInterableObject(_interactable);
        // With IgnoreInterable, the check state shows even on a non-interactable toggle; otherwise
        // both check objects start hidden.
        if (IgnoreInterable)
        {
            SetUnCheckObject(!_tglWidget.isOn);
            SetCheckObject(_tglWidget.isOn);
        }
        else
        {
            SetUnCheckObject(_interactable && !_tglWidget.isOn);
            SetCheckObject(_interactable && _tglWidget.isOn);
        }
        SetPressObject(false);
    }

    void Update()
    {
        if (_interactable != _tglWidget.interactable)
        {
            _interactable = _tglWidget.interactable;
            SetInterableObject(_interactable);
            // When interactable returns, the objects reflect the current isOn; when it is lost,
            // both are hidden and DisableObject takes their place.
            if (_interactable)
            {
                SetUnCheckObject(!_tglWidget.isOn);
                SetCheckObject(_tglWidget.isOn);
            }
            else
            {
                SetUnCheckObject(false);
                SetCheckObject(false);
            }
        }
    }

    void SetCheckObject(bool value)
    {
        if (null != CheckObject)
        {
            CheckObject.SetActive(value);
        }
    }

    void SetUnCheckObject(bool value)
    {
        if (null != UnckeckObject)
        {
            UnckeckObject.SetActive(value);
        }
    }
    void SetPressObject(bool value)
    {
        if (null != PressObject)
        {
            PressObject.SetActive(value);
        }
    }
    void SetInterableObject(bool value)
    {
        if (null != DisableObject)
        {
            // This is inverted: DisableObject is shown only while the toggle is not interactable.
            DisableObject.SetActive(!value);
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        // Without a PressObject, pressing changes nothing, so the check objects never blink out.
        if (_interactable && PressObject != null)
        {
            SetPressObject(true);
            SetUnCheckObject(false);
            SetCheckObject(false);
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (_interactable && PressObject != null)
        {
            // These are restored from isOn at release; if the click flipped the value,
            // OnTglValueChange also sets them.
            SetUnCheckObject(!_tglWidget.isOn);
            SetCheckObject(_tglWidget.isOn);
            SetPressObject(false);
        }
    }
    void OnTglValueChange(bool value)
    {
        // Only turning on replays the tween from the unchecked position; turning off just swaps
        // which object is visible.
        if (NeedTweenPos && value && null != _curTweenPos)
        {
            _curTweenPos.ResetTween();
            _curTweenPos.Play();
        }
        SetUnCheckObject(!value);
        SetCheckObject(value);
        SetPressObject(false);
    }
}
