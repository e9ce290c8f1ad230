/*
 * Mirrors a Selectable's interactable flag and pointer presses onto UI visuals, either by
 * switching among three optional GameObjects or, when UseAnimTransition is set, by firing Animator
 * triggers. Start caches the Selectable and Animator and applies the initial state. Update polls
 * the flag each frame and reapplies the state when it changes, and the pointer handlers swap
 * between pressed and normal while interactable. All of these share the cached flag, which stays
 * false until Start runs, so the handlers do nothing before Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent (typeof(Selectable))]
public class DYSelectableObjectStatus : ImplMonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject DisableStatus;
    public GameObject NormalStatus;
    public GameObject PressStatus;
    public bool PlayAnimOnStart = true;
    public bool UseAnimTransition;

    public string NormalTrigger = "Normal";
    public string PressedTrigger = "Pressed";
    public string DisabledTrigger = "Disabled";

    /// <summary>
    /// Last interactable value seen from the Selectable; the public SetInteractableStatus does not
    /// change it, so Update only reacts to changes of the Selectable's own flag.
    /// </summary>
    bool _interactable;
    Selectable _selectable;
    Animator _cachedAnimator;
    protected override void Start()
    {
        base.Start();
        _selectable = GetComponent<Selectable>();
        _cachedAnimator = GetComponent<Animator>();
        _interactable = _selectable.interactable;
        // Passing true lets PlayAnimOnStart suppress the first animator trigger, while the
        // GameObject switching below is applied regardless.
        SetInteractableStatus(_interactable, true);
    }
    void Update()
    {
        if (_interactable != _selectable.interactable)
        {
            _interactable = _selectable.interactable;
            SetInteractableStatus(_interactable);
        }
    }

    /// <summary>
    /// 设置控件的可交互状态
    /// </summary>
    /// <param name="interactable">true表示可交互</param>
    public void SetInteractableStatus(bool interactable)
    {
        SetInteractableStatus(interactable, false);
    }
    void SetInteractableStatus(bool interactable, bool start)
    {
        if (UseAnimTransition)
        {
            if (!start || PlayAnimOnStart)
            {
                SetAnimTrigger(interactable ? NormalTrigger : DisabledTrigger);
            }
            return;
        }
        if (interactable)
        {
            if (NormalStatus != null)
                NormalStatus.SetActive(true);
            if (DisableStatus != null)
                DisableStatus.SetActive(false);
            if (PressStatus != null)
                PressStatus.SetActive(false);
        }
        else
        {
            if (NormalStatus != null)
                NormalStatus.SetActive(false);
            if (DisableStatus != null)
                DisableStatus.SetActive(true);
            if (PressStatus != null)
                PressStatus.SetActive(false);
        }
    }
    /// <summary>
    /// In GameObject mode exactly one of the pressed or normal visuals is shown and the disabled
    /// one is always hidden; unassigned objects are skipped.
    /// </summary>
    void SetPressStatus(bool press)
    {
        if (UseAnimTransition)
        {
            SetAnimTrigger(press ? PressedTrigger : NormalTrigger);
            return;
        }
        if (press)
        {
            if (NormalStatus != null)
                NormalStatus.SetActive(false);
            if (DisableStatus != null)
                DisableStatus.SetActive(false);
            if (PressStatus != null)
                PressStatus.SetActive(true);
        }
        else
        {
            if (NormalStatus != null)
                NormalStatus.SetActive(true);
            if (DisableStatus != null)
                DisableStatus.SetActive(false);
            if (PressStatus != null)
                PressStatus.SetActive(false);
        }
    }
    void SetAnimTrigger(string triggerName)
    {
        // Without an Animator on this object, trigger requests are silently dropped.
        if (null != _cachedAnimator)
        {
            _cachedAnimator.SetTrigger(triggerName);
        }
    }
    #region IPointerDownHandler implementation

    public void OnPointerDown(PointerEventData eventData)
    {
        // PressStatus must be assigned even in animation mode, otherwise no press trigger is sent.
        if (_interactable && PressStatus != null)
        {
            SetPressStatus(true);
        }
    }
    #endregion

    #region IPointerUpHandler implementation

    public void OnPointerUp(PointerEventData eventData)
    {
        if (_interactable && PressStatus != null)
        {
            SetPressStatus(false);
        }
    }
    #endregion
}
