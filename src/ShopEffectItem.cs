/*
 * An effect that raises BeforeFinsihEvent once, when its remaining play time drops to
 * BeforeFinsihEventTriggerTime or below.
 */
using UnityEngine;

/// <summary>
/// Shop effect item
/// </summary>
public class ShopEffectItem : EffectElement
{ 
    [Tooltip("结束特效播放前触发事件时间(倒数)")]
    public float BeforeFinsihEventTriggerTime;

    /// <summary>
    /// Set after the event fires and never reset here, so the event fires at most once per
    /// instance.
    /// </summary>
    private bool hasDispaserEevent;

    /// <summary>
    /// 听过这个时间用来在播放特效结束前做其他事情
    /// </summary>
    public EffectUnityEvent BeforeFinsihEvent = new EffectUnityEvent();

    protected override void EffectUpdate()
    {
       CheckTriggerBeforeFinishEvent();
       base.EffectUpdate();
    }

    /// <summary>
    /// 检查是否应该发送事件结束播放前触发点击
    /// </summary>
    private void CheckTriggerBeforeFinishEvent()
    {
        if (!_inited)
            return;
        if (!_isShowed)
            return;
        if(hasDispaserEevent)
            return;
        // With Duraction 2 and a trigger time of 0.5, the event fires once ExistTime reaches 1.5.
        if(Duraction - ExistTime <= BeforeFinsihEventTriggerTime)
        {
            BeforeFinsihEvent.Invoke(this);
            hasDispaserEevent = true;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
