/*
 * Returns the DYAudioItem found on the CardUseAudio object. As a side effect, it records that
 * item's clip length in AudioLength, so AudioLength reads zero until a getter has succeeded.
 */
using UnityEngine;

public class CardAudioItem : ImplMonoBehaviour {

    public int CardTag = 0;
    public GameObject CardUseAudio;
    float _audioLength = 0;
    public float AudioLength
    {
        get { return _audioLength; }
    }

    public DYAudioItem GetCardUseAudio()
    {
        DYAudioItem playItem = null;
        playItem = CardUseAudio.GetComponent<DYAudioItem>();
        // A missing component is logged together with CardTag. The getter then returns null and
        // leaves the recorded length unchanged.
        if (null == playItem)
        {
            DYLogger.LogError("GetCardUseAudio fail, audio not found at card " + CardTag);
            return null;
        }
        _audioLength = playItem.AudioLength;
        return playItem;
    }

    public DYAudioItem GetCardBagOpenAudio()
    {
        DYAudioItem playItem = null;
        playItem = CardUseAudio.GetComponent<DYAudioItem>();
        if (null == playItem)
        {
            DYLogger.LogError("GetCardUseAudio fail, audio not found at card " + CardTag);
            return null;
        }
        _audioLength = playItem.AudioLength;
        return playItem;
    }
}
