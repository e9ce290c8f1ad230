/*
 * A Selectable that fires OnClick when it is clicked, but only while it is interactable.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button3D : Selectable, UnityEngine.EventSystems.IPointerClickHandler
{
    // Fields
    public UnityEngine.Events.UnityEvent OnClick = new UnityEngine.Events.UnityEvent();

    // Methods
    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // A click on a disabled button is ignored without firing any listener.
        if (!base.interactable)
        {
            return;
        } 
        this.OnClick.Invoke();
    }
}
