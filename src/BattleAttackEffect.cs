/*
 * Flies an effect from a source transform to a destination with a position tween, turning the
 * effect's up axis toward the destination. SetUpEffect has to run before Play, because Play only
 * tweens when both ends are set.
 */
using UnityEngine;
using System;

public class BattleAttackEffect : BattleEffectElement
{
    public DOTweenPosition TweenWidget;
    public bool IgnoreEffectLooping;

    private Transform _src;
    private Transform _dest;
    private bool _tweenEffectDone;

    /// <summary>
    /// 飞行完毕之后依然显示
    /// </summary>
    public override bool IsLooping
    {
        get
        {
            // IgnoreEffectLooping forces the effect to be treated as non-looping whatever the base
            // reports.
            return IgnoreEffectLooping ? false : base.IsLooping;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        TweenWidget.OnDOTweenComplete.AddListener(OnTweenComplete);
    }

    public void SetUpEffect(Transform src, Transform dest)
    {
        this._src = src;
        this._dest = dest;

        this.transform.up = Vector3.Normalize(_dest.position - _src.position);
    }

    public override bool IsAlive()
    {
        // With IgnoreEffectLooping, only the flight decides liveness; otherwise the effect stays
        // alive while the base is alive or the tween is running.
        return IgnoreEffectLooping ? !this._tweenEffectDone : base.IsAlive() || !this._tweenEffectDone;
    }

    public override void Play()
    {
        base.Play();

        if (null != this._src && null != this._dest)
        {
            TweenWidget.From = _src.position;
            TweenWidget.To = _dest.position;
            TweenWidget.Target = this.transform;
            TweenWidget.SetPosition(_src.position);
            TweenWidget.ApplyDOTweenSetup();
            TweenWidget.Play();

            this._tweenEffectDone = false;
        }
        else
        {
            // Without both ends there is no flight, so it is marked done at once and does not keep
            // the effect alive.
            this._tweenEffectDone = true;
        }
    }

    private void OnTweenComplete()
    {
        this._tweenEffectDone = true;
    }
}
