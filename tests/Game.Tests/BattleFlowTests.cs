using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Matches on the session's start, through the panels as a player clicks them: a casual match from
/// the hub's button (deck, waiting, confirm) into the battle scene, the mulligan, the leader pick,
/// a hand card dragged onto its row and a pass each turn until the result panel, then back to
/// the main scene; the rank panel's energy and top 10, a queue left, a ranked confirm refused or
/// left to run out, ranked matches that spend energy and end by surrender, the energy shop offered
/// without energy, and the season's reward.
/// </summary>
[Collection("Engine")]
[JobOrder(7)]
public class BattleFlowTests
{
    [Fact]
    public void CasualMatchPlaysToItsResult()
    {
        MainSceneController main = GameSession.Instance.Main();
        // ranked opens at level 3: the battles behind it (this one's base info brings it)
        GameSession.Instance.Player.GameExp = BaseDataConfig.Ins.PlayerInfoConfigData.GetPlayerExp(3);

        // begin -> deck -> waiting -> the confirm after the stand-in's wait -> agree -> battle
        GameObject scene = StartMatch(main, main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginMatch.gameObject);
        // the waiting panel shows the opponent in place of the unknown one, with its faction's effect
        MatchmakingWaitingPanel waiting = UIManager.Instance.GlobalCanvas.GetComponentInChildren<MatchmakingWaitingPanel>();
        Assert.True(waiting.EnemyInfoLayoutGO.activeSelf && !waiting.UnknowInfoLayoutGO.activeSelf, "the opponent replaces the unknown one");
        Assert.Contains(waiting.FactionEffectGOsEnemy, e => e.activeSelf);

        // keep the hand, pick the first leader, play a card a turn, then pass
        BattleConfirmHandCardPanel hand = null;
        GameSession.RunUntil("mulligan", () => null != (hand = scene.GetComponentInChildren<BattleConfirmHandCardPanel>()));
        EventSystem.Click(hand.BtnConfirm.gameObject);
        BattleConfirmPassiveSkillItem leader = null;
        GameSession.RunUntil("leader choice", () => null != (leader = scene.GetComponentInChildren<BattleConfirmPassiveSkillItem>()));
        EventSystem.Click(leader.BtnSelect.gameObject);
        EventSystem.Click(scene.GetComponentInChildren<BattleConfirmHeroPanel>().BtnConfirm.gameObject);
        BattleInfoPanel3D info = scene.GetComponentInChildren<BattleInfoPanel3D>();
        BattleGame3D self = scene.GetComponent<BattleSceneController3D>().BattleGameSelfGO.GetComponent<BattleGame3D>();
        BattleGameResultPanel result = null;
        int passes = 0;
        GameSession.RunUntil("game result", () =>
        {
            BattleInfo battle = BattleManager.Instance.CurBattleInfo;
            BattleCard3D card = null;
            BattleField3D row = null;
            foreach (BattleCard3D c in self.HandCardArea.GetComponentsInChildren<BattleCard3D>())
            {
                card = c;
                if (null != (row = System.Array.Find(self.GetComponentsInChildren<BattleField3D>(), f => c.CardInfo.IsAvailableField(f.FieldInfo))))
                    break;
            }
            if (info.BtnQuitRound.activeInHierarchy && battle.IsCanContinue && "0" == info.TextGamePowerSelf.text && null != row)
            {
                // a turn's first move: a hand card dragged onto one of our rows that it may take
                EventSystem.Drag(card.gameObject, row.gameObject);
                GameSession.RunUntil("card on its row", () => card.CardInfo.CardPower + "" == info.TextGamePowerSelf.text && card.transform.IsChildOf(row.transform));
            }
            else if (info.BtnQuitRound.activeInHierarchy && battle.IsCanContinue && !battle.PlayerInfoSelf.IsPassed)
            {
                EventSystem.Click(info.BtnQuitRound);
                passes++;
                GameSession.RunUntil("pass taken", () => battle.PlayerInfoSelf.IsPassed);
            }
            return null != (result = scene.GetComponentInChildren<BattleGameResultPanel>());
        }, 90);
        Assert.True(2 == passes, "one pass a turn: two turns lost");
        Assert.True(result.GameResultMarkLost.activeInHierarchy, "one card a turn loses to the stand-in's stronger ones");
        EventSystem.Click(result.BtnCloseGameResultMark.gameObject);
        Exit(result);
    }

