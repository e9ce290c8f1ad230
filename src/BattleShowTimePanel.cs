/*
 * Fades the show-time panel in and out with TweenWidget and acts when each fade completes. A
 * finished fade-in starts playback through ShowTimeMgr if animations are playing and then closes
 * after AutoCloseDelay; otherwise it exits the game after that delay. A finished fade-out hides
 * the panel and lifts the kWaitShowTime animation block.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleShowTimePanel : BaseUI {

    public float AutoCloseDelay = 2f;
    //闪烁动画
    public DOTweenAlpha TweenWidget;

    #region 事件
    private bool _needShow = false;
    private BattleSceneController3D _controller;
    protected override void InitEvent() {
        base.InitEvent();
        TweenWidget.OnDOTweenComplete.AddListener(OnTweenComplete);

    }

    protected override void RemoveEvent() {
        base.RemoveEvent();
        TweenWidget.OnDOTweenComplete.RemoveListener(OnTweenComplete);
    }

    public void InitController(BattleSceneController3D controller) {
        _controller = controller;
    }

    public override void Show(bool show) {
        // Hiding a panel that is already hidden skips the fade.
        if (!show && !IsShowing) {
            base.Show(false);
            return;
        }

        TweenWidget.From = show ? 0 : 1;
        TweenWidget.To = show ? 1 : 0;
        // Alpha is set to the start value before playing, so the fade never begins from a leftover
        // alpha.
        TweenWidget.SetAlpha(TweenWidget.From);
        if (show) {
            base.Show(true);
        }

        TweenWidget.ResetTween();
        TweenWidget.Play();
        // Tells OnTweenComplete which direction just finished.
        _needShow = show;
    }

    private void OnTweenComplete() {
        if (!_needShow) {
            //关闭动画，隐藏界面
            base.Show(false);
            _controller.AnimateController.SetBlockAllAnim(false, BlockAllAnimKey.kWaitShowTime);
        }
        else {
            //显示动画完成
            var isPlayingAnim = _controller.AnimateController.IsPlayingAnim;
            //开始播放会调用到ClearBattleData
            if (isPlayingAnim) {
                BattleManager.Instance.ShowTimeMgr.SetBeginShowTime();
            }
            Loom.QueueOnMainThreadWithDely(() => {
                if (isPlayingAnim) {
                    //关闭界面
                    Show(false);
                }
                else {
                    _controller.ExitGame();
                }
            }, AutoCloseDelay);
        }
    }

    #endregion
}
