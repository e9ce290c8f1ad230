/*
 * A snapshot of the signed-in player's account from a base-info record: currencies, daily task
 * progress, sign-in counts, mission unlocks, ranked stats, guide state, card packages, faction war
 * state and experience. The constructor reads InfoManager's current instance, if there is one, to
 * carry the previous daily task point forward for an animation. Level comes from BaseDataConfig,
 * and the daily reward check uses the configured maximum task level. Apart from the inherited
 * UpdateStat, CostFactionPoint is the only method here that changes state, and it raises the
 * base-info event itself afterwards.
 */
using System;
using System.Collections.Generic;
using s2c = SprotoType.s2c;

public class PlayerInfo : PlayerBaseInfo
{

    public int Copper { get; private set; }
    public int Gold { get; private set; }
    public int Dust { get; private set; }
    public int Stone { get; private set; }
    public int Vip { get; private set; }
    public int VipEndTime { get; private set; }
    public int DailyTaskLevel { get; private set; }
    public int DailyTaskPoint { get; private set; }

    //成就界面获取经验动画需要
    public int DailyTaskPrevPoint { get; private set; }

    public int DailyTaskAvailablePoint { get; private set; }
    public int DailyTaskMaxPoint { get; private set; }
    public int DailyNextCardRewardCost { get; private set; }

    /// <summary>
    /// An entry of 0 makes IsGetAllDailyReward return false.
    /// </summary>
    public List<int> DailyCardRewardPool { get; private set; }

    public int SigninRewardCount { get; private set; }
    public int SigninMaxRewardCount { get; private set; }
    public int SigninContinuityCount { get; private set; }

    public int PlayerTitleID { get; private set; }
    public int PlayerIconID { get; private set; }

    public List<int> UnlockMissionLevel { get; private set; }
    public List<int> RewardableMissionLevel { get; private set; }

    public int MatchmakingRankedMark { get; private set; }
    public int MatchmakingRankedHighestMark { get; private set; }
    public int MatchmakingRankedMaxEnergy { get; private set; }
    public int MatchmakingRankedEnergy { get; private set; }
    public int MatchmakingRankedGameRanking { get; private set; }

    public bool GuideEnable { get; private set; }
    public bool GuideAllFinished { get; private set; }
    public int GuideIndex { get; private set; }
    
    public List<MissionEXPInfo> MissionFactionExp { get; private set; }
    public int MissionMaxEXP { get; private set; }
    public GameConst.CardFaction MissionFreeFaction { get; private set; }

    public int CardFragment { get; private set; }
    

    //卡包信息
    public List<CardPackageInfo> CardPackageList;

    public GameConst.CardFaction FactionWarFaction { get; private set; }
    public int FactionWarLoyalPoint { get; private set; }

    public int PlayerExp { get; private set; }
    public int PlayerLevel { get; private set; }

