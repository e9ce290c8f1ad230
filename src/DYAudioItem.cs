/*
 * Describes one sound (clip, loop, delay and volume) and forwards play, pause and stop requests to
 * AudioManager.Instance, passing itself. It plays in Start when PlayOnAwake is set, plays on each
 * enable when PlayOnEnable is set, and stops when destroyed.
 */
using UnityEngine;

public class DYAudioItem : ImplMonoBehaviour
{
    public AudioClip TargetClip;
    public bool IsLoop = false;
    public float StartDelay = 0;
    public bool PlayOnEnable = false;
    public float Volume = 1;
    public bool PlayOnAwake = true;

    public float AudioLength
    {
        // A missing clip reports a length of zero.
        get { return TargetClip != null ? TargetClip.length : 0 ; }
    }

    public void Play()
    {
        AudioManager.Instance.PlayAudio(this);
    }

    public void Pause(bool pause)
    {
        AudioManager.Instance.PauseAudio(this, pause);
    }

    public void Stop()
    {
        AudioManager.Instance.StopAudio(this);
    }

    protected override void Start()
    {
        base.Start();

        if (PlayOnAwake)
        {
            Play();
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        if(PlayOnEnable)
        {
            Play();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        
        Stop();
    }
}
