using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// Single mode and the faction war on the session's start, walking the jobs in order: a chapter's levels, the deck
/// preview, a solo level's battle won and its faction exp and reward panel; the newbie level's
/// recorded tutorial battle played to its end; the faction war map from the server, a stronghold's
/// detail and an attack that spends loyal points; back on the home panel for the next class.
/// </summary>
[Collection("Engine")]
[JobOrder(8)]
public class SingleModeTests
{
    [Fact]
    public void CampaignTutorialAndFactionWarRunFromTheStart()
    {
        MainSceneController main = GameSession.Instance.Main();
        GameServer.Player player = GameSession.Instance.Player;
        // A player with the battles behind it that faction war asks for (level 5).
        player.GameExp = Math.Max(player.GameExp, BaseDataConfig.Ins.PlayerInfoConfigData.GetPlayerExp(5));
        long shuExp = player.FactionExp[(int)GameConst.CardFaction.kShu - 1];

        // The home tab
        EventSystem.Click(main.TglHome.gameObject);
        GameSession.RunUntil("home tab", () => main.MainScenePanelGO.activeInHierarchy);

        // level 102 has no chapter reward in this run: its preview shows none of the one before
        BaseDataConfig.SingleModeConfigData.keyValueData[] levelConfig = BaseDataConfig.Ins.SingleModeConfig.SingleModeConfigArray;
        int noReward = Array.FindIndex(levelConfig, l => 102 == l.kServerID);
        BaseDataConfig.SingleModeConfigData.RewardItem[] rewards = levelConfig[noReward].CurChapterReward;
        levelConfig[noReward].CurChapterReward = new BaseDataConfig.SingleModeConfigData.RewardItem[0];

        // single mode -> the Shu chapter's levels -> deck preview -> battle
        EventSystem.Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginSingleMode.gameObject);
        SingleModePanel single = main.SingleModePanelGO.GetComponent<SingleModePanel>();
        GameSession.RunUntil("single mode panel", () => single.IsShowing);
        EventSystem.Click(single.TogShu.gameObject);
        SingleLevelItem[] levels = single.TogShu.transform.parent.GetComponentsInChildren<SingleLevelItem>();
        Assert.Equal(new[] { "Single_Mode_101_title", "Single_Mode_102_title" }.Select(k => GameMsgManager.GetMsg("singleMode", k)),
            levels.Select(l => l.TextTittle.text));
        SingleDeckScanPanel scan = single.DeckScanPanelGO.GetComponent<SingleDeckScanPanel>();
        foreach (SingleLevelItem level in new[] { levels[0], levels[1], levels[0] })
        {
            if (scan.IsShowing)
            {
                EventSystem.Click(scan.BtnClose.gameObject);
                GameSession.RunUntil("deck preview closed", () => !scan.IsShowing);
            }
            EventSystem.Click(level.BtnShowCardGroup.gameObject);
            GameSession.RunUntil("deck preview", () => scan.IsShowing && null != scan.GetComponentInChildren<DeckCardLeader>());
            Assert.Equal(level == levels[1] ? 0 : 1, scan.RewaidContainer.GetComponentsInChildren<RewardItem>().Length);
        }
        levelConfig[noReward].CurChapterReward = rewards;
        Assert.Equal("3", scan.TextTotalCardNum.text);
        EventSystem.Click(scan.BtnEneterBattle.gameObject);
        MatchSelectItem deck = null;
        GameSession.RunUntil("deck choice", () => null != (deck = main.PupopPanelTrans.GetComponentInChildren<MatchSelectItem>()));
        EventSystem.Click(deck.BtnSlt.gameObject);
        PlaySoloBattle();

        // back home the faction exp panel shows the level's exp (Shu) and the reward
        main = GameSession.Instance.Main();
        SingleModeForceEXPPanel exp = null;
        GameSession.RunUntil("faction exp panel", () => CloseSignin(main) && null != (exp = main.PupopPanelTrans.GetComponentInChildren<SingleModeForceEXPPanel>())
            && exp.RewardPanelGO.activeInHierarchy);
        Assert.Equal(shuExp + 10, player.FactionExp[(int)GameConst.CardFaction.kShu - 1]);
        Assert.Equal((shuExp + 10) + "/100", exp.TextCurEXPLevel.text);
        Assert.True(GameSession.Shows(exp.ItemContainer.gameObject, "x" + GameServer.Mission.WinDust), "the reward's dust is shown");
        Assert.Contains(102L, player.UnlockedLevels);

