/*
 * Full-screen fade used for transitions. Show(true) activates the panel and plays the fade-in;
 * Show(false) plays the fade-out only if the panel is showing, and the actual hide waits until
 * that tween completes. Callbacks from RegisterCallback are one-shot. When either tween completes,
 * each pending callback gets true after a fade-in or false after a fade-out and is then removed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GlobalTransferPanel : BaseUI
{
    public DOTweenAlpha ShowAnimWidget;

    public DOTweenAlpha HideAnimWidget;

    private List<Action<bool>> _showCallbacks;

    protected override void InitUI()
    {
        base.InitUI();

        ShowAnimWidget.OnDOTweenComplete.AddListener(delegate
        {
            if (null != _showCallbacks)
            {
                // The list is walked backwards so RemoveAt does not shift entries not yet visited;
                // callbacks therefore run in reverse registration order, and null entries are
                // dropped without a call.
                for (int i = _showCallbacks.Count - 1; i >= 0; i--)
                {
                    if (null != _showCallbacks[i])
                    {
                        _showCallbacks[i](true);
                    }
                    _showCallbacks.RemoveAt(i);
                }
            }
        });


        HideAnimWidget.OnDOTweenComplete.AddListener(delegate
        {
            if (null != _showCallbacks)
            {
                for (int i = _showCallbacks.Count - 1; i >= 0; i--)
                {
                    if (null != _showCallbacks[i])
                    {
                        _showCallbacks[i](false);
                    }
                    _showCallbacks.RemoveAt(i);
                }
            }
            // Deferring the base hide until the fade-out ends keeps the panel visible while it
            // fades.
            base.Show(false);
        });
    }

    /// <summary>
    /// Sets the same duration on both tweens.
    /// </summary>
    public void UpdateDruation(float duration)
    {
        ShowAnimWidget.Duration = duration;
        HideAnimWidget.Duration = duration;
    }

    public override void Show(bool show)
    {
        if (show)
        {
            base.Show(true);
            PlayAnim(show);
        }
        else
        {
            if (IsShowing)
            {
                PlayAnim(false);
            }
        }
    }

    private void PlayAnim(bool show)
    {
        DOTweenAlpha tweenWidget = show ? ShowAnimWidget : HideAnimWidget;
        tweenWidget.ResetTween();
        tweenWidget.Play();
    }


    public void RegisterCallback(Action<bool> callback)
    {
        if (null == _showCallbacks)
        {
            _showCallbacks = new List<Action<bool>>();
        }

        _showCallbacks.Add(callback);
    }
}
