/*
 * Shows the ranked season-end result: a season line built from today's date, a trophy for the
 * previous rank mark, and reward items chosen from config by that mark's fight level. Package and
 * card rewards open RecvRewardItemPanel popups. The panel opens on a ranked-reward notification
 * only while MatchmakingManager's show flag is set, and clears that flag afterwards. Init must
 * supply the MainSceneController before the start button is used.
 */
using System.Collections.Generic;
using static Protocol;
using UnityEngine;
using UnityEngine.UI;

public class RankCompleteRewardPanel:BasePopupPanel
{
    [Header("Pref")]
    public GameObject TroPhyPref;
    public GameObject RewardItemPref;

    public Text TextTime;
    public Button BtnClose;
    public Button BtnCloseBG;
    public Button BtnStartNew;

    public Transform TroPhyItemContainer;
    public Transform RewardItemContainer;
    public GameObject RewardLayoutGO;
    public GameObject TextNoRewardGO;

    /// <summary>
    /// Set by Init; OnBtnStartClick uses it to open the rank match panel.
    /// </summary>
    MainSceneController _mainController;

    protected override void InitUI()
    {
        base.InitUI();
    }

    public void Init(MainSceneController controller)
    {
        _mainController = controller;
    }

    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }

        base.Show(show);
    }

    protected override void InitEvent()
    {
        BtnStartNew.onClick.AddListener(OnBtnStartClick);
        BtnClose.onClick.AddListener(OnBtnClostClick);
        BtnCloseBG.onClick.AddListener(OnBtnClostClick);
        EventDispatcher.Instance.RegistEvent<s2c.matchmaking_notify_ranked_game_reward>(OnNotifyLastSeason);
        EventDispatcher.Instance.RegistEvent<s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);
        base.InitEvent();
    }

    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<s2c.matchmaking_notify_ranked_game_reward>(OnNotifyLastSeason);
        EventDispatcher.Instance.RemoveEvent<s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);
        base.RemoveEvent();
    }

    public void UpdatePanel()
    {
        // The season text takes the current year and the current month.
        int year = System.DateTime.Today.Year;
        int nextseason = System.DateTime.Now.Month - 0;
        TextTime.text = GameMsgManager.GetMsg("Ranking", "season_desc", year.ToString(), nextseason.ToString());

        // A previous mark whose fight level is above 17 shows the no-reward text and hides the
        // reward container's parent.
        if (BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(MatchmakingManager.Instance.CurRankCompletedInfo.prefRankMark).curFightLevel > 17)
        {
            TextNoRewardGO.SetActive(true);
            RewardItemContainer.parent.gameObject.SetActive(false);
        }
        else
        {
            TextNoRewardGO.SetActive(false);
            RewardItemContainer.parent.gameObject.SetActive(true);
        }

        UpdatePanelRewardShow();
    }

    RankTrophy CreateRankingTrophyItem(int PrefStarNUm)
    {
        RankTrophy item = UIManager.Instance.CreateUI<RankTrophy>(TroPhyPref, TroPhyItemContainer);
        item.UpdateRankCompletePanel(PrefStarNUm);
        return item;
    }

    public void UpdatePanelRewardShow()
    {
        // Both containers are cleared first so a repeat show does not stack items. With no
        // completion info, the trophy for mark 0 is shown.
        Util.ClearChild(TroPhyItemContainer);
        if (MatchmakingManager.Instance.CurRankCompletedInfo != null)
        {
            CreateRankingTrophyItem(MatchmakingManager.Instance.CurRankCompletedInfo.prefRankMark);
        }
        else
        {
            CreateRankingTrophyItem(0);
        }

        Util.ClearChild(RewardItemContainer);
        if (MatchmakingManager.Instance.CurRankCompletedInfo != null)
        {
            RewardLayoutGO.SetActive(true);
            CreateCompleteReward(MatchmakingManager.Instance.CurRankCompletedInfo.prefRankMark, RewardItemContainer);

            if (MatchmakingManager.Instance.CurRankCompletedInfo.packageNum > 0)
            {
                // Package type 1 maps to item config tag 11 and type 3 to tag 12. Other types keep
                // 0, and the popup opens only if the resulting ItemTag is above 0.
                int tag = 0;
                switch (MatchmakingManager.Instance.CurRankCompletedInfo.packageType)
                {
                    case 1:
                        tag = 11;
                        break;
                    case 3:
                        tag = 12;
                        break;
                    default:
                        break;
                }
                BaseDataConfig.ItemConfigData.KeyValueData data = BaseDataConfig.Ins.ItemConfig.GetItemConfigData(tag);
                SystemItemInfo itemInfo = new SystemItemInfo(data.ItemTag, MatchmakingManager.Instance.CurRankCompletedInfo.packageNum);
                if (itemInfo.ItemTag > 0)
                {
                    List<SystemItemInfo> list = new List<SystemItemInfo>();
                    list.Add(itemInfo);
                    UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, list);
                }
            }

            // A card reward opens its own popup with one copy of the card.
            if (MatchmakingManager.Instance.CurRankCompletedInfo.cardTag > 0)
            {
                List<CardInfo> list = new List<CardInfo>();
                list.Add(new CardInfo(MatchmakingManager.Instance.CurRankCompletedInfo.cardTag, 1));
                UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, list);
            }
        }
    }

    void CreateCompleteReward(int curStarNum, Transform container)
    {
        BaseDataConfig.RankStarConfigData.keyValueDetailData lsData = BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(curStarNum);
        BaseDataConfig.RewardRemindConfigData.keyValueData[] RewardArray = BaseDataConfig.Ins.RankRewardRemindConfig.RewardRemindConfigArray;
        // Fight level selects the reward row: above 12 uses row 0, 8 to 12 uses row 1, 3 to 7 uses
        // row 2, and 2 or less uses row 3. For example, level 10 gives RewardArray[1].
        if (lsData.curFightLevel > 17)
        {
            CreateRewardRemaindItem(RewardArray[0], container);
        }
        else if (lsData.curFightLevel <= 17 && lsData.curFightLevel > 12)
        {
            CreateRewardRemaindItem(RewardArray[0], container);
        }
        else if (lsData.curFightLevel <= 12 && lsData.curFightLevel > 7)
        {
            CreateRewardRemaindItem(RewardArray[1], container);
        }
        else if (lsData.curFightLevel <= 7 && lsData.curFightLevel > 2)
        {
            CreateRewardRemaindItem(RewardArray[2], container);
        }
        else if (lsData.curFightLevel <= 2)
        {
            CreateRewardRemaindItem(RewardArray[3], container);
        }
    }

    void CreateRewardRemaindItem(BaseDataConfig.RewardRemindConfigData.keyValueData data, Transform  parent)
    {
        if (data.rewardDetailData.Length > 0)
        {
            // Each detail entry becomes one RewardItem. A count of 3 is shown as "x3".
            for (int n = 0; n < data.rewardDetailData.Length; n++)
            {
                CreateGenerRewardItem(data.rewardDetailData[n], parent);
            }
        }
    }

    RewardItem CreateGenerRewardItem(BaseDataConfig.RewardRemindConfigData.keyValueDetailData data, Transform parent)
    {
        RewardItem item = UIManager.Instance.CreateUI<RewardItem>(RewardItemPref , parent);
        item.TextNum.text = string.Format("x{0}", data.itemCount);
        item.UpdateImage(data.spriteName);
        // The item is tagged as a system item carrying the config's tag and count.
        item.SetCurItemType(GameConst.RewardItemType.SysItem, new SystemItemInfo(data.itemTag, data.itemCount));
        return item;
    }

    private void OnBtnStartClick() {
        _mainController.ShowRankMatchPanel(true);
        Show(false);
    }

    private void OnBtnClostClick()
    {
        Show(false);
    }

    object OnNotifyLastSeason(string eventName, params object[] args)
    {
        // Ignored unless the flag is set. Clearing it after showing keeps later notifications from
        // reopening the panel until the flag is set again.
        if (!MatchmakingManager.Instance.HasShowRankCompleted)
        {
            return null;
        }

        Show(true);
        MatchmakingManager.Instance.SetHaseShowRancompleted(false);
        return null;
    }

    object OnNotifyPlayerInfo(string eventName, params object[] args)
    {
        // Stores the player's ranked game ranking in preferences under the ranking key whenever
        // base info arrives.
        Util.SetInt(GameConst.PREF_PLAYER_GAME_RANKGING, InfoManager.Instance.CurPlayerInfo.MatchmakingRankedGameRanking, true);
        return null;
    }
}
