/*
 * Plays a cached sound through AudioManager as soon as the pointer goes down on the button, not on
 * click. No sound plays while the button is not interactable or before Start has looked the button
 * up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Button))]
public class DYButtonSoundPlayer : ImplMonoBehaviour,IPointerDownHandler,IPointerClickHandler
{
    public DYAudioItem AudioItem;
    Button button;

    protected override void Start()
    {
        button = GetComponent<Button>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        PlayBtnAudio();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }

    void PlayBtnAudio()
    {
        if (null != button && button.interactable)
        {
            AudioManager.Instance.PlayCacheAudio(AudioItem);
        }
    }
}
