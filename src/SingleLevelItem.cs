/*
 * Fills one level row of a single-mode chapter from a config entry and wires the row's three
 * buttons. UpdateLevelItem stores the entry in curData. It picks the title and description texts:
 * fixed guide keys for the first two newbie missions, server-id keys for all others. It also sets
 * the check marks and the reward button from the player's unlock and reward state for this level
 * and the next one. The button handlers read curData. Enter starts a guide battle for newbie
 * levels, the deck button asks the owning panel (set by Init) to open the deck preview, and the
 * reward button sends a server request and shows what comes back.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SingleLevelItem : BaseUI
{
    #region 数据

    public GameObject GenerRewardPref;

    public Text TextTittle;
    public Text TextDes;
    public Text TextBtnRewardGet;

    //是否已领取
    public Text TextBtnRewardNotGet;

    public Button BtnEnterBattle;

    public Button BtnShowCardGroup;

    public Button BtnGetReward;

    public GameObject CheckGO;
    
    public GameObject UnCheckGO;
    
    public GameObject HasDoneCheckGO;

    public Transform RewaidContainer;
    public GameObject EXPGO;
    public Text TextEXP;

    #endregion

    /// <summary>
    /// Owning chapter item, set by Init. OnBtnShowCardGroup reaches the SingleModePanel through it,
    /// so Init must run before that button is pressed.
    /// </summary>
    private SingleModeTogItem _singModeTogItemPanel;

    public void Init(SingleModeTogItem singItemPanel)
    {
        _singModeTogItemPanel = singItemPanel;
    }

    /// <summary>
    /// Listeners are added once here. Every handler reads curData, so UpdateLevelItem must have run
    /// before any click.
    /// </summary>
    protected override void InitEvent()
    {
        BtnEnterBattle.onClick.AddListener(OnBtnEnterBattle);
        BtnShowCardGroup.onClick.AddListener(OnBtnShowCardGroup);
        BtnGetReward.onClick.AddListener(OnBtnGetReward);

        base.InitEvent();
    }

    /// <summary>
    /// Config entry passed to the last UpdateLevelItem call; all three button handlers act on it.
    /// </summary>
    BaseDataConfig.SingleModeConfigData.keyValueData curData;

    public void UpdateLevelItem(BaseDataConfig.SingleModeConfigData.keyValueData data)
    {
        curData = data;
        if (data.kChapter == SingleModeChapter.kNewBie && data.kMissonOrder == 1)
        {
            TextTittle.text = GameMsgManager.GetMsg("GuideMode", "Guide_mission_1_title");
            TextDes.text = GameMsgManager.GetMsg("GuideMode", "Guide_mission_1_desc");
        }
        else if (data.kChapter == SingleModeChapter.kNewBie && data.kMissonOrder == 2)
        {
            TextTittle.text = GameMsgManager.GetMsg("GuideMode", "Guide_mission_2_title");
            TextDes.text = GameMsgManager.GetMsg("GuideMode", "Guide_mission_2_desc");
        }
        else
        {
            TextTittle.text = GameMsgManager.GetMsg("singleMode", string.Format("Single_Mode_{0}_title", data.kServerID));
            TextDes.text = GameMsgManager.GetMsg("singleMode", string.Format("Single_Mode_{0}_desc", data.kServerID));
        }

        // kGetReward only decides whether the reward button exists; whether it can be pressed is
        // set further down from the player's reward state.
        BtnGetReward.gameObject.SetActive(data.kGetReward);

        // Three player queries: whether this level's reward can be claimed, whether the next
        // server id (kServerID + 1) is unlocked, and whether this level is unlocked.
        bool canRewardable = InfoManager.Instance.CurPlayerInfo.CanMissionLevelRewardable(data.kServerID);
        bool nextUnlocked = InfoManager.Instance.CurPlayerInfo.HasMissionLevelUnlock(data.kServerID + 1);
        bool curUnlocked = InfoManager.Instance.CurPlayerInfo.HasMissionLevelUnlock(data.kServerID);
        
        // A level counts as done when the following level is unlocked, unless its server id is -1.
        // Example: with kServerID 5 and level 6 unlocked, HasDoneCheckGO shows and both other
        // marks hide.
        bool streak = nextUnlocked && data.kServerID != -1 ? true : false;

        // The three marks may be absent from the prefab, hence the null checks. Of those present,
        // exactly one ends up active.
        if (null != CheckGO)
        {
            CheckGO.SetActive(curUnlocked && !streak);
        }

        if(null != UnCheckGO)
        {
            UnCheckGO.SetActive(!curUnlocked && !streak);
        }

        if(null != HasDoneCheckGO)
        {
            HasDoneCheckGO.SetActive(streak);
        }

        BtnGetReward.interactable = canRewardable;

        // Only three unlock/reward combinations set a label here; any other combination keeps the
        // text from the previous update. A claimable reward writes TextBtnRewardGet, the other
        // cases write TextBtnRewardNotGet.
        if(canRewardable && curUnlocked && nextUnlocked)
        {
            TextBtnRewardGet.text = GameMsgManager.GetMsg("singleMode", "Reward_button_1");
        }
        else if(!canRewardable && curUnlocked && nextUnlocked)
        {
            TextBtnRewardNotGet.text = GameMsgManager.GetMsg("singleMode", "Reward_button_2");
        }
        else if(curUnlocked && !nextUnlocked && !canRewardable)
        {
            TextBtnRewardNotGet.text = GameMsgManager.GetMsg("singleMode", "Reward_button_1");
        }

        // A locked level always gets the Reward_button_1 text on the not-got label, applied after
        // the branch above.
        if(!curUnlocked)
        {
            TextBtnRewardNotGet.text = GameMsgManager.GetMsg("singleMode", "Reward_button_1");
        }

        //处理是否有卡组按钮
        bool containNewBie = data.kChapter == SingleModeChapter.kNewBie;

        // The description only shows for newbie levels. The deck button only shows outside the
        // newbie chapter, and only when the level has at least one leader or other card tag.
        TextDes.gameObject.SetActive(containNewBie);
        BtnShowCardGroup.gameObject.SetActive(!containNewBie && (data.kLeaderCardTag.Count > 0 || data.kOtherCardTag.Count > 0));

        // The experience badge shows only for a positive CurShuLian, while its text is set either
        // way.
        EXPGO.SetActive(data.CurShuLian > 0);
        TextEXP.text = data.CurShuLian.ToString();
            
    }

    private void OnBtnEnterBattle()
    {
        // Only newbie levels start a battle here. Mission order is cast straight to the guide
        // battle level, so order 1 becomes enum value 1.
        if (curData.kChapter == SingleModeChapter.kNewBie)
        {
            var guideType = GuideManager.Instance.StartGuideBattle((GuideConst.GuideBattleLevel)curData.kMissonOrder);

            if (guideType)
            {
                // The entry is stored as the previous single-mode data only when StartGuideBattle
                // returns true.
                InfoManager.Instance.SetPrevSingleModeData(curData);
            }
        }
    }

    private void OnBtnShowCardGroup()
    {
        if (curData.kLeaderCardTag.Count < 0 || curData.kOtherCardTag.Count < 0)
        {
            DYLogger.Log("当前关卡无对应卡组预览信息，关卡ID为" + curData.kServerID, null);
            return;
        }

        // The preview opens through the owning chapter item's panel, which receives both this
        // level's data and the chapter item.
        _singModeTogItemPanel.SingleModePanel.ShowDeckScanPanel(curData, _singModeTogItemPanel);
    }

    private void OnBtnGetReward()
    {
        // Asks the server to claim this level's reward; the callback receives the response object.
        MissionManager.Instance.RPCMissionEarnMissionReward(curData.kServerID, 
            (args) =>
        {
            var realArg = args as SprotoType.c2s.mission_earn_mission_reward.response;

            // Nothing is shown when the result is false or the response carries no reward_level.
            if (realArg.result && realArg.HasReward_level)
            {
                List<SystemItemInfo> itemPacket = new List<SystemItemInfo>();

                // Each currency is added only when present and above zero, each under its own item
                // id, with the amount cast to int.
                if (realArg.reward_level.HasReward_dust && realArg.reward_level.reward_dust > 0)
                {
                    itemPacket.Add(new SystemItemInfo(3, (int)realArg.reward_level.reward_dust));
                }

                if (realArg.reward_level.HasReward_copper && realArg.reward_level.reward_copper > 0)
                {
                    itemPacket.Add(new SystemItemInfo(1, (int)realArg.reward_level.reward_copper));
                }

                if (realArg.reward_level.HasReward_gold && realArg.reward_level.reward_gold > 0)
                {
                    itemPacket.Add(new SystemItemInfo(2, (int)realArg.reward_level.reward_gold));
                }

                if (realArg.reward_level.HasReward_stone && realArg.reward_level.reward_stone > 0)
                {
                    itemPacket.Add(new SystemItemInfo(4, (int)realArg.reward_level.reward_stone));
                }

                //增加卡包奖励
                if (realArg.reward_level.HasCard_package && realArg.reward_level.card_package.Count > 0)
                {
                    // Each card package becomes one entry: its tag comes from GetCardPackageTag of
                    // the package type, and its count comes from num.
                    for (int i = 0; i < realArg.reward_level.card_package.Count; i++)
                    {
                        var packageInfo = realArg.reward_level.card_package[i];

                        itemPacket.Add(new SystemItemInfo(
                            GameConst.GetCardPackageTag((int)packageInfo.package_type),
                            (int)packageInfo.num
                        ));
                    }
                }

                // The reward panel opens only if at least one entry was collected.
                if (itemPacket.Count > 0)
                {
                    UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, itemPacket);
                }
            }
        });
    }
}