    [Fact]
    public void RankedShowsEnergyAndTop10LeavesAQueueOffersTheEnergyShopAndEndsASeason()
    {
        MainSceneController main = GameSession.Instance.Main();
        GameServer.Player player = GameSession.Instance.Player;

        // the rank panel shows the energy and the top 10
        RankPanel rank = OpenRank(main);
        long energy = player.RankedEnergy;
        GameSession.RunUntil("energy on the rank panel", () => energy + "/" + player.RankedMaxEnergy == rank.TextEnergyNum.text);
        EventSystem.Click(rank.BtnMoveNext.gameObject);
        GameSession.RunUntil("top 10", () => 10 == rank.RankTop10PanelGO.GetComponentsInChildren<RankTop10Item>().Length);

        // a queue left before the stand-in takes the seat brings no match
        MatchmakingWaitingPanel waiting = Queue(main, rank.BtnBeginMatch.gameObject);
        EventSystem.Click(waiting.BtnLeaveMatchmaking.gameObject);
        GameSession.RunUntil("queue left", () => !waiting.gameObject.activeInHierarchy);
        GameSession.Wait(GameServer.MatchQueue.StandInWaitMs / 1000f + 1);
        Assert.Null(UIManager.Instance.GlobalCanvas.GetComponentInChildren<MatchmakingConfirmPanel>());

        // a ranked start spends one energy, surrender ends the battle
        main = Surrender(StartMatch(main, rank.BtnBeginMatch.gameObject));
        rank = OpenRank(main);
        GameSession.RunUntil("energy spent", () => energy - 1 + "/" + player.RankedMaxEnergy == rank.TextEnergyNum.text);
        Assert.True(rank.EnergyNotFullBtnRemark.activeSelf && !rank.EnergyFullBtnRemark.activeSelf, "below the maximum the not-full remark shows");

        // the last energy spent, a start offers the energy shop, which sells more
        player.RankedEnergy = 1;
        main = Surrender(StartMatch(main, rank.BtnBeginMatch.gameObject));
        rank = OpenRank(main);
        GameSession.RunUntil("no energy", () => "0/" + player.RankedMaxEnergy == rank.TextEnergyNum.text);
        EventSystem.Click(rank.BtnBeginMatch.gameObject);
        RankEnergyAddPanel shop = null;
        GameSession.RunUntil("energy shop", () => null != (shop = main.PupopPanelTrans.GetComponentInChildren<RankEnergyAddPanel>()));
        Assert.Null(main.PupopPanelTrans.GetComponentInChildren<MatchSelectDeckPanel>());
        EventSystem.Click(shop.BtnSure.gameObject);
        GameSession.RunUntil("energy bought", () => "10/" + player.RankedMaxEnergy == rank.TextEnergyNum.text);

        // the season's third ranked battle ends it: its reward is shown
        main = Surrender(StartMatch(main, rank.BtnBeginMatch.gameObject));
        GameSession.RunUntil("season reward", () =>
        {
            // it queues behind the main scene's sign-in and daily reward panels
            SigninPanel signin = main.PupopPanelTrans.GetComponentInChildren<SigninPanel>();
            if (null != signin)
                EventSystem.Click(signin.BtnClose.gameObject);
            DailyRewardPanel daily = main.PupopPanelTrans.GetComponentInChildren<DailyRewardPanel>();
            if (null != daily)
                EventSystem.Click(daily.BtnClose.gameObject);
            return null != main.PupopPanelTrans.GetComponentInChildren<RankCompleteRewardPanel>();
        });
    }