    #region 卡包相关
    public PlayerInfo(s2c.system_notify_player_base_info.request.player_base_info baseInfo)
    {
        _playerID = (int)baseInfo.player_id;
        _playerName = baseInfo.name;
        // The player's own status is always Online when built here.
        _playerStat = PlayerStatusEnum.Online;
        Copper = (int)baseInfo.copper;
        Gold = (int)baseInfo.gold;
        Dust = (int)baseInfo.dust;
        Stone = (int)baseInfo.stone;
        Vip = (int)baseInfo.vip;
        VipEndTime = (int)baseInfo.vip_end_time;

        if (baseInfo.HasCard_package_num_list)
        {
            int i = 0;
            int count = baseInfo.card_package_num_list.Count;
            CardPackageList = new List<CardPackageInfo>(count);
            for (; i < count; i++)
                CardPackageList.Add(new CardPackageInfo(baseInfo.card_package_num_list[i]));
        }
        else
        {
            CardPackageList = new List<CardPackageInfo>(0);
        }

        DailyTaskLevel = (int)baseInfo.daily_task_level;
        DailyTaskPoint = (int)baseInfo.daily_task_point;
        DailyTaskAvailablePoint = (int)baseInfo.daily_avilable_task_point;
        DailyTaskMaxPoint = (int)baseInfo.daily_task_max_point;
        DailyNextCardRewardCost = (int)baseInfo.daily_next_card_reward_cost;

        // If the point moved, or the old point was already at the max, the old point becomes the
        // previous point; otherwise the older previous point is kept. Example: old 40 and new 60
        // give 40, and a later record still at 60 keeps 40. With no earlier info the previous
        // point equals the current one.
        if (InfoManager.Instance.CurPlayerInfo != null)
        {
            if (DailyTaskPoint != InfoManager.Instance.CurPlayerInfo.DailyTaskPoint ||
                InfoManager.Instance.CurPlayerInfo.DailyTaskPoint == DailyTaskMaxPoint)
                DailyTaskPrevPoint = InfoManager.Instance.CurPlayerInfo.DailyTaskPoint;
            else
                DailyTaskPrevPoint = InfoManager.Instance.CurPlayerInfo.DailyTaskPrevPoint;
        }
        else
        {
            DailyTaskPrevPoint = DailyTaskPoint;
        }

        DailyCardRewardPool = Util.ConvertList(baseInfo.daily_card_reward_pool, true);

        SigninRewardCount = (int)baseInfo.sign_reward_count;
        SigninMaxRewardCount = (int)baseInfo.sign_max_reward_count;
        SigninContinuityCount = (int)baseInfo.continuity_login_count;

        PlayerTitleID = (int)baseInfo.player_title_id;
        PlayerIconID = (int)baseInfo.player_icon_id;

        UnlockMissionLevel = Util.ConvertList(baseInfo.unlock_mission_level, true);
        RewardableMissionLevel = Util.ConvertList(baseInfo.rewardable_mission_level, true);

        MatchmakingRankedMark = (int)baseInfo.matchmaking_ranked_mark;
        MatchmakingRankedHighestMark = (int)baseInfo.matchmaking_ranked_highest_mark;
        MatchmakingRankedMaxEnergy = (int)baseInfo.matchmaking_ranked_max_energy;
        MatchmakingRankedEnergy = (int)baseInfo.matchmaking_ranked_energy;
        MatchmakingRankedGameRanking = (int)baseInfo.matchmaking_ranked_game_ranking;

        GuideEnable = baseInfo.guide_enable;
        GuideAllFinished = baseInfo.guide_all_finished;
        GuideIndex = (int)baseInfo.guide_current_index;
        
        // An absent faction experience list becomes an empty list so GetFactionEXP and
        // HasChapterDone can read Count.
        if (baseInfo.HasMission_faction_exp)
        {
            MissionFactionExp = new List<MissionEXPInfo>();
            MissionEXPInfo info;
            for (int i = 0; i < baseInfo.mission_faction_exp.Count; i++)
            {
                info = new MissionEXPInfo(baseInfo.mission_faction_exp[i]);
                MissionFactionExp.Add(info);
            }
        }
        else
        {
            MissionFactionExp = new List<MissionEXPInfo>(0);
        }
        
        MissionMaxEXP = (int)baseInfo.mission_max_exp;
        MissionFreeFaction = (GameConst.CardFaction) baseInfo.mission_free_faction;

        CardFragment = (int )baseInfo.card_fragment;
        
        FactionWarFaction = (GameConst.CardFaction)baseInfo.faction_war_faction;
        FactionWarLoyalPoint = (int)baseInfo.faction_war_loyalpoint;
        
        PlayerExp = (int)baseInfo.game_exp;
        // Level is derived from total experience through the player config.
        PlayerLevel = BaseDataConfig.Ins.PlayerInfoConfigData.GetPlayerLevel(PlayerExp);
        
        #region talkingdata角色信息扩展
        // Analytics calls are wrapped so that any exception is swallowed and the constructor still
        // completes.
        try
        {
            var inst = TalkingDataSDKHelper.Instance.OriginPlayerCount;
            inst.SetAccountName(_playerName);
            inst.SetLevel(PlayerLevel);
        }
        catch(Exception)
        {
            //ignore
        }
        #endregion
    }

    #endregion

