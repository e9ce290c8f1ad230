/*
 * Queued effect that also dispatches event 11012 each time it plays.
 */
using UnityEngine;

public class BattleUnderAttackEffect : BattleEffectElement
{
    public override void Play()
    {
        base.Play();
        // 通知warning层播放敌人警报前奏
        EventDispatcher.Instance.DispatchEvent(11012);
    }
}
