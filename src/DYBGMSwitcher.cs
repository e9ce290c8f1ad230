/*
 * Asks AudioManager to switch the background music to BGMItem, with or without fading. When
 * AutoSwitch is set, Start does this itself: directly, or by handing SwitchBGM and a positive
 * StartDelay to Loom.
 */
using UnityEngine;

public class DYBGMSwitcher : ImplMonoBehaviour {
    public DYAudioItem BGMItem;
    public float StartDelay = 0;
    public bool Fade = true;
    public bool AutoSwitch = true;

    protected override void Start()
    {
        base.Start();

        if (AutoSwitch)
        {
            if (StartDelay > 0)
            {
                Loom.QueueOnMainThreadWithDely(SwitchBGM, StartDelay);
            }
            else
            {
                SwitchBGM();
            }
        }
    }

    public void SwitchBGM()
    {
        AudioManager.Instance.SwitchBGM(BGMItem,Fade);
    }
}
