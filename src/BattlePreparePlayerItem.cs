/*
 * Fills one player's entry on the battle loading screen: name, rank trophy icon, a loading marker
 * while the player is not on standby, the leader faction badge and the leader card widgets. Each
 * leader card's tag is recorded when its widget is created and removed when that widget's image
 * callback fires. Each removal asks the owning BattlePlayerLoadingPanel to re-check, so
 * IsLoadLeaderCardFinished becomes true once every image has reported. Init must run before
 * UpdateData so that the panel reference is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattlePreparePlayerItem : BaseUI
{
    public GameObject TweenWidgetGO;
    public Image ImgRankTrophy;
    public Text TextPlayerName;
    public GameObject TextLoadingGO;
    public GameObject LeaderCardPrefab;
    public Transform[] LeaderCardContainers;
    public GameObject[] FactionGOs;
    BattlePlayerInfo _playerInfo;
    public BattlePlayerInfo PlayerInfo
    {
        get
        {
            return _playerInfo;
        }
    }
    int _playerID;
    BattlePlayerLoadingPanel _playerloadingPanel;
    List<int> _cachedLoadLeaderCard = new List<int> (3);
    public bool IsLoadLeaderCardFinished
    {
        get { return _cachedLoadLeaderCard.Count == 0; }
    }


    public void Init(BattlePlayerLoadingPanel playerloadingPanel)
    {
        _playerloadingPanel = playerloadingPanel;
    }
    public void UpdateData(BattlePlayerInfo playerInfo)
    {
        _playerInfo = playerInfo;
        var customGameTeamInfo = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(playerInfo.PlayerID);
        TextPlayerName.text = customGameTeamInfo.PlayerName;
        _playerID = playerInfo.PlayerID;
        var rankTrophy = BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(customGameTeamInfo.rank_lable);
        ImgRankTrophy.sprite = GenericResourceManager.Instance.GetSprite(rankTrophy.spriteName);
        // The trophy image is disabled when no sprite is found for the rank.
        ImgRankTrophy.enabled = null != ImgRankTrophy.sprite;
        UpdateStandbyStat();
        //显示领导人职业
        var leaderInfo = customGameTeamInfo.leaderCards[0];
        CardConfigData leaderData;
        CardConfig.Instance.Get(leaderInfo.cardTag, out leaderData);
        UpdateFaction(leaderData.Faction);
        UpdateLeaderCard(customGameTeamInfo.leaderCards);
     }
    /// <summary>
    /// 更新是否加载中
    /// </summary>
    public void UpdateStandbyStat()
    {
        if (null != TextLoadingGO)
            TextLoadingGO.SetActive(!BattleManager.Instance.IsPlayerStandby(_playerID));
    }
    /// <summary>
    /// 更新领导人职业
    /// </summary>
    void UpdateFaction(GameConst.CardFaction faction)
    {
        int factionIndex = (int)faction;
        for(int i = 0, iMax = FactionGOs.Length; i < iMax; i++)
        {
            // Faction values are 1-based against FactionGOs: value 2 lights index 1 only, and 0 or
            // a value past the array lights none.
            FactionGOs[i].SetActive((factionIndex - 1) == i);
        }
    }

    /// <summary>
    /// 更新领导人列表
    /// </summary>
    void UpdateLeaderCard(List<CardInfo> leaderCards)
    {
        CardConfigData configData;
        for (int i = 0, iMax = leaderCards.Count; i < iMax; i++)
        {
            CardConfig.Instance.Get(leaderCards[i].cardTag, out configData);
            // The i-th leader goes into the i-th container, so there must be at least as many
            // containers as leader cards.
            CreatDescardLeader(new CardBaseInfo(configData), LeaderCardContainers[i]);
        }
    }

    void CreatDescardLeader(CardBaseInfo cardInfo, Transform parent)
    {
        // Duplicate tags get one entry each, and List.Remove drops one entry per callback, so
        // every copy has to report before loading counts as finished.
        _cachedLoadLeaderCard.Add(cardInfo.CardTag);
        BaseDescCardLeader descCardLeader;
        descCardLeader = UIManager.Instance.CreateUI<BaseDescCardLeader>(LeaderCardPrefab, parent);
        descCardLeader.UpdateData(cardInfo);
        descCardLeader.LoadCardImgCallback = (int loadCardTag) => {
            _cachedLoadLeaderCard.Remove(loadCardTag);
            _playerloadingPanel.CheckFinishLoading();
        };
    }
}