        // the newbie level replays the recorded tutorial battle to its end
        EventSystem.Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnBeginSingleMode.gameObject);
        single = main.SingleModePanelGO.GetComponent<SingleModePanel>();
        GameSession.RunUntil("single mode panel", () => single.IsShowing);
        EventSystem.Click(single.TogNewBie.gameObject);
        EventSystem.Click(single.TogNewBie.transform.parent.GetComponentInChildren<SingleLevelItem>().BtnEnterBattle.gameObject);
        Assert.True(GuideManager.Instance.IsGuideBattleActive);
        GameSession.RunUntil("tutorial battle scene", () => null != Engine.Find("BattleScene3D"));
        Assert.NotNull(Engine.Find("BattleScene3D").GetComponentInChildren<GuideBattleController>());
        GameSession.RunUntil("tutorial battle result", () => null != Engine.Find("BattleScene3D").GetComponentInChildren<BattleGameResultPanel>(), 90);
        GameSession.RunUntil("record played through", () => !GuideManager.Instance.IsGuideBattleActive && 1 == player.GuideBattleLevel);
        main = GameSession.Instance.Main();

        // faction war map from the server -> stronghold 4 -> detail -> attack with loyal points
        EventSystem.Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnFactionWarPanel.gameObject);
        FactionWarMapPanel map = main.FactionWarPanelGO.GetComponent<FactionWarMapPanel>();
        GameSession.RunUntil("faction war map", () => map.IsShowing && FactionWarManager.Ins.LastRefreshTimeStampMapPanel > 0
            && map.TextPlayerPoint.text == player.LoyalPoint.ToString());
        FactionWarStrongholdItem node = map.MapRootGO.GetComponentsInChildren<FactionWarStrongholdItem>().First(n => n.ID == 4);
        EventSystem.Click(node.BtnNode.gameObject);
        FactionWarDetailPanel detail = null;
        GameSession.RunUntil("stronghold detail", () => null != (detail = map.GetComponentInChildren<FactionWarDetailPanel>()) && detail.IsShowing);
        long points = player.LoyalPoint;
        int cost = BaseDataConfig.Ins.FactionWarConfig.PlayerAttackLevelPoints[1];
        EventSystem.Click(detail.BtnsAttack[1].gameObject);
        GameSession.RunUntil("loyal points spent", () => detail.TextPlayerPoint.text == (points - cost).ToString());
        Assert.Equal(points - cost, player.LoyalPoint);
        Assert.True(GameSession.Shows(detail.DetailPointItemContainer.gameObject,
            GameMsgManager.GetMsg("FactionWar", "faction_point_desc", GameMsgManager.Instance.GetFactionMsg(InfoManager.Instance.CurPlayerInfo.FactionWarFaction), cost)));
        EventSystem.Click(detail.BtnClose.gameObject);
        EventSystem.Click(map.BtnClose.gameObject);
        GameSession.RunUntil("home panel", () => !map.IsShowing);
    }

    /// <summary>
    /// Keeps the hand and takes the first leader on the prepare panels; then, each own round, plays
    /// (through the requests the battle UI sends) the strongest own-row unit, or passes once ahead
    /// of an opponent that has passed. The level's three-card AI deck runs out and loses.
    /// </summary>
    static void PlaySoloBattle()
    {
        GameSession.RunUntil("battle scene", () => null != Engine.Find("BattleScene3D"));
        BattlePreparePanel prepare = null;
        GameSession.RunUntil("hand to keep", () => null != (prepare = Engine.Find("BattleScene3D").GetComponentInChildren<BattlePreparePanel>())
            && prepare.ConfirmHandCardPanelGO.activeInHierarchy);
        EventSystem.Click(prepare.ConfirmHandCardPanelGO.GetComponent<BattleConfirmHandCardPanel>().BtnConfirm.gameObject);
        BattleConfirmHeroPanel hero = prepare.ConfirmHeroPanelGO.GetComponent<BattleConfirmHeroPanel>();
        BattleConfirmPassiveSkillItem leader = null;
        GameSession.RunUntil("leader choice", () => null != (leader = hero.PassiveSkillItemContainer.GetComponentInChildren<BattleConfirmPassiveSkillItem>()));
        EventSystem.Click(leader.BtnSelect.gameObject);
        EventSystem.Click(hero.BtnConfirm.gameObject);
        bool waiting = false;
        Stopwatch since = Stopwatch.StartNew();
        GameSession.RunUntil("battle result", () =>
        {
            BattleInfo battle = BattleManager.Instance.CurBattleInfo;
            if (null != Engine.Find("BattleScene3D").GetComponentInChildren<BattleGameResultPanel>())
                return true;
            BattlePlayerInfo self = battle.PlayerInfoSelf, enemy = battle.PlayerInfoEnemy;
            if (waiting || since.Elapsed.TotalSeconds < 0.5 || battle.CurRoundPlayerID != self.PlayerID || 0 == battle.AvailableActionList.Count)
                return false;
            waiting = true;
            since.Restart();
            BattleCardInfo card = self.HandCardInfoList.Where(c => battle.CheckCardAvailable(c) && c.Role.Contains(1))
                .OrderByDescending(c => c.CardPower).FirstOrDefault();
            if (0 != card.CardID && !(self.RoundPower > enemy.RoundPower && enemy.IsPassed))
                BattleManager.Instance.RPCGameplayUseCardReq(card.CardID, new List<int>(), null, (int)card.AvailableField[0], 0, self.PlayerID, rsp => waiting = false);
            else
                BattleManager.Instance.RPCGameplayContinueReq(rsp => waiting = false);
            return false;
        }, 180);
    }

    /// <summary>
    /// Closes the home's daily sign-in pop-up, queued before the other home pop-ups; always true.
    /// </summary>
    static bool CloseSignin(MainSceneController main)
    {
        SigninPanel signin = main.PupopPanelTrans.GetComponentInChildren<SigninPanel>();
        if (null != signin && signin.IsShowing)
            EventSystem.Click(signin.BtnClose.gameObject);
        return true;
    }
}
