/*
 * Plays the round-start banner: the round number and who moves first, each with its own
 * DOTweenAlpha fade. Showing the panel starts both tweens and marks both as incomplete. Each
 * tween's completion handler marks its part complete and hides it, and the panel closes itself
 * once both are complete. The round number comes from the first Show argument, or else from the
 * local player's round count.
 */
using DG.Tweening;
using static Protocol.s2c;
using UnityEngine;
using UnityEngine.UI;

public class BattleRoundBeginPanel : BaseUI
{
    /// <summary>
    /// 显示回合数背景动画脚本
    /// </summary>
    public DOTweenAlpha TweenWidgetShowRoundNum;
    /// <summary>
    /// 先后手动画脚本
    /// </summary>
    public DOTweenAlpha TweenWidgetShowOrder;
    /// <summary>
    /// 回合数背景条
    /// </summary>
    public GameObject RoundNumGO;
    /// <summary>
    /// 回合数文字
    /// </summary>
    public Text TextRoundNum;
    /// <summary>
    /// 先后手布局
    /// </summary>
    public GameObject OrderLayout;
    /// <summary>
    /// 自己先手文字
    /// </summary>
    public GameObject OrderFirstSelf;
    /// <summary>
    /// 敌方先手文字
    /// </summary>
    public GameObject OrderFirstEnemy;

    /// <summary>
    /// 回合数显示动画播放完成
    /// </summary>
    bool _completeShowRound = true;
    /// <summary>
    /// 先后手显示动画播放完成
    /// </summary>
    bool _completeShowOrder = true;

    protected override void InitUI()
    {
        base.InitUI();
        // Listeners are added once here; each completion hides only its own element, then
        // CheckHidePanel decides about the whole panel.
        TweenWidgetShowRoundNum.OnDOTweenComplete.AddListener(()=> {
            _completeShowRound = true;
            HideRoundNum();
        });
        TweenWidgetShowOrder.OnDOTweenComplete.AddListener(() => {
            _completeShowOrder = true;
            ShowOrderLayout(false);
        });
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent<gameplay_log_startturn>(OnStartTurn);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<gameplay_log_startturn>(OnStartTurn);
    }

    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            int roundNum = 0;
            if (args.Length > 0)
            {
                roundNum = (int)args[0];
            }
            else
            {
                roundNum = BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerRound;
            }
            UpdatePanel(roundNum);
        }
        base.Show(show, args);
    }

    void UpdatePanel(int roundNum)
    {
        _completeShowRound = true;
        _completeShowOrder = true;
        // The round number is shown first and clears its flag before its CheckHidePanel runs, so
        // the panel is not closed between these two calls.
        ShowRoundNum(roundNum, true);
        ShowOrderLayout(true);
    }

    void HideRoundNum()
    {
        ShowRoundNum(0, false);
    }

    void ShowRoundNum(int roundNum, bool show)
    {
        if (show)
        {
            TweenWidgetShowRoundNum.ApplyDOTweenSetup();
            TweenWidgetShowRoundNum.Play();
            _completeShowRound = false;
            // The text is the localized round_num message from the battle_scene table, with the
            // number formatted by GetNumText.
            TextRoundNum.text = GameMsgManager.GetMsg("battle_scene", "round_num", GameMsgManager.Instance.GetNumText(roundNum, false));
        }
        RoundNumGO.SetActive(show);
        CheckHidePanel();
    }

    void ShowOrderLayout(bool show)
    {
        if (show)
        {
            TweenWidgetShowOrder.ApplyDOTweenSetup();
            TweenWidgetShowOrder.Play();
            _completeShowOrder = false;
            // IsController on the local player decides which of the two first-move labels is
            // visible.
            bool isFirst = BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.IsController;
            OrderFirstSelf.SetActive(isFirst);
            OrderFirstEnemy.SetActive(!isFirst);
        }
        OrderLayout.SetActive(show);
        CheckHidePanel();
    }

    void CheckHidePanel()
    {
        // Closes only after both animations have reported; hiding one element while the other is
        // still animating leaves the panel open.
        if(_completeShowOrder && _completeShowRound)
        {
            Show(false);
        }
    }

    #region handler
    object OnStartTurn(string eventName, object[] agrs)
    {
        return null;
    }
    #endregion
}
