/*
 * Tip dialog closed by a click on CloseBGGO or by its countdown. When a DOTweenAlpha is present,
 * closing waits for that fade to finish first.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 提示对话框
/// 实现:
///   方式一: 通过代码修改SetTimeCounter()设置自动关闭
///   方式二: 通过代码设置AutoDestroy属性, 如果为true, 倒计时结束后会毁灭自己
/// </summary>
public class DialogTips : DialogBase
{
    public GameObject CloseBGGO;
    public GameObject ImageBG;

    bool _isAutoDestroy;


    public bool AutoDestroy
    {
        get
        {
            return _isAutoDestroy;
        }
        set
        {
            _isAutoDestroy = value;
            if (_isAutoDestroy)
            {
                // Starts the countdown with the current CountTimeDuration and no update handler.
                // Setting the flag to false only stores it.
                SetTimeCounter(true,null, () =>
                {
                    DestroySelf();
                });
            }
        }
    }

    protected override void InitEvent()
    {
        UIEventTrigger.Get(CloseBGGO).OnClick += (a) =>
        {
            DestroySelf();
        };
    }
    protected override void RemoveEvent()
    {
    }

    public void ShowImageBG(bool show)
    {
        ImageBG.SetActive(show);
    }

    public override void DestroySelf()
    {
        var tween = GetComponent<DOTweenAlpha>();
        if (null != tween)
        {
            tween.enabled = true;
            // The base destroy runs in the tween's completion callback, so the fade plays out
            // before removal.
            tween.OnDOTweenComplete.AddListener(base.DestroySelf);
        }
        else
        {
            base.DestroySelf();
        }
    }
}
