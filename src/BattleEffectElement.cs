/*
 * Battle effect that instantiates its prefab under an offset transform and takes part in an
 * animation queue through IQueueble. Awake builds the effect object, InitBattleEffect tags it,
 * Init rearms a one-shot before-finish event, and Play shows it at the target stored by
 * SetPreTargetPos. Each EffectUpdate first checks whether the remaining time has reached
 * BeforeFinsihEventTriggerTime, then optionally copies the attached transform's scale. The queue
 * reads IsDone and IsBlockQueue to decide when the next item may run. KillEffect restores blocking
 * and clears the stored target.
 */
using UnityEngine;
using UnityEngine.Events;

public class BattleEffectElement : EffectElement, IQueueble
{
    public GameObject EffectPrefab;
    public Transform Offset;

    /// <summary>
    /// 是否保持与依附的物体相同的Scale
    /// </summary>
    [Tooltip("保持与依附的物体相同的Scale")]
    public bool KeepScaleWithTarget;

    /// <summary>
    /// 是否在每一帧去同步特效缩放
    /// </summary>
    [Tooltip("是否在每一帧去同步特效缩放")]
    public bool KeepEffectScaleInUpdate;

    [Tooltip("结束特效播放前触发事件时间(倒数)")]
    public float BeforeFinsihEventTriggerTime;

    [Tooltip("于队列中,使用提前事件通知效果结束")]
    public bool UseBeforeFinishEventDoneEffect;
    public EffectUnityEvent BeforeFinsihEvent = new EffectUnityEvent();



    public BattleEffectName EffectName { get; private set; }
    public object UserData;

    private GameObject _effectGO;

    protected override void Awake()
    {
        base.Awake();
        CreateEffectGO();
    }

    /// <summary>
    /// Virtual so subclasses can suppress or replace creation. Defaults Offset to this transform
    /// and destroys any earlier instance, so repeated calls keep a single child. Leaves _effectGO
    /// null when no prefab is set.
    /// </summary>
    protected virtual GameObject CreateEffectGO()
    {
        if (null == Offset)
        {
            Offset = transform;
        }
        if (null != _effectGO)
        {
            Destroy(_effectGO);
        }
        GameObject effectGO = null;
        if (null != EffectPrefab)
        {
            effectGO = Instantiate(EffectPrefab, Offset);
        }
        _effectGO = effectGO;
        return effectGO;
    }

    public override void Init()
    {
        base.Init();
        // Rearms the before-finish event so it fires once per Init rather than once per object
        // lifetime.
        _beforeFinishEventTrigged = false;
    }

    public void InitBattleEffect(BattleEffectName effectName)
    {
        EffectName = effectName;
        UserData = null;
    }

    public override void KillEffect()
    {
        base.KillEffect();
        _preTargetPos = null;
        // Back to blocking, so a later queue run does not inherit a non-blocking setting from
        // SetBlockQueue.
        _isBlockAnim = true;
    }

    public override void ShowEffect(Transform targetPos)
    {
        base.ShowEffect(targetPos);
        if(KeepScaleWithTarget && null != targetPos)
        {
            _trans.localScale = targetPos.localScale;
        }
    }

    protected override void EffectUpdate()
    {
        CheckTriggerBeforeFinishEvent();
        CheckEffectScardInUpdate();
        base.EffectUpdate();
    }

    private Transform _preTargetPos;
    public void SetPreTargetPos(Transform targetPos)
    {
        _preTargetPos = targetPos;
    }

    private bool _beforeFinishEventTrigged = false;

    private void CheckTriggerBeforeFinishEvent()
    {
        if (!_inited)
        {
            return;
        }
        if (!_isShowed)
        {
            return;
        }
        if(_beforeFinishEventTrigged)
        {
            return;
        }
        // Fires when the remaining time drops to the threshold. With Duraction 2 and trigger time
        // 0.5, it fires once ExistTime reaches 1.5; a threshold of 0 waits for the full duration.
        if(Duraction - ExistTime <= BeforeFinsihEventTriggerTime)
        {
            BeforeFinsihEvent.Invoke(this);
            _beforeFinishEventTrigged = true;
        }
    }

    private void CheckEffectScardInUpdate()
    {
        if (!KeepEffectScaleInUpdate)
        {
            return;
        }
        if (null != _cachedAttachedTrans)
        {
            _trans.localScale = _cachedAttachedTrans.localScale;
        }
    }

    protected override void OnDestroy()
    {
        // Makes sure listeners hear the event once, even when the object is destroyed before the
        // countdown reached the threshold.
        if (!_beforeFinishEventTrigged)
        {
            BeforeFinsihEvent.Invoke(this);
        }
        base.OnDestroy();
    }

    #region IQueueble

    private bool _isBlockAnim = true;
    public void SetBlockQueue(bool value)
    {
        _isBlockAnim = value;
    }
    public bool IsPlaying()
    {
        return IsShowed;
    }

    public virtual bool IsDone()
    {
        // Unity's overloaded == makes null == this true for a destroyed component, so a destroyed
        // effect counts as done.
        return null == this || (UseBeforeFinishEventDoneEffect && _beforeFinishEventTrigged) || IsKilled || (IsShowed && !IsAlive());
    }

    public bool IsBlockQueue()
    {
        // Looping effects never block the queue, whatever SetBlockQueue was given.
        return _isBlockAnim && !IsLooping;
    }

    public virtual void Play()
    {
        if (null == this)
        {
            DYLogger.LogError("play effect fail!, this effect has been destroyed but not play yet?! " + EffectName);
            return;
        }
        ShowEffect(_preTargetPos);
    }

    public virtual void OnDequeue()
    {
    }
    #endregion
}
