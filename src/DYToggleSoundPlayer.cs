/*
 * Plays the configured AudioItem through the AudioManager whenever the pointer goes down on an
 * interactable Toggle, whether or not the press changes its value; presses before Start caches the
 * Toggle are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Toggle))]
public class DYToggleSoundPlayer : ImplMonoBehaviour, IPointerDownHandler
{
    private Toggle toggle;

    public DYAudioItem AudioItem;

    protected override void Start()
    {
        base.Start();
        toggle = GetComponent<Toggle>();
    }
    #region IPointerDownHandler implementation

    public void OnPointerDown(PointerEventData eventData)
    {
        if (toggle != null && toggle.interactable)
        {
            AudioManager.Instance.PlayCacheAudio(AudioItem);
        }
    }
    #endregion
}
