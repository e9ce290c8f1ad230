/*
 * Popup panel that plays a show clip on open and a hide clip on close. The real hide or destroy is
 * deferred to OnAnimFinish when the hide clip completes. _beginAnimHide marks a hide in progress,
 * and _needDestroy turns that hide into destruction. Without animation, Show and DestroyUI act at
 * once through the base class.
 */
using UnityEngine;

/// <summary>
/// 弹出窗口面板
/// </summary>
[RequireComponent(typeof(UIWidgetAnimItem))]
public class BasePopupPanel : BaseAnimatedUI
{
    public string ShowAnimName = "PopupShow";
    public string HideAnimName = "PopupHide";
    bool _needDestroy;

    #region anim

    /// <summary>
    /// 避免动画frame结果导致hide动画重复播放
    /// </summary>
    bool _beginAnimHide;

    protected override void InitAnimWidget()
    {
        _animItem = this.GetComponent<UIWidgetAnimItem>();
        if (EnableAnim)
        {
            // The existing animation's playAutomatically setting is read before the component is
            // fetched or added again, then carried over to the Animation.
            var autoPlay = null != _animItem ? _animItem.AnimWidget.playAutomatically : false;
            _animItem = Util.GetComponent<UIWidgetAnimItem>(gameObject, true);

            var anim = Util.GetComponent<Animation>(gameObject, true);
            AddClip(ShowAnimName, anim);
            AddClip(HideAnimName, anim);
            anim.playAutomatically = autoPlay;

            var scaleGO = this.transform.Find("ScaleGO");
            if (null != scaleGO)
            {
                _animItem.ScaleGOTrans = scaleGO;
                // A ScaleGO child starts at zero scale each time it is enabled, and the alpha
                // starts at 0.
                _animItem.DefaultScale = Vector3.zero;
                _animItem.ResetScaleOnEnable = true;
            }

            var canvasGroup = Util.GetComponent<CanvasGroup>(gameObject, true);
            _animItem.DefaultAlpha = 0f;
            _animItem.ResetAlphaOnEnable = true;

            _animItem.Init();
        }
        if (null != _animItem)
        {
            _animItem.OnAnimComplete.AddListener(OnAnimFinish);
        }
    }
    #endregion

    #region API

    public override void Show(bool show)
    {
        UpdateAnimStat(EnableAnim);

        // The plain base show or hide runs when animation is off, or when PlayPopupAnim finds
        // nothing to animate.
        if (!EnableAnim || !PlayPopupAnim(show))
        {
            base.Show(show);
        }
    }

    protected virtual bool PlayPopupAnim(bool show)
    {
        var movieStarted = false;

        // A second hide during a running hide clip matches neither branch. It returns false, so
        // Show hides at once.
        if (IsShowing && !show && !_beginAnimHide)
        {
            // This branch reports started in any case, so Show does not call base.Show(false);
            // that happens in OnAnimFinish.
            movieStarted = PlayAnim(HideAnimName);
            _beginAnimHide = true;
            movieStarted = true;

        }
        else if ((!IsShowing || _beginAnimHide) && show)
        {
            // The panel is activated before the show clip plays. A show during a running hide
            // clears the hide flag, so the hide clip's completion is still checked against the
            // clip name.
            base.Show(show);
            var tmpHandle = PlayAnim(ShowAnimName);
            if (!tmpHandle)
            {
                DYLogger.LogError("no show anim found with name " + ShowAnimName, null);
            }
            _beginAnimHide = false;
            movieStarted = true;

        }
        return movieStarted;
    }

    /// <summary>
    /// 先播放隐藏动画, 再执行destroy
    /// </summary>
    public override void DestroyUI()
    {
        _needDestroy = true;

        // If DestroyUI is called while a hide clip is already running, PlayPopupAnim does nothing.
        // The running clip still destroys the panel because _needDestroy is set.
        if (!EnableAnim || !IsShowing)
        {
            base.DestroyUI();
        }
        else
        {
            PlayPopupAnim(false);
        }
    }

    protected override void OnAnimFinish()
    {
        // Only the hide clip's completion matters here; the end of the show clip is ignored.
        if (_animItem.LastPlayingAnimClipName == HideAnimName)
        {
            //之前是播放的隐藏动画
            if (_needDestroy)
            {
                base.DestroyUI();
            }
            else
            {
                base.Show(false);
            }
        }
    }
    #endregion
}
