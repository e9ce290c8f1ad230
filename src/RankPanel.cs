/*
 * Drives the ranked-mode screen. Each Show requests the next energy increase time and the top
 * rankings, then redraws energy, the top three, the trophy, reward hints and the eye effect from
 * cached player info. The RPC response stores the increase timestamp and refreshes the ranking
 * cache. UpdateEnergyTextShow and CheckCountDown turn that timestamp into a seconds countdown,
 * which Update ticks down each frame into the text and the bubble. Server pushes for energy reset
 * and player info redraw the energy text or the panel, and the buttons route to the main scene
 * controller or open the rule and top-ten popups.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using static Protocol.s2c;
using SprotoType;
using UnityEngine.UI;
using c2s = SprotoType.c2s;
using s2c = SprotoType.s2c;

/// <summary>
/// 排位界面
/// </summary>
public class RankPanel : BaseUI
{

#region " Header "

    /// <summary>
    /// Inspector entry that pairs one leaderboard rank with a name colour and a rank colour;
    /// GetColorDefineByIndex looks it up.
    /// </summary>
    [Serializable]
    public class TopPlayerColor
    {
        public int CurPlayerRank;
        public Color TopNameColor;
        public Color TopRankColor;
    }
    [Header("pref")]
    public GameObject TopRankingItemPref;
    public GameObject RankingTrophyPref;
    public GameObject RewardRemindItemPref;

    [Space(5)]
    public Text TextEnergyNum;//能量数
    public Text TextTimeCountDown;//能量倒计时
    public Text TextTimeFull;//能量满时提示
    public Text TextCurMatchTime;//赛季时间文本

    public Button BtnReturn;
    public Button BtnBeginMatch;
    public Button BtnAddEnergy;
    public Button BtnShowRule;
    public Button BtnMoveNext;

    /// <summary>
    /// 弹窗按钮
    /// </summary>
    public Button BtnCloseRule;
    public Button BtnCloseBGRule;
    /// <summary>
    /// 排行榜item容器
    /// </summary>
    public Transform RankingContainer;
    /// <summary>
    /// 奖杯容器
    /// </summary>
    public Transform TroPhyContainer;
    /// <summary>
    /// 当前使用等级挑战奖励容器（1个时）
    /// </summary>
    public Transform CurLlRewardContainer;
    /// <summary>
    /// 当前使用进阶挑战（2个时的第一个/3个时的第二个）
    /// </summary>
    public Transform NextLlRewardContainer;
    /// <summary>
    /// 当前使用的最大等级挑战奖励容器（2个时的第二个/3个时的第三个）
    /// </summary>
    public Transform TopLlRewardContainer;
    /// <summary>
    /// 2阶段提示父物体
    /// </summary>
    public GameObject RewardContainer2GO;
    /// <summary>
    /// 单阶段提示父物体
    /// </summary>
    public GameObject RewardContainerGO;

    /// <summary>
    /// 规则说明父物件
    /// </summary>
    public GameObject RulePanelGO;

    /// <summary>
    /// 挂载排行前十面板脚本的物体
    /// </summary>
    public GameObject RankTop10PanelGO;
    /// <summary>
    /// 能量满时显示的btn
    /// </summary>
    public GameObject EnergyFullBtnRemark;
    /// <summary>
    /// 能量不满时显示的btn
    /// </summary>
    public GameObject EnergyNotFullBtnRemark;

    /// <summary>
    /// 时间气泡
    /// </summary>
    public GameObject TimeBubbleGO;
    #endregion

    /// <summary>
    /// 排行版玩家颜色显示配置
    /// </summary>
    [Header("排行版玩家颜色显示配置")]
    public List<TopPlayerColor> TopPlayerColorDefine;

    [Header("界面特效")]
    public GameObject QuaBlueEffectGO;
    public GameObject QuaBlueEffectBG;
    public GameObject QuaGoldEffectGO;
    public GameObject QuaGoldEffectBG;
    public GameObject QuaMaxEffectGO;
    public GameObject QuaMaxEffectBG;

    [Header("图标眼部特效")]
    public Transform EyeEffectTrans;
    public GameObject QuaEyeEffectOxen;
    public GameObject QuaEyeEffectWolve;
    public GameObject QuaEyeEffectLion;
    public GameObject QuaEyeEeffectDragon;

    private MainSceneController _mainSceneController;

    private RankTop10Panel _rankTop10Panel;

    //气泡界面
    private RankBubblePanel _rankBubblePanel;

    /// <summary>
    /// Server time at which energy next increases, in the same units as Kernel.Instance.LogicTime.
    /// Only a successful auto-increase RPC sets it, and while it stays 0 no countdown can start.
    /// </summary>
    private int _cacheIncreaseTime;//缓存的时间戳
    /// <summary>
    /// Seconds left on the countdown; Update subtracts Time.deltaTime from it each frame while
    /// isInCountDown is set.
    /// </summary>
    private float _countTime = 0f;
    private bool isInCountDown = false;//是否开启倒计时

    protected override void InitUI()
    {
        TextTimeCountDown.text = string.Empty;
        // The energy RPC is sent before the bubble and top-ten components are fetched; its
        // response handler uses neither of them.
        InitPanelRPC();

        //挑战前10p脚本
        _rankTop10Panel = RankTop10PanelGO.GetComponent<RankTop10Panel>();
        //时间气泡脚本
        _rankBubblePanel = TimeBubbleGO.GetComponent<RankBubblePanel>();

        base.InitUI();
    }

    /// <summary>
    /// Must be called before the match or add-energy buttons are used, because their handlers call
    /// into this controller.
    /// </summary>
    public void Init(MainSceneController controller)
    {
        _mainSceneController = controller;
    }

    /// <summary>
    /// 初始化放到界面初始化逻辑
    /// </summary>
    public void InitPanelRPC()
    {
        MatchmakingManager.Instance.RPCMatchmakingAutoIncreaseEnergy(OnRPCMatchAutoIncreaseEnergy);
    }

    public override void Show(bool show)
    {
        if (show)
        {
            // Each opening re-requests the energy timer and the ranking, then redraws from cached
            // data. The RPC result arrives later and only restarts the countdown and updates the
            // cache.
            InitPanelRPC();
            UpdatePanel();
            UpdateRankTrophy();
        }

        base.Show(show);
    }

    protected override void InitEvent()
    {
        BtnReturn.onClick.AddListener(OnBtnReturn);
        BtnBeginMatch.onClick.AddListener(OnBtnBeginMatch);
        BtnAddEnergy.onClick.AddListener(OnBtnAddEnergy);
        BtnShowRule.onClick.AddListener(OnBtnShowRule);
        BtnMoveNext.onClick.AddListener(OnBtnTop10);


        BtnCloseRule.onClick.AddListener(OnBtnCloseRule);
        BtnCloseBGRule.onClick.AddListener(OnBtnCloseRule);

        // These three subscriptions are removed with the same handlers in RemoveEvent, so the two
        // lists must stay paired.
        EventDispatcher.Instance.RegistEvent<matchmaking_notify_ranked_game_reset_energy>(OnResetEnergy);
        EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnSystemNotifyPlayerInfo);
        EventDispatcher.Instance.RegistEvent<matchmaking_notify_ranked_game_reward>(OnRankTimeReset);//赛季结果奖励
        //长按监听
        LongPressEventTrigger.Get(TextEnergyNum.transform.parent.gameObject).onLongPress.AddListener(OnLongPress);
        LongPressEventTrigger.Get(TextEnergyNum.transform.parent.gameObject).onLongPressRelease.AddListener(OnLongPressRelease);
        base.InitEvent();
    }

    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<matchmaking_notify_ranked_game_reset_energy>(OnResetEnergy);
        EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnSystemNotifyPlayerInfo);
        EventDispatcher.Instance.RemoveEvent<matchmaking_notify_ranked_game_reward>(OnRankTimeReset);//赛季结果奖励
        base.RemoveEvent();
    }

    public void UpdatePanel()
    {
        //能量数
        UpdateEnergyTextShow();
        //星数改变
        int CurMarkNum = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMark;
        // Keeps the current star count under prfSeasonStarNum, writing only when it differs from
        // the stored value (default 0).
        int lastGot = Util.GetInt("prfSeasonStarNum", 0, true);
        if (CurMarkNum != lastGot)
        {
            Util.SetInt("prfSeasonStarNum", CurMarkNum);
        }

        //top排行
        UpdateTopRank();
        //倒计时
        CheckCountDown();
        // The top-ten button appears only when at least three ranking entries are cached.
        BtnMoveNext.gameObject.SetActive(MatchmakingManager.Instance.CacheRankTableItem.Count >= 3);

        // This is true once energy reaches the player's maximum energy.
        bool energyFull = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedEnergy >= InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
        // Exactly one of the two remark objects is active, chosen by the same full-energy test as
        // the energy text.
        EnergyFullBtnRemark.SetActive(energyFull);
        EnergyNotFullBtnRemark.SetActive(!energyFull);
    }

    /// <summary>
    /// 更新能量文本显示
    /// </summary>
    private void UpdateEnergyTextShow()
    {
        int curEnergyVal = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedEnergy;
        TextEnergyNum.text = curEnergyVal + "/" + InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;

        bool isEnergyFull = curEnergyVal >= InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
        TextTimeCountDown.gameObject.SetActive(!isEnergyFull);
        TextTimeFull.gameObject.SetActive(isEnergyFull);

        // The countdown starts only when energy is below maximum and the cached increase time is
        // still ahead. For example, a cached time of 1000 at logic time 940 gives 60 seconds.
        if (!isEnergyFull && _cacheIncreaseTime > Kernel.Instance.LogicTime)
        {
            _countTime = _cacheIncreaseTime - Kernel.Instance.LogicTime;
            isInCountDown = true;
        }

        //战魂赛时间
        int year = System.DateTime.Now.Year;
        int month = System.DateTime.Now.Month;
        TextCurMatchTime.text = GameMsgManager.GetMsg("Ranking", "season_desc", new object[]{year.ToString(), month.ToString()});

        //能量未满时显示按钮
        BtnAddEnergy.gameObject.SetActive(curEnergyVal < InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy);
    }

    /// <summary>
    /// 更新奖杯
    /// </summary>
    private void UpdateRankTrophy()
    {
        int curHaveStarNum = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMark;
        Util.ClearChild(TroPhyContainer);
        // The trophy and eye effect follow the current mark, while the reward hints follow the
        // highest mark ever reached.
        CreateRankingTrophyItem(BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(curHaveStarNum));

        //更新奖励提示
        UpdateRewardRemind();

        //更新图标渲染特效
        UpdateEyeEffect(curHaveStarNum);
    }

    /// <summary>
    /// 更新奖励文本
    /// </summary>
    private void UpdateRewardRemind()
    {
        int curHavStarNumMax = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedHighestMark;
        
        BaseDataConfig.RankStarConfigData.keyValueDetailData curData = BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(curHavStarNumMax);
        BaseDataConfig.RewardRemindConfigData.keyValueData[] rewardData = BaseDataConfig.Ins.RankRewardRemindConfig.RewardRemindConfigArray;
        // All three containers are cleared every time, so hints from an earlier band never remain.
        Util.ClearChild(TopLlRewardContainer);
        Util.ClearChild(CurLlRewardContainer);
        Util.ClearChild(NextLlRewardContainer);

        // curFightLevel falls into five bands that together cover every value: above 17, 13–17,
        // 8–12, 3–7, and 2 or below. Each two-hint band shows adjacent rewardData entries with
        // levels one step apart; for example, level 10 shows rewardData[1] as level 3 and
        // rewardData[2] as level 4. rewardData must hold at least four entries.
        if (curData.curFightLevel > 17)
        {
            RewardContainerGO.SetActive(false);
            RewardContainer2GO.SetActive(true);
            // Only the top band builds a hint with ShowNullText true, and both of its hints use
            // rewardData[0].
            CreateRewardRemaindItem(rewardData[0], CurLlRewardContainer, 1, true);
            CreateRewardRemaindItem(rewardData[0], NextLlRewardContainer, 2, false);
        }
        else if (curData.curFightLevel <= 17 && curData.curFightLevel > 12)
        {
            RewardContainerGO.SetActive(false);
            RewardContainer2GO.SetActive(true);

            CreateRewardRemaindItem(rewardData[0], CurLlRewardContainer, 2, false);
            CreateRewardRemaindItem(rewardData[1], NextLlRewardContainer, 3, false);
        }
        else if (curData.curFightLevel <= 12 && curData.curFightLevel > 7)
        {
            RewardContainerGO.SetActive(false);
            RewardContainer2GO.SetActive(true);

            CreateRewardRemaindItem(rewardData[1], CurLlRewardContainer, 3, false);
            CreateRewardRemaindItem(rewardData[2], NextLlRewardContainer, 4,false);
        }
        else if (curData.curFightLevel <= 7 && curData.curFightLevel > 2)
        {
            RewardContainerGO.SetActive(false);
            RewardContainer2GO.SetActive(true);

            CreateRewardRemaindItem(rewardData[2], CurLlRewardContainer, 4, false);
            CreateRewardRemaindItem(rewardData[3], NextLlRewardContainer, 5, false);
        }
        else if (curData.curFightLevel <= 2)
        {
            // The lowest band switches to the single-hint container and shows only rewardData[3]
            // as level 5.
            RewardContainerGO.SetActive(true);
            RewardContainer2GO.SetActive(false);

            CreateRewardRemaindItem(rewardData[3], TopLlRewardContainer, 5,false);
        }
    }

    /// <summary>
    /// 更新渲染特效
    /// </summary>
    /// <param name="starNum"></param>
    private void UpdateEyeEffect(int starNum)
    {
        BaseDataConfig.RankStarConfigData.keyValueDetailData curData = BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(starNum);

        // Uses the same bands as UpdateRewardRemind. The top band creates no effect, and
        // EyeEffectTrans is cleared only inside CreateEyeEffect.
        if (curData.curFightLevel > 17)
        {
        }
        else if (curData.curFightLevel <= 17 && curData.curFightLevel > 12)
        {
            CreateEyeEffect(QuaEyeEffectOxen);
        }
        else if (curData.curFightLevel <= 12 && curData.curFightLevel > 7)
        {
            CreateEyeEffect(QuaEyeEffectWolve);
        }
        else if (curData.curFightLevel <= 7 && curData.curFightLevel > 2)
        {
            CreateEyeEffect(QuaEyeEffectLion);
        }
        else if (curData.curFightLevel <= 2)
        {
            CreateEyeEffect(QuaEyeEeffectDragon);
        }
    }

    /// <summary>
    /// 更新top展示
    /// </summary>
    private void UpdateTopRank()
    {
        // With an empty cache the existing rows are left unchanged. Otherwise at most the first
        // three entries are drawn, with i passed as their position.
        if (MatchmakingManager.Instance.CacheRankTableItem.Count > 0)
        {
            Util.ClearChild(RankingContainer);
            if (MatchmakingManager.Instance.CacheRankTableItem.Count <= 3)                //不超过三个全部创建，超过取前三缓存
            {
                for (int i = 0; i < MatchmakingManager.Instance.CacheRankTableItem.Count; i++)
                {
                    CreateTopRankingItem(MatchmakingManager.Instance.CacheRankTableItem[i], i);
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    CreateTopRankingItem(MatchmakingManager.Instance.CacheRankTableItem[i], i);
                }
            }
        } 
    }

    /// <summary>
    /// 检查倒计时是否开始
    /// </summary>
    private void CheckCountDown()
    {
        int curEnergyVal = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedEnergy;

        // Compared with the player's maximum energy.
        bool isEnergyFull = curEnergyVal >= InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
        // Same start rule as in UpdateEnergyTextShow, but touches no text; runs after the RPC
        // response and when a countdown ends.
        if (!isEnergyFull && _cacheIncreaseTime > Kernel.Instance.LogicTime)
        {
            _countTime = _cacheIncreaseTime - Kernel.Instance.LogicTime;
            isInCountDown = true;
        }
    }
    private TopRankingItem CreateTopRankingItem(RankingTableItem data, int i)
    {
        TopRankingItem item = UIManager.Instance.CreateUI<TopRankingItem>(TopRankingItemPref, RankingContainer);
        item.Init(this);
        item.UpdateItem(data, i);
        return item;
    }

    private RankTrophy CreateRankingTrophyItem(BaseDataConfig.RankTrophyConfigData.KeyValueData data)
    {
        RankTrophy item = UIManager.Instance.CreateUI<RankTrophy>(RankingTrophyPref, TroPhyContainer);
        item.Init(this);
        item.UpdatePanel(data);
        item.CheckShowRankEffect();
        return item;
    }

    private RewardRemaindItem CreateRewardRemaindItem(BaseDataConfig.RewardRemindConfigData.keyValueData data,Transform parent,int curLevel,bool ShowNullText)
    {
        RewardRemaindItem item = UIManager.Instance.CreateUI<RewardRemaindItem>(RewardRemindItemPref, parent);
        item.UpdatePanel(data, curLevel, ShowNullText);
        return item;
    }

    private void CreateEyeEffect(GameObject tarObj)
    {
        // Only one eye effect exists at a time: the container is cleared before the new effect is
        // created under EyeEffectTrans.
        Util.ClearChild(EyeEffectTrans);
        GameObject tarEffect = Util.CreateEffect(tarObj, EyeEffectTrans);
    }

    /// <summary>
    /// 按帧刷新倒计时
    /// </summary>
    private void Update()
    {
        if (isInCountDown)
        {
            // The countdown text and the bubble receive the same formatted string every frame.
            _countTime -= Time.deltaTime;
            TextTimeCountDown.text = secToTime(_countTime);
            _rankBubblePanel.UpdateBubble(secToTime(_countTime));
            // Once the value passes zero, it is clamped, the start rule and energy text are
            // re-evaluated, and ticking stops.
            if (_countTime < 0)
            {
                _countTime = 0f;
                CheckCountDown();
                UpdateEnergyTextShow();
                isInCountDown = false;
            }
        }
    }

    /// <summary>
    /// 获取排行版颜色配置，是null就没有
    /// </summary>
    public TopPlayerColor GetColorDefineByIndex(int playerRank)
    {
        TopPlayerColor curDefine = null;
        // Linear search that returns the first entry whose CurPlayerRank equals playerRank. With
        // no match or an empty list the result is null, so callers must check it.
        if (TopPlayerColorDefine.Count > 0)
        {
            for (int i = 0; i < TopPlayerColorDefine.Count; i++)
            {
                if (TopPlayerColorDefine[i].CurPlayerRank == playerRank)
                {
                    curDefine = TopPlayerColorDefine[i];
                    break;
                }
            }
        }

        return curDefine;
    }
    #region "按钮事件"

    private void OnBtnReturn()
    {
        Show(false);
        // CancelInvoke stops any MonoBehaviour.Invoke calls still pending on this panel.
        CancelInvoke();
    }

    /// <summary>
    /// 开始匹配
    /// </summary>
    private void OnBtnBeginMatch()
    {
        // With no energy left, the purchase popup opens instead of matching.
        if (InfoManager.Instance.CurPlayerInfo.MatchmakingRankedEnergy <= 0)
        {
            _mainSceneController.ShowAddEnergyPanel();
            return;
        }

        // Matching starts only from this callback, after the player has chosen a deck.
        _mainSceneController.ShowMatchSltDeckPanel(() =>
        {
            MatchmakingManager.Instance.BeginRankMatch();
        });
    }

    private void OnBtnAddEnergy()
    {
        _mainSceneController.ShowAddEnergyPanel();
    }

    private void OnBtnShowRule()
    {
        RulePanelGO.SetActive(true);
    }

    private void OnBtnTop10()
    {
        _rankTop10Panel.Show(MatchmakingManager.Instance.CacheRankTableItem);
    }
    private void OnBtnCloseRule()
    {
        RulePanelGO.SetActive(false);
    }

    private object OnResetEnergy(string eventName, params object[] args)
    {
        // An energy reset refreshes only the energy text and countdown, not the ranking or the
        // trophy.
        UpdateEnergyTextShow();

        return null;
    }

    private object OnSystemNotifyPlayerInfo(string eventName, params object[] args)
    {
        // A player info push redraws everything in UpdatePanel; the trophy, reward hints and eye
        // effect are rebuilt only in Show.
        UpdatePanel();

        return null;
    }

    /// <summary>
    /// league_reset通知事件
    /// </summary>
    private object OnRankTimeReset(string eventName, params object[] args)
    {
        return null;
    }
    #endregion

    /// <summary>
    /// 更新排行版本
    /// </summary>
    private void OnRPCMatchAutoIncreaseEnergy(Sproto.SprotoTypeBase rpcRsp)
    {
        SprotoType.c2s.matchmaking_auto_increase_energy.response rsp = rpcRsp as SprotoType.c2s.matchmaking_auto_increase_energy.response;
        // A failed response changes nothing. On success the timestamp is cast to int, and an empty
        // ranking_table keeps the old cache. The rows on screen are redrawn only by the next
        // UpdatePanel.
        if (rsp.result)
        {
            _cacheIncreaseTime = (int)rsp.increase_time;
            if (rsp.ranking_table.Count > 0)
            {
                MatchmakingManager.Instance.UpdateRankTopItems(rsp.ranking_table);
            }
            CheckCountDown();
        }
    }

    #region "长按方法"

    protected virtual void OnLongPress()
    {
        _rankBubblePanel.Show(true);

        int curEnergyVal = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedEnergy;
        bool isEnergyFull = curEnergyVal >= InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
        // The bubble receives the same full-energy test used elsewhere on this panel.
        _rankBubblePanel.UpdateBubbleShow(isEnergyFull);
    }

    protected virtual void OnLongPressRelease()
    {
        _rankBubblePanel.Show(false);
    }

    /// <summary>
    /// Formats seconds as (HH:MM:SS), dropping fractions. For example, 3725.4 gives 3725 s: second
    /// 5 and minute 62, so hour 1, minute 2, and "(01:02:05)". Zero or less gives (00:00:00), and
    /// 100 hours or more gives (99:59:00).
    /// </summary>
    public string secToTime(float time)
    {
        string timeStr = null;
        int hour = 0;
        int minute = 0;
        int second = 0;
        if (time <= 0f)
        {
            return "(00:00:00)";
        }
        else
        {
            second = (int)time % 60;
            minute = (int)time / 60;
            if (minute < 60)
            {
                timeStr = "(00" + ":" + unitFormat(minute) + ":" + unitFormat(second) + ")";
            }
            else
            {
                hour = minute / 60;
                if (hour > 99)
                {
                    return "(99:59:00)";
                }
                minute = minute % 60;
                timeStr = "(" + unitFormat(hour) + ":" + unitFormat(minute) + ":" + unitFormat(second) + ")";
            }
        }
        return timeStr;
    }

    /// <summary>
    /// Pads 0–9 to two digits, so 7 gives "07"; negative values and values of 10 or more come back
    /// unchanged as text.
    /// </summary>
    public static string unitFormat(int i)
    {
        string retStr = null;
        if (i >= 0 && i < 10)
        {
            retStr = "0" + Convert.ToString(i);
        }
        else
        {
            retStr = "" + i;
        }
        return retStr;
    }


    #endregion

}