    /// <summary>
    /// Any money type other than copper returns Gold.
    /// </summary>
    public int GetMoney(GameConst.MoneyType moneyType)
    {
        return moneyType == GameConst.MoneyType.kCopper ? Copper : Gold;
    }

    public bool HasMissionLevelUnlock(int level)
    {
        // -1 counts as always unlocked; any other level must appear in the unlock list.
        if (level == -1)
            return true;
        
        if (UnlockMissionLevel.Count < 0)
            return false;
        return UnlockMissionLevel.Contains(level);
    }

    public bool CanMissionLevelRewardable(int level)
    {
        if (RewardableMissionLevel.Count < 0)
            return false;
        return RewardableMissionLevel.Contains(level);
    }

    /// <summary>
    /// A chapter counts as done when its faction experience equals the max. Shu reads faction 3, Wu
    /// 2, Wei 1.
    /// </summary>
    public bool HasChapterDone(SingleModeChapter chapter)
    {
        // With no unlocked mission levels no chapter counts as done, whatever the experience list
        // holds.
        if (UnlockMissionLevel.Count <= 0)
            return false;
        if (chapter == SingleModeChapter.kNone)
            return false;
        switch (chapter)
        {
            case SingleModeChapter.kShu:
                return GetFactionEXP(3) == MissionMaxEXP;
            case SingleModeChapter.kWu:
                return GetFactionEXP(2) == MissionMaxEXP;
            case SingleModeChapter.kWei:
                return GetFactionEXP(1) == MissionMaxEXP;
        }
        return false;
    }

    /// <summary>
    /// Returns the experience of the first entry for the faction, or 0 when none matches, so an
    /// absent faction counts as done only when MissionMaxEXP is also 0.
    /// </summary>
    public int GetFactionEXP(int faction)
    {
        int exp = 0;
        for (int i = 0; i < MissionFactionExp.Count; i++)
        {
            if (MissionFactionExp[i].faction == faction)
            {
                exp = MissionFactionExp[i].exp;
                break;
            }
        }
        return exp;
    }

    /// <summary>
    /// 返回卡包相关的数量
    /// </summary>
    /// <param name="cardBagType"></param>
    /// <returns></returns>
    public int HasCardBagWithType(int cardBagType)
    {
        // Counts list entries with the given type, not their Num values: two entries of type 3
        // with Num 5 each give 2.
        int hasCardBagCount = 0;
        if (CardPackageList.Count > 0)
        {
            for (int i = 0; i < CardPackageList.Count; i++)
            {
                if (CardPackageList[i].PackageType == cardBagType)
                {
                    hasCardBagCount++;
                }
            }
            return hasCardBagCount;
        }
        return hasCardBagCount;
    }

    #region 任务每日三倍奖励动画相关
    public bool IsGetAllDailyReward()
    {
        // True only when the previous daily point sits at the max, the task level equals the
        // configured maximum and every reward pool slot is non-zero; an empty pool passes the last
        // check.
        if (DailyTaskPrevPoint != DailyTaskMaxPoint || DailyTaskLevel != BaseDataConfig.Ins.DailyRewardConfig.DailyTaskLevelMax)
            return false;

        for (int i = DailyCardRewardPool.Count - 1; i >= 0; i--)
        {
            if (DailyCardRewardPool[i] == 0)
                return false;
        }

        return true;
    }
    #endregion
    
    public void CostFactionPoint(int point)
    {
        // Subtracts and clamps at 0, so 30 points minus a cost of 50 leaves 0. A zero cost returns
        // early with no event, and a negative cost raises the points.
        if (point == 0)
            return;

        FactionWarLoyalPoint -= point;
        if (FactionWarLoyalPoint < 0)
        {
            FactionWarLoyalPoint = 0;
        }
        
        //手动派发事件
        NotifyUpdatePlayerInfo();
    }

    private void NotifyUpdatePlayerInfo()
    {
        // Dispatches the base-info event with a null payload, so listeners get no record in the
        // event argument.
        EventDispatcher.Instance.DispatchEvent<Protocol.s2c.system_notify_player_base_info>(null);
    }
}
