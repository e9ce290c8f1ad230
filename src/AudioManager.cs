using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 音频管理: keeps track of the background music item and of the audio items playing or paused.
/// Sound output is not rebuilt; changes are logged.
/// </summary>
public class AudioManager
{
    /// <summary>
    /// Audio DSP buffer length, in samples.
    /// </summary>
    public enum DSPBufferSize
    {
        BestLatency = 256,
        GoodLatency = 512,
        BestPerformance = 1024,
    }

    private static AudioManager _instance;
    public static AudioManager Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new AudioManager();
            }
            return _instance;
        }
    }

    private DYAudioItem _curBGMAudioItem;
    private List<DYAudioItem> _playingItems = new List<DYAudioItem>();
    private List<DYAudioItem> _pausedItems = new List<DYAudioItem>();

    private AudioManager()
    {
    }

    public DYAudioItem CurBGMAudioItem
    {
        get { return _curBGMAudioItem; }
    }

    /// <summary>
    /// 停止背景音乐
    /// </summary>
    public void SwitchBGM()
    {
        SwitchBGM(null, true);
    }

    /// <summary>
    /// Stops the current music and plays bgm (none if null); fade only softens the change.
    /// </summary>
    public void SwitchBGM(DYAudioItem bgm, bool fade)
    {
        if (_curBGMAudioItem == bgm)
        {
            return;
        }
        if (null != _curBGMAudioItem)
        {
            StopAudio(_curBGMAudioItem);
        }
        _curBGMAudioItem = bgm;
        DYLogger.Log("[Audio] switch bgm to " + (null != bgm ? bgm.name : "none") + (fade ? " (fade)" : ""));
        if (null != bgm)
        {
            PlayAudio(bgm);
        }
    }

    public void PlayAudio(DYAudioItem item)
    {
        if (null == item)
        {
            return;
        }
        _pausedItems.Remove(item);
        if (!_playingItems.Contains(item))
        {
            _playingItems.Add(item);
        }
    }

    public void PauseAudio(DYAudioItem item, bool pause)
    {
        if (null == item)
        {
            return;
        }
        if (pause && _playingItems.Remove(item))
        {
            _pausedItems.Add(item);
        }
        else if (!pause && _pausedItems.Remove(item))
        {
            _playingItems.Add(item);
        }
    }

    public void StopAudio(DYAudioItem item)
    {
        _playingItems.Remove(item);
        _pausedItems.Remove(item);
    }

    /// <summary>
    /// Plays a short item such as a button sound; it does not stay in the playing list.
    /// </summary>
    public void PlayCacheAudio(DYAudioItem item)
    {
        if (null != item)
        {
            PlayOneShotAudio(item.TargetClip);
        }
    }

    public void PlayOneShotAudio(AudioClip clip)
    {
        if (null != clip)
        {
            DYLogger.Log("[Audio] one shot " + clip.name);
        }
    }
}
