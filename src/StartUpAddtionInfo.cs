/*
 * Copies one player's extra startup data from the server's startup message and derives the deck
 * faction from the first leader card's configuration, leaving kUnknow when there is no leader card
 * or its tag has no config entry.
 */
using System.Collections.Generic;  //include for List.

using s2c = SprotoType.s2c;

/// <summary>
/// 对战开始的附加信息.
/// </summary>
public class StartUpAddtionInfo
{
    /// <summary>
    /// 排名标签.
    /// </summary>
    public int _rank_lable;
    /// <summary>
    /// Read at access time from the current battle's mode: friendly and both matchmaking modes give
    /// -1, any other mode gives the stored label.
    /// </summary>
    public int rank_lable
    {
        get
        {
            var mode = BattleManager.Instance.CurBattleInfo.CurGameMode;
            if (mode == GameConst.GameMode.kFriendly ||
                mode == GameConst.GameMode.kMatchmakingNormal ||
                mode == GameConst.GameMode.kMatchmakingSolo)
            {
                return -1;
            }
            return _rank_lable;
        }
    }

    /// <summary>
    /// 玩家头像ID.
    /// </summary>
    public int playerIconID = -1;
	public int playerTittleID = -1;
    /// <summary>
    /// 领袖.
    /// </summary>
    public List<CardInfo> leaderCards = new List<CardInfo>();

    public int playerID = -1;


    public StartUpAddtionInfo(s2c.gameplay_startup.request.startup_addtion_info baseInfo)
    {
        _rank_lable = (int)baseInfo.rank_label;
        playerIconID = (int)baseInfo.player_icon_id;
        playerTittleID = (int)baseInfo.player_title_id;
        playerID = (int)baseInfo.player_id;
        //领袖.
        for (int i = 0; i < baseInfo.leader_card.Count; i++)
        {
            // Each leader entry keeps only its tag and count.
            CardInfo info = new CardInfo();
            info.cardTag = (int)baseInfo.leader_card[i].card_tag;
            info.cardNum = (int)baseInfo.leader_card[i].num;
            leaderCards.Add(info);
        }

        //名字.
        PlayerName = baseInfo.player_name;

        CardSetFaction = GameConst.CardFaction.kUnknow;

        // Only the first leader card decides the faction; any others are ignored for it.
        if (leaderCards.Count > 0)
        {
            CardConfigData configData;
            if (CardConfig.Instance.Get(leaderCards[0].cardTag, out configData))
            {
                CardSetFaction = configData.Faction;
            }
        }
    }

    public string PlayerName;

    public GameConst.CardFaction CardSetFaction { get; private set; }
}
