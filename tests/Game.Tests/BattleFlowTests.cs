using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// J18-J20 on the session's start, through the panels as a player clicks them: a casual match from
/// the hub's button (deck, waiting, confirm) into the battle scene, the mulligan, the leader pick
/// and a pass each round until the result panel, then back to the main scene; a ranked match
/// spends energy (shown on the rank panel) and the surrender ends it.
/// </summary>
[Collection("Engine")]
[JobOrder(7)]
public class BattleFlowTests
{
    [Fact]
    public void CasualMatchPlaysToItsResultAndSurrenderEndsARankedOne()
    {
        MainSceneController main = GameSession.Instance.Main();
        GameServer.Player player = GameSession.Instance.Player;
        // ranked opens at level 3: the battles behind it (the casual one's exp comes on top)
        player.GameExp = BaseDataConfig.Ins.PlayerInfoConfigData.GetPlayerExp(3);

        // J18: begin -> deck -> waiting -> the confirm after the stand-in's wait -> agree -> battle
        GameObject scene = StartMatch(main, main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginMatch.gameObject);

        // J20: keep the hand, pick the first leader, then pass on each of our rounds
        BattleConfirmHandCardPanel hand = null;
        GameSession.RunUntil("mulligan", () => null != (hand = scene.GetComponentInChildren<BattleConfirmHandCardPanel>()));
        EventSystem.Click(hand.BtnConfirm.gameObject);
        BattleConfirmPassiveSkillItem leader = null;
        GameSession.RunUntil("leader choice", () => null != (leader = scene.GetComponentInChildren<BattleConfirmPassiveSkillItem>()));
        EventSystem.Click(leader.BtnSelect.gameObject);
        EventSystem.Click(scene.GetComponentInChildren<BattleConfirmHeroPanel>().BtnConfirm.gameObject);
        BattleInfoPanel3D info = scene.GetComponentInChildren<BattleInfoPanel3D>();
        BattleGameResultPanel result = null;
        int passes = 0;
        GameSession.RunUntil("game result", () =>
        {
            BattleInfo battle = BattleManager.Instance.CurBattleInfo;
            if (info.BtnQuitRound.activeInHierarchy && battle.IsCanContinue && !battle.PlayerInfoSelf.IsPassed)
            {
                EventSystem.Click(info.BtnQuitRound);
                passes++;
                GameSession.RunUntil("pass taken", () => battle.PlayerInfoSelf.IsPassed);
            }
            return null != (result = scene.GetComponentInChildren<BattleGameResultPanel>());
        }, 90);
        Assert.True(2 == passes, "one pass a turn: two turns lost");
        Assert.True(result.GameResultMarkLost.activeInHierarchy, "passing every round loses");
        EventSystem.Click(result.BtnCloseGameResultMark.gameObject);
        main = Exit(result);

        // J19: the rank panel shows the energy; a ranked start spends one, surrender ends the battle
        // (the panel's trophy has no star rows in the view data, so its Show stops after the energy)
        EventSystem.Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginRankMatch.gameObject);
        RankPanel rank = main.RankMatchPanelGO.GetComponent<RankPanel>();
        long energy = player.RankedEnergy;
        GameSession.RunUntil("energy on the rank panel", () => energy + "/" + player.RankedMaxEnergy == rank.TextEnergyNum.text);
        scene = StartMatch(main, rank.BtnBeginMatch.gameObject);
        BattleHistoryPanel history = null;
        GameSession.RunUntil("battle panels", () => null != (history = scene.GetComponentInChildren<BattleHistoryPanel>()));
        EventSystem.Click(history.BtnSurrender.gameObject);
        DialogConfirmable dialog = null;
        GameSession.RunUntil("surrender confirm", () => null != (dialog = UIManager.Instance.GlobalCanvas.Root.GetComponentInChildren<DialogConfirmable>()));
        EventSystem.Click(dialog.BtnYes.gameObject);
        GameSession.RunUntil("result after the surrender", () => null != (result = scene.GetComponentInChildren<BattleGameResultPanel>()));
        Assert.True(result.GameResultMarkLost.activeInHierarchy, "the one who gives up loses");
        main = Exit(result);
        EventSystem.Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginRankMatch.gameObject);
        rank = main.RankMatchPanelGO.GetComponent<RankPanel>();
        GameSession.RunUntil("energy spent", () => energy - 1 + "/" + player.RankedMaxEnergy == rank.TextEnergyNum.text);
    }

    /// <summary>The result panel's exit: the battle scene goes, the main scene comes back.</summary>
    static MainSceneController Exit(BattleGameResultPanel result)
    {
        EventSystem.Click(result.BtnClose.gameObject);
        GameSession.RunUntil("battle scene closed", () => null == Engine.Find("BattleScene3D"));
        return GameSession.Instance.Main();
    }

    /// <summary>From a begin button through the deck choice and the confirm into the battle scene.</summary>
    static GameObject StartMatch(MainSceneController main, GameObject begin)
    {
        EventSystem.Click(begin);
        MatchSelectItem deck = null;
        GameSession.RunUntil("deck choice", () => null != (deck = main.PupopPanelTrans.GetComponentInChildren<MatchSelectItem>()));
        EventSystem.Click(deck.BtnSlt.gameObject);
        GlobalCanvas canvas = UIManager.Instance.GlobalCanvas;
        GameSession.RunUntil("waiting panel", () => null != canvas.GetComponentInChildren<MatchmakingWaitingPanel>());
        MatchmakingConfirmPanel confirm = null;
        GameSession.RunUntil("confirm panel", () => null != (confirm = canvas.GetComponentInChildren<MatchmakingConfirmPanel>()));
        EventSystem.Click(confirm.BtnAgree.gameObject);
        GameObject scene = null;
        GameSession.RunUntil("battle scene", () => null != (scene = Engine.Find("BattleScene3D")));
        return scene;
    }
}
