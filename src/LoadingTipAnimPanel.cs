/*
 * Controls the loading indicator. SetDelayShowTime can hide the animation and reveal it once a
 * countdown drops below zero. SetAutoHideTime adds keyed timers that count down every frame; when
 * one expires, UIManager is asked to hide the loading tip for that key. Hiding the panel resets
 * the delay and discards all timers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 加载提示动画修改器
/// </summary>
public class LoadingTipAnimPanel : BaseUI
{
    /// <summary>
    /// 动画GO
    /// </summary>
    public GameObject AnimGO;

    public GameObject ImgNetWorkLinkingGO;

    private List<DelayAutoHideTimer> _delayAutoHideTimers;

    /// <summary>
    /// 延时显示时间
    /// </summary>
    private float _delayShowTime = -1;

    public void SetDelayShowTime(float value)
    {
        // A value of 0.5 hides the animation and shows it after about half a second, while a value
        // of 0 or less shows it at once.
        ShowAnimGO(value <= 0);
        _delayShowTime = value;
    }

    public void SetAutoHideTime(string key, float value)
    {
        if (null == _delayAutoHideTimers)
        {
            _delayAutoHideTimers = new List<LoadingTipAnimPanel.DelayAutoHideTimer>();
        }

        // The same key may be added more than once, and each entry counts down on its own.
        _delayAutoHideTimers.Add(new DelayAutoHideTimer(key, value));
    }

    public void ShowAnimGO(bool show)
    {
        AnimGO.SetActive(show);
    }

    public void ShowNetwordLinkingGO(bool show)
    {
        ImgNetWorkLinkingGO.SetActive(show);
    }

    private void CheckDelayShowUpdate()
    {
        if (_delayShowTime < 0)
        {
            return;
        }

        _delayShowTime -= Time.deltaTime;

        if (_delayShowTime < 0)
        {
            ShowAnimGO(true);
        }
    }

    /// <summary>
    /// 检测可以自动隐藏的情况
    /// </summary>
    private void CheckAutoHideUpdate()
    {
        if (null == _delayAutoHideTimers) { return; }

        // Backward iteration keeps RemoveAt safe. A timer fires on the first check after its time
        // has gone negative, so a value of 0 fires after one decrement frame.
        for (int i = _delayAutoHideTimers.Count - 1; i >= 0; i--)
        {
            if (_delayAutoHideTimers[i].AutoHideTime < 0)
            {
                UIManager.Instance.HideLoadingTipAnim(_delayAutoHideTimers[i].Key);
                _delayAutoHideTimers.RemoveAt(i);
            }
            else
            {
                _delayAutoHideTimers[i].AutoHideTime -= Time.deltaTime;
            }
        }
    }

    private void Update()
    {
        CheckDelayShowUpdate();
        CheckAutoHideUpdate();
    }

    protected override void Reset()
    {
        base.Reset();
        _delayShowTime = -1;
        if (null != _delayAutoHideTimers)
        {
            _delayAutoHideTimers.Clear();
        }
    }

    public override void Show(bool show)
    {
        base.Show(show);

        if (!show)
        {
            // After hiding, Reset clears any pending delayed show and every auto-hide timer.
            this.Reset();
        }
    }

    // 延迟自动隐藏的结构体
    private class DelayAutoHideTimer
    {
        public DelayAutoHideTimer(string key, float time)
        {
            this.Key = key;
            this.AutoHideTime = time;
        }
        public string Key { get; private set; }
        public float AutoHideTime;
    }
}