    [Fact]
    public void RankedConfirmRefusedOrTimedOutLeavesTheQueue()
    {
        MainSceneController main = GameSession.Instance.Main();
        GameObject begin = OpenRank(main).BtnBeginMatch.gameObject;
        foreach (bool refuse in new[] { true, false })
        {
            MatchmakingWaitingPanel waiting = Queue(main, begin);
            MatchmakingConfirmPanel confirm = null;
            GameSession.RunUntil("confirm panel", () => null != (confirm = UIManager.Instance.GlobalCanvas.GetComponentInChildren<MatchmakingConfirmPanel>()));
            if (refuse)
                EventSystem.Click(confirm.BtnRefuse.gameObject);
            // the ranked reject, at once or when the countdown ends, calls the match off before the server's own timeout
            GameSession.RunUntil("confirm closed", () => !confirm.gameObject.activeInHierarchy, refuse ? 2 : GameServer.MatchQueue.ConfirmSeconds + 1);
            GameSession.RunUntil("queue left", () => !waiting.gameObject.activeInHierarchy, 2);
        }
    }

    static RankPanel OpenRank(MainSceneController main)
    {
        EventSystem.Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginRankMatch.gameObject);
        return main.RankMatchPanelGO.GetComponent<RankPanel>();
    }

    /// <summary>Gives up the battle in scene (the one who gives up loses) and goes back to the main scene.</summary>
    static MainSceneController Surrender(GameObject scene)
    {
        BattleHistoryPanel history = null;
        GameSession.RunUntil("battle panels", () => null != (history = scene.GetComponentInChildren<BattleHistoryPanel>()));
        EventSystem.Click(history.BtnSurrender.gameObject);
        DialogConfirmable dialog = null;
        GameSession.RunUntil("surrender confirm", () => null != (dialog = UIManager.Instance.GlobalCanvas.Root.GetComponentInChildren<DialogConfirmable>()));
        EventSystem.Click(dialog.BtnYes.gameObject);
        BattleGameResultPanel result = null;
        GameSession.RunUntil("result after the surrender", () => null != (result = scene.GetComponentInChildren<BattleGameResultPanel>()));
        Assert.True(result.GameResultMarkLost.activeInHierarchy, "the one who gives up loses");
        return Exit(result);
    }

    /// <summary>The result panel's exit: the battle scene goes, the main scene comes back.</summary>
    static MainSceneController Exit(BattleGameResultPanel result)
    {
        EventSystem.Click(result.BtnClose.gameObject);
        GameSession.RunUntil("battle scene closed", () => null == Engine.Find("BattleScene3D"));
        return GameSession.Instance.Main();
    }

    /// <summary>From a begin button through the deck choice into the queue: the waiting panel.</summary>
    static MatchmakingWaitingPanel Queue(MainSceneController main, GameObject begin)
    {
        EventSystem.Click(begin);
        MatchSelectItem deck = null;
        GameSession.RunUntil("deck choice", () => null != (deck = main.PupopPanelTrans.GetComponentInChildren<MatchSelectItem>()));
        EventSystem.Click(deck.BtnSlt.gameObject);
        MatchmakingWaitingPanel waiting = null;
        GameSession.RunUntil("waiting panel", () => null != (waiting = UIManager.Instance.GlobalCanvas.GetComponentInChildren<MatchmakingWaitingPanel>()));
        return waiting;
    }

    /// <summary>From a begin button through the queue and the confirm into the battle scene.</summary>
    static GameObject StartMatch(MainSceneController main, GameObject begin)
    {
        Queue(main, begin);
        MatchmakingConfirmPanel confirm = null;
        GameSession.RunUntil("confirm panel", () => null != (confirm = UIManager.Instance.GlobalCanvas.GetComponentInChildren<MatchmakingConfirmPanel>()));
        EventSystem.Click(confirm.BtnAgree.gameObject);
        GameObject scene = null;
        GameSession.RunUntil("battle scene", () => null != (scene = Engine.Find("BattleScene3D")));
        return scene;
    }
}
