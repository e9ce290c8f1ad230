/*
 * One round's row on the result screen. It shows both players' power values with win or loss marks
 * and a round-index marker, and is revealed by an animator trigger delayed according to its round.
 * UpdateData picks self and enemy the same way as the result panel and logs any exception instead
 * of throwing it.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 对战结果战斗力详情item
/// </summary>
public class BattleGameResultPanelPowerItem : BaseUI
{
    public TextMeshProUGUI TextPowerWinSelf;
    public Text TextPowerLostSelf;
    public TextMeshProUGUI TextPowerWinEnemy;
    public Text TextPowerLostEnemy;

    public GameObject WinMarkGOSelf;
    public GameObject LostMarkGOSelf;
    public GameObject WinMarkGOEnemy;
    public GameObject LostMarkGOEnemy;

    public GameObject[] RoundIndexGOs;

    public Animator AnimWidget;
    public float ShowUpDelay = 1f;
    public string ShowUpAnimName = "ShowUpAnim";

    private int _roundIndex = 0;

    public void UpdateData(Dictionary<int, int> playerPowerDataList, int round)
    {
        try
        {
            int selfPlayerID;
            if (BattleRecordMgr.Instance.IsPlaying)
                selfPlayerID = BattleRecordMgr.Instance.PlayingRecordPlayerID;
            else
                selfPlayerID = InfoManager.Instance.OriginPlayerID;
            var enemyPlayerID = selfPlayerID == BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerID ?
            BattleManager.Instance.CurBattleInfo.PlayerInfoEnemy.PlayerID : BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.PlayerID;

            var powerSelf = 0;
            var powerEnemy = 0;
            // An ID missing from the dictionary leaves the value at 0.
            playerPowerDataList.TryGetValue(selfPlayerID, out powerSelf);
            playerPowerDataList.TryGetValue(enemyPlayerID, out powerEnemy);
            // The win and lost texts get the same number; the mark objects below set which state
            // is active.
            TextPowerWinSelf.text = TextPowerLostSelf.text = powerSelf.ToString();
            TextPowerWinEnemy.text = TextPowerLostEnemy.text = powerEnemy.ToString();

            // A tie counts as a loss for both sides: 5 against 5 turns on both lost marks.
            WinMarkGOSelf.SetActive(powerSelf > powerEnemy);
            LostMarkGOSelf.SetActive(powerSelf <= powerEnemy);
            WinMarkGOEnemy.SetActive(powerEnemy > powerSelf);
            LostMarkGOEnemy.SetActive(powerEnemy <= powerSelf);

            UpdateRoundIndex(round);
            // Kept for the show-up delay in PlayShowUpAnim.
            _roundIndex = round;
        }
        catch (System.Exception e)
        {
            DYLogger.LogError(e);
        }
    }

    public void PlayShowUpAnim()
    {
        // Without an animator, the item is made fully opaque at once.
        if (null == AnimWidget)
        {
            Util.SetWidgetAlpha(gameObject, 1f);
            return;
        }
        // The delay is (round − 1) × ShowUpDelay; round 3 with the default 1 s waits 2 s.
        Loom.QueueOnMainThreadWithDely(() =>
        {
            if (null == this) return;
            if (!IsShowing) return;
            AnimWidget.SetTrigger(ShowUpAnimName);
        }, (_roundIndex - 1) * ShowUpDelay);
    }

    private void UpdateRoundIndex(int roundCount)
    {
        for (int i = 0, iLen = RoundIndexGOs.Length; i < iLen; i++)
        {
            // Round 1 lights RoundIndexGOs[0]; a round beyond the array lights none.
            RoundIndexGOs[i].SetActive((roundCount - 1) == i);
        }
    }
}
