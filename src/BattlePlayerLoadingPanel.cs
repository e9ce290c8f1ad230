/*
 * Loading screen showing both players while the battle gets ready. Show(true) and each
 * standby-complete event refresh both player items and call CheckFinishLoading; once every player
 * is on standby and both items have loaded their leader cards, it triggers the "begin" animation,
 * waits, hides itself and tells the prepare panel loading is done.
 */
using UnityEngine;

public class BattlePlayerLoadingPanel : BaseUI
{
    public GameObject PreparePlayerItemSelf;
    public GameObject PreparePlayerItemEnemy;

    public Animator LoadingAnimator;

    private BattlePreparePlayerItem _preparePlayerItemSelf;
    private BattlePreparePlayerItem _preparePlayerItemEnemy;

    private BattlePreparePanel _preparePanel;

    [Tooltip("执行下一步延迟时间(秒)")]
    public float NextStepDelay = 2.0f;

    protected override void InitUI()
    {
        base.InitUI();
        _preparePlayerItemSelf = PreparePlayerItemSelf.GetComponent<BattlePreparePlayerItem>();
        _preparePlayerItemEnemy = PreparePlayerItemEnemy.GetComponent<BattlePreparePlayerItem>();
        _preparePlayerItemSelf.Init(this);
        _preparePlayerItemEnemy.Init(this);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_standby_complete>(OnGameplayStandbyComplete);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_standby_complete>(OnGameplayStandbyComplete);
    }

    public void InitPreparePanel(BattlePreparePanel preparePanel)
    {
        _preparePanel = preparePanel;
        Init();
    }

    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }
        base.Show(show);
    }

    private void UpdatePanel()
    {
        var players = BattleManager.Instance.CurBattleInfo.PlayerInfoList;
        {
            BattlePlayerInfo player;
            // The player whose ID matches the local one fills the self item; every other player
            // fills the enemy item, so with more than two the last one wins.
            for (int i = 0, size = players.Count; i < size; i++)
            {
                player = players[i];
                if (player.PlayerID == InfoManager.Instance.PlayerID)
                {
                    _preparePlayerItemSelf.UpdateData(player);
                }
                else
                {
                    _preparePlayerItemEnemy.UpdateData(player);
                }
            }
        }
        UpdateStandbyStat();
    }

    /// <summary>
    /// Does nothing until all players are on standby and both items report their leader card
    /// loaded.
    /// </summary>
    public void CheckFinishLoading()
    {
        if (BattleManager.Instance.IsAllStandby && _preparePlayerItemSelf.IsLoadLeaderCardFinished && _preparePlayerItemEnemy.IsLoadLeaderCardFinished)
        {
            LoadingAnimator.SetTrigger("begin");
            // The wait is the sum of every clip in the animator controller, not just the triggered
            // one; e.g. clips of 1.0 and 0.5 seconds give 1.5, and FinishLoading adds
            // NextStepDelay, 2 by default, for 3.5 seconds in all.
            var taskTime = 0.0f;
            var clips = LoadingAnimator.runtimeAnimatorController.animationClips;
            for (int i = clips.Length - 1; i >= 0; i--)
            {
                taskTime += clips[i].length;
            }
            Loom.QueueOnMainThreadWithDely(FinishLoading, taskTime);
        }
    }

    private void FinishLoading()
    {
        Loom.QueueOnMainThreadWithDely(() =>
        {
            Show(false);
            _preparePanel.FinsihLoading();
        }, NextStepDelay);
    }

    private void UpdateStandbyStat()
    {
        _preparePlayerItemSelf.UpdateStandbyStat();
        _preparePlayerItemEnemy.UpdateStandbyStat();
        CheckFinishLoading();
    }

    private object OnGameplayStandbyComplete(string eventName, params object[] args)
    {
        UpdateStandbyStat();
        return null;
    }
}
