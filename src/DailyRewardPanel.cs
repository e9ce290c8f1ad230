/*
 * Drives the daily card draw popup and the daily task reward track. UpdatePanel reads the current
 * player info and refreshes the point tips, the battle buttons, the progress slider, the reward
 * items and the card row. The card row is either the current pool or the last ten-draw result.
 * Card widgets are kept in _cachedCardList, one per container slot, and reused on each refresh.
 * Clicking an undrawn card sends its slot index to the server. After the last result is shown,
 * Update waits for its flip tweens, then shows the Yes button, and OnBtnYes restores the current
 * pool after a delay.
 */
using static Protocol.s2c;
using static SprotoType.c2s;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyRewardPanel : BasePopupPanel
{
    public Button BtnClose;
    public Button BtnBG;

    /// <summary>
    /// 金玄银 三张Card的叶子节点
    /// </summary>
    public Transform[] DailyCardRewardContainer;

    /// <summary>
    /// 这两个提示，只有其中一个被激活
    /// </summary>
    public Text TextDailyCardRewardNumTip;
    public GameObject TextDailyCardRewardTipGO_lack;
    public GameObject TextDailyCardRewardTipGO_enough;
    public GameObject TextDailyCardRewardTipGO_full;

    /// <summary>
    /// 当抽取次数满次后，隐藏背景
    /// </summary>
    public GameObject ImageTextBGGO;

    /// <summary>
    /// 可翻转Card
    /// </summary>
    public GameObject ReversibleCardPrefab;

    /// <summary>
    /// 从主界面打开，只会有BtnGoBattle
    /// 从奖励面板过来后显示，会有这两个合作
    /// </summary>
    public Button BtnGoBattle;
    public Button BtnGoLastBattle;

    /// <summary>
    /// Seconds that OnBtnYes waits, while the destroy effects play, before rebuilding the current
    /// pool.
    /// </summary>
    public float ShowLastCardRewardPoolDuration = 3f;

    /// <summary>
    /// Slider positions reached at the end of each reward level, in ascending order;
    /// CalculateRealRewardSlideValue interpolates between neighbouring entries.
    /// </summary>
    public float[] RewardSliderValueRationConfig = new float[] { 0.1f, 0.28f, 0.46f, 0.64f, 0.82f, 1f };

    [Header("第一次打开卡牌错开播特效时间")]
    public float FirstShowCardDelay = 0.8f;

    /// <summary>
    /// Reused card widgets; the list position is the container slot and is also the index sent to
    /// the server when a card is drawn.
    /// </summary>
    private List<ReversibleCard> _cachedCardList = new List<ReversibleCard>();
    /// <summary>
    /// Slot whose draw request is in flight, or -1. While it is set, UpdateCardPool shows that slot
    /// the same way as an undrawn one.
    /// </summary>
    private int _openingCardPosIndex = -1;

    public MainSceneController Controller { get; private set; }


    //10连抽上次抽到的卡牌
    public Button BtnYeCard;

    [Header("new")]
    public GameObject RewardItemPref;
    public Transform RewardItemContainer;
    private List<DailyRewardItem> _cacheDailyRewardItem = new List<DailyRewardItem>();

    /// <summary>
    /// 进度条
    /// </summary>
    public Slider RewardSlider;


    public Transform AppearEffectContainer;

    public Transform DestroyEffectContainer;


    //上次抽到的一组卡牌
    private List<CardRewardPoolInfo> lastCardRewardPoolInfoList = new List<CardRewardPoolInfo>();

    /// <summary>
    /// Card tags of unearned last-result cards whose flip tween has not finished yet. Each Add is
    /// paired with one Remove in the tween callback, so duplicate tags still drain to zero.
    /// </summary>
    private List<int> _cacheCount = new List<int>();

    /// <summary>
    /// Whether the panel was opened with a true first argument; it selects the previous game mode
    /// in OnBtnGoBattle and allows the last-battle button.
    /// </summary>
    private bool _isAutoShow;

    private bool _canClosePanel = true;

    /// <summary>
    /// Set when the last result is shown; Update polls _cacheCount only while this is true.
    /// </summary>
    private bool _starCount;

    public void Init(MainSceneController controller)
    {
        Controller = controller;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnClose.onClick.AddListener(OnBtnClose);
        BtnBG.onClick.AddListener(OnBtnClose);
        BtnGoBattle.onClick.AddListener(OnBtnGoBattle);
        BtnGoLastBattle.onClick.AddListener(OnBtnGoBattle);

        BtnYeCard.onClick.AddListener(OnBtnYes);

        EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);

        EventDispatcher.Instance.RegistEvent<system_notify_last_card_reward_pool>(OnUpdateLastCardRewardPool);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
        EventDispatcher.Instance.RemoveEvent<system_notify_last_card_reward_pool>(OnUpdateLastCardRewardPool);
    }

    public override void Show(bool show, params object[] args)
    {
        _isAutoShow = false;
        if (args.Length > 0)
        {
            // args[0] must be a boxed bool, otherwise the unboxing cast throws.
            _isAutoShow = (bool)args[0];
        }
        if (show)
        {
            BtnYeCard.gameObject.SetActive(false);
        }
        base.Show(show, args);
    }

    public override void Show(bool show)
    {
        if (show)
        {
            // Pending daily rewards are shown first. The auto-show flag is cleared only after the
            // panel has been refreshed.
            CheckShowDailyReward();
            BtnYeCard.gameObject.SetActive(false);
            UpdatePanel();
            InfoManager.Instance.SetAutoShowDailyRewardPanel(false);
        }
        base.Show(show);
    }

    public void UpdatePanel()
    {
        var info = InfoManager.Instance.CurPlayerInfo;

        // Slot value 0 marks an undrawn card, so the pool counts as full when no slot is 0; an
        // empty pool also counts as full.
        bool isCardPoolFull = true;
        for (int i = info.DailyCardRewardPool.Count - 1; i >= 0; i--)
        {
            if (info.DailyCardRewardPool[i] == 0)
            {
                isCardPoolFull = false;
                break;
            }
        }


        // The tip shows the shortfall: cost 30 with 10 points available shows "20".
        bool showSpendCost = info.DailyTaskAvailablePoint < info.DailyNextCardRewardCost;
        if (showSpendCost)
        {
            TextDailyCardRewardNumTip.text = (info.DailyNextCardRewardCost - info.DailyTaskAvailablePoint).ToString();
        }
        TextDailyCardRewardTipGO_lack.SetActive(showSpendCost && isCardPoolFull == false);

        // A cost of zero or less also takes the shortfall branch, so the enough tip stays hidden
        // and the number tip shows cost minus points.
        if (info.DailyNextCardRewardCost <= 0)
        {
            showSpendCost = true;
        }
        if (showSpendCost)
        {
            TextDailyCardRewardNumTip.text = (info.DailyNextCardRewardCost - info.DailyTaskAvailablePoint).ToString();
        }
        TextDailyCardRewardTipGO_lack.SetActive(showSpendCost && isCardPoolFull == false);

        TextDailyCardRewardTipGO_enough.SetActive(!showSpendCost && !isCardPoolFull);
        TextDailyCardRewardTipGO_full.SetActive(isCardPoolFull);

        var gameCompleteInfo = BattleManager.Instance.PrevGameCompleteInfo;
        // The last-battle button needs an auto-show and a known previous mode; for ranked mode it
        // also needs ranked energy above 0.
        bool showLast = _isAutoShow && gameCompleteInfo.CompleteGameMode != GameConst.GameMode.kUnknow;
        if (showLast && gameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingRanking)
        {
            showLast = info.MatchmakingRankedEnergy > 0;
        }
        // the prev is a mission_solo mode and remote data is restored
        // 可用的模式，要再通过openmode开放程度
        bool showBtnEnable = true;
        // Whichever button is shown is hidden completely when the previous mode can't be replayed:
        // solo needs its cached data, and ranked needs energy and must not be level-locked. Normal
        // mode must not be level-locked.
        if (gameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingSolo)
        {
            showBtnEnable = InfoManager.Instance.PrevSingleModeData.IsAvailable;
        }
        if (showBtnEnable && gameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingRanking)
        {
            showBtnEnable = info.MatchmakingRankedEnergy > 0;
        }

        if (showBtnEnable)
        {
            if (gameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingNormal)
            {
                showBtnEnable = !InfoManager.Instance.IsLockedByPlayerLevel(GameConst.LockableTag.kMatchmakingNormal);
            }
            else if (gameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingRanking)
            {
                showBtnEnable = !InfoManager.Instance.IsLockedByPlayerLevel(GameConst.LockableTag.kMaitchmakingRanking);
            }
        }

        // At most one of the two battle buttons is active.
        BtnGoBattle.gameObject.SetActive(showBtnEnable && !showLast);
        BtnGoLastBattle.gameObject.SetActive(showBtnEnable && showLast);

        bool inMatchQueue = MatchmakingManager.Instance.IsInMatchQueue;
        // Both buttons follow the match queue state here; the next line then sets BtnGoBattle from
        // the normal-mode level lock alone.
        BtnGoBattle.interactable = BtnGoLastBattle.interactable = !inMatchQueue;
        BtnGoBattle.interactable = !InfoManager.Instance.IsLockedByPlayerLevel(GameConst.LockableTag.kMatchmakingNormal);

        var dailyRewardArr = BaseDataConfig.Ins.DailyRewardConfig.GetAllDailyData();
        int maxTotalPoint = dailyRewardArr.Length * info.DailyTaskMaxPoint;

        // Levels above 6 count as complete. For example, with 100 max points, level 3 and 40
        // points give 2*100+40 = 240 of 600 for six daily entries, a ratio of 0.4.
        int curTotalPoint = info.DailyTaskLevel <= 6 ? (info.DailyTaskLevel - 1) * info.DailyTaskMaxPoint + info.DailyTaskPoint : maxTotalPoint;

        // The 1f forces float division. If maxTotalPoint is 0, the result is NaN or infinity
        // rather than an exception.
        RewardSlider.value = CalculateRealRewardSlideValue(1f * curTotalPoint / maxTotalPoint);

        UpdateRewardItemShow(curTotalPoint);


        // 是否可以关闭面板
        ChangeCanClosePanelSta(InfoManager.Instance.HasShowDailyRewardPanel);

        // A non-empty last ten-draw result takes priority over the current pool and starts the
        // Update poll that later reveals the Yes button.
        lastCardRewardPoolInfoList = InfoManager.Instance.LastDailyCardRewardPoolInfo;
        if (lastCardRewardPoolInfoList == null || lastCardRewardPoolInfoList.Count == 0)
        {
            UpdateCardPool(info.DailyCardRewardPool);
        }
        else
        {
            _starCount = true;
            UpdateLastCardPool(lastCardRewardPoolInfoList);
        }
    }

    public void ChangeCanClosePanelSta(bool sta)
    {
        _canClosePanel = sta;
    }


    /// <summary>
    /// The reward panel gets its own copy of the list because the stored list is cleared right
    /// after.
    /// </summary>
    private void CheckShowDailyReward()
    {
        if (InfoManager.Instance.DailyRewardInfoList.Count > 0)
        {
            UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, new List<SystemItemInfo>(InfoManager.Instance.DailyRewardInfoList));
            //in panel clear
            InfoManager.Instance.ClearDailyRewardInfo();
        }
    }


    /// <summary>
    /// 显示上次点击10连抽卡的结果，暂时不显示动画
    /// </summary>
    /// <param name="cardRewardPoolInfoList"></param>
    private void UpdateLastCardPool(List<CardRewardPoolInfo> cardRewardPoolInfoList)
    {
        // p is declared outside the loop so the second loop can hide the cached cards beyond the
        // last entry.
        int p = 0;

        for (int length = cardRewardPoolInfoList.Count; p < length; p++)
        {
            var cardRewardInfo = cardRewardPoolInfoList[p];

            // Entries beyond the number of containers are logged and dropped.
            if (p >= DailyCardRewardContainer.Length)
            {
                DYLogger.LogError("card container not enough!! " + cardRewardPoolInfoList.Count);
                break;
            }

            ReversibleCard rtmpReversibleCard = null;
            if (p < _cachedCardList.Count)
            {
                rtmpReversibleCard = _cachedCardList[p];
                rtmpReversibleCard.UpdateData(cardRewardInfo.CardTag);
                rtmpReversibleCard.Show(true);
            }
            else
            {
                rtmpReversibleCard = CreateCard(cardRewardInfo.CardTag, DailyCardRewardContainer[p]);
                _cachedCardList.Add(rtmpReversibleCard);
            }
            // Last-result cards can't be drawn from, so they are not clickable.
            rtmpReversibleCard.SetClickable(false);

            // The tag is recorded before the tween starts and removed in its completion callback;
            // Update treats an empty _cacheCount as all flips done. Earned cards also show the get
            // effect.
            if (!cardRewardInfo.Earned)
            {
                _cacheCount.Add(cardRewardInfo.CardTag);
                rtmpReversibleCard.SwapCardWithTween(false, false, () => 
                {
                    _cacheCount.Remove(cardRewardInfo.CardTag);
                }, true);
            }
            else
            {
                rtmpReversibleCard.SwapCardWithTween(false, true, null, true);                             
                rtmpReversibleCard.SetCardGetEeffectSta(true);
                
            }
        }

        for (; p < _cachedCardList.Count; p++)
        {
            _cachedCardList[p].Show(false);
        }

        // Clears the stored last result so the next UpdatePanel takes the current-pool path.
        InfoManager.Instance.ResetLastCardRewardPoolInfo();

        SetBeginMatchBtnAndDesTextSta(false);

    }


    /// <param name="cardTagList"></param>
    private void UpdateCardPool(List<int> cardTagList)
    {
        // On the first open, the match button, tip and background are shown, and any get effects
        // left from a last-result display are turned off.
        if (!InfoManager.Instance.HasShowDailyRewardPanel)
        {
            SetBeginMatchBtnAndDesTextSta(true);
            for (int i = 0; i < _cachedCardList.Count; i++)
            {
                _cachedCardList[i].SetCardGetEeffectSta(false);
            }
        }

        int index = 0;
        for (int length = cardTagList.Count; index < length; index++)
        {
            int tmpCardTag = cardTagList[index];
            if (index >= DailyCardRewardContainer.Length)
            {
                DYLogger.LogError("card container not enough!! " + cardTagList.Count);
                break;
            }
            ReversibleCard tmpReversibleCard = null;
            if (index < _cachedCardList.Count)
            {
                tmpReversibleCard = _cachedCardList[index];
                tmpReversibleCard.UpdateData(tmpCardTag);
            }
            else
            {
                tmpReversibleCard = CreateCard(tmpCardTag, DailyCardRewardContainer[index]);
                _cachedCardList.Add(tmpReversibleCard);
            }
            tmpReversibleCard.Show(false);
            tmpReversibleCard.SetClickable(true);

            PlayerInfo info = InfoManager.Instance.CurPlayerInfo;
            // A slot can be flipped only while points cover the next cost, and only if it is still
            // undrawn (tag 0).
            bool canSwap = (info.DailyTaskAvailablePoint >= info.DailyNextCardRewardCost);

            tmpReversibleCard.SetCanSwaprCardSta(canSwap && tmpCardTag == 0);

            // 用于第一次打开面板特效
            if (!InfoManager.Instance.HasShowDailyRewardPanel)
            {
                tmpReversibleCard.SetNeedDelayShow(true);
                tmpReversibleCard.SetCardIndex(0);
            }
            else
            {
                tmpReversibleCard.SetNeedDelayShow(false);
            }

            // 抽过的卡需要显示出来
            if (tmpCardTag == 0 || _openingCardPosIndex == index)
            {
                tmpReversibleCard.SwapCardWithTween(true, true, null, false);
            }
            else
            {
                tmpReversibleCard.SwapCardWithTween(false, true, null, false);
            }            
            tmpReversibleCard.ShowVisCard(true, AppearEffectContainer);
        }

        // Hides the cached cards beyond the pool size instead of destroying them.
        for (; index < _cachedCardList.Count; index++)
        {
            _cachedCardList[index].Show(false);
        }
    }


    /// <summary>
    /// Creates a card under the given slot and routes its clicks to OnCardClick; the caller must
    /// add the card to _cachedCardList at the matching index.
    /// </summary>
    private ReversibleCard CreateCard(int cardTag, Transform parent)
    {
        var rtmpCardWidget = UIManager.Instance.CreateUI<ReversibleCard>(ReversibleCardPrefab, parent);
        rtmpCardWidget.UpdateData(cardTag);
        rtmpCardWidget.Init(this);
        rtmpCardWidget.OnCardClickEvent.AddListener(OnCardClick);
        return rtmpCardWidget;
    }


    /// <summary>
    /// Maps an even progress ratio onto the uneven slider positions, assuming each config entry is
    /// one of total equal levels. Without a config, the ratio is returned unchanged.
    /// </summary>
    private float CalculateRealRewardSlideValue(float ratio)
    {

        if (RewardSliderValueRationConfig == null || RewardSliderValueRationConfig.Length == 0)
        {
            return ratio;
        }
        float real = 0f;
        float max = RewardSliderValueRationConfig[0];
        float min = 0f;
        int total = RewardSliderValueRationConfig.Length;
        int i = total - 1;
        for (; i >= 0; i--)
        {
            // Walks down to the highest configured position below the ratio; if there is none, i
            // ends at -1, min stays 0 and max stays the first entry.
            if (RewardSliderValueRationConfig[i] < ratio)
            {
                max = RewardSliderValueRationConfig[Mathf.Min(i + 1, total - 1)];
                min = RewardSliderValueRationConfig[i];
                break;
            }
        }

        // Example with the defaults and ratio 0.25: i=0, min 0.1, max 0.28, and 0.25*6 = 1.5
        // levels, so 0.1 + (1.5-1)*0.18 = 0.19. Ratio 1 gives 0.82 + (6-5)*0.18 = 1.
        real = min + (ratio / (1f / total) - (i + 1)) * (max - min);

        return real;
    }


    /// <summary>
    /// Each reward item gets the cumulative point threshold of its level: with 100 max points, the
    /// items show 100, 200, 300 and so on.
    /// </summary>
    private void UpdateRewardItemShow(int curTotalPoint)
    {
        var dailyRewardArr = BaseDataConfig.Ins.DailyRewardConfig.GetAllDailyData();
        int index = 0;
        int length = dailyRewardArr.Length;
        DailyRewardItem rtmpDailyRewardItem = null;
        for (; index < length; index++)
        {
            //+1用于统计第几关
            if (index < _cacheDailyRewardItem.Count)
            {
                rtmpDailyRewardItem = _cacheDailyRewardItem[index];
            }
            else
            {
                rtmpDailyRewardItem = UIManager.Instance.CreateUI<DailyRewardItem>(RewardItemPref, RewardItemContainer);
                _cacheDailyRewardItem.Add(rtmpDailyRewardItem);
            }
            int tempNum = (index + 1) * InfoManager.Instance.CurPlayerInfo.DailyTaskMaxPoint;
            rtmpDailyRewardItem.UpdateCurBatNum(tempNum);
            rtmpDailyRewardItem.UpdateItem(dailyRewardArr[index], curTotalPoint);
        }

        // Cached items beyond the config length are hidden, not destroyed.
        length = _cacheDailyRewardItem.Count;
        for (; index < length; index++)
        {
            _cacheDailyRewardItem[index].Show(false);
        }

    }

    /// <summary>
    /// Clears the children under every card container; _cachedCardList is not touched.
    /// </summary>
    private void ResetCacheGO()
    {
        if (DailyCardRewardContainer.Length > 0)
        {
            for (int i = 0; i < DailyCardRewardContainer.Length; i++)
            {
                Util.ClearChild(DailyCardRewardContainer[i]);
            }
        }       
    }

    private void Update()
    {
        if (_starCount)
        {
            // Once every unearned flip has finished, the Yes button appears if a last result is
            // still held, and polling stops.
            if (_cacheCount.Count <= 0)
            {
                if (lastCardRewardPoolInfoList != null && lastCardRewardPoolInfoList.Count > 0)
                {
                    BtnYeCard.gameObject.SetActive(true);
                }
                _starCount = false;
            }
        }
    }

    private void SetBeginMatchBtnAndDesTextSta(bool isShow)
    {
        // Toggles the shortfall tip, the text background and the go-battle button together.
        TextDailyCardRewardTipGO_lack.gameObject.SetActive(isShow);
        ImageTextBGGO.SetActive(isShow);
        BtnGoBattle.gameObject.SetActive(isShow);
    }

    // 从主界面进入，每日十连首抽 ： 关闭面板则直接进入锁定时间
    // 从匹配面板进入，第二次抽 ： 再次随机刷新
    private void OnBtnClose()
    {
        // Closing is ignored until UpdatePanel allows it, which it does once InfoManager reports
        // the panel has been shown before.
        if (_canClosePanel == false)
        {
            return;
        }

        Show(false);

    }

    /// <summary>
    /// The checks run in order: already revealed, not enough points, then already drawn (tag above
    /// 0). Each of the last two shows a tip.
    /// </summary>
    private void OnCardClick(ReversibleCard card)
    {
        if (card.IsRevealed)
        {
            return;
        }

        PlayerInfo info = InfoManager.Instance.CurPlayerInfo;
        if (info.DailyTaskAvailablePoint < info.DailyNextCardRewardCost)
        {
            UIManager.Instance.ShowDialogTips("main_scene", "daily_card_reward_cost_point_lack");
            return;
        }

        if (card.CardTag > 0)
        {
            UIManager.Instance.ShowDialogTips("main_scene", "daily_card_reward_earned");
            return;
        }

        int index = 0;
        // If the card isn't found, index stays 0.
        for (int i = 0, length = _cachedCardList.Count; i < length; i++)
        {
            if (_cachedCardList[i] == card)
            {
                index = i;
                break;
            }
        }

        // Marked before the request, so an UpdatePanel that runs while it is pending still treats
        // this slot as undrawn.
        _openingCardPosIndex = index;

        //send to server
        InfoManager.Instance.RPCTaskEarnDailyCardReward(index, (Sproto.SprotoTypeBase rpcRsp) =>
        {
            var rpcInfo = rpcRsp as task_earn_daily_card_reward.response;

            long retStatus = rpcInfo.result;
            // Only result 1 flips the card and shows the reward; any other result just clears the
            // pending slot.
            if (retStatus != 1L)
            {
            }
            else
            {
                //swap card
                card.SwapCardWithTween(false, false, null, false);
                // The reward tag is narrowed from long to int for CardInfo.
                int rewardCardTag = (int)rpcInfo.reward_card_tag;
                UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, new List<CardInfo>() { new CardInfo(rewardCardTag, 1) });

            }

            _openingCardPosIndex = -1;
        });
    }

    /// <summary>
    /// A manual open always starts a normal match. An auto-show replays the previous mode, and an
    /// unknown mode falls back to normal. The solo case returns early without closing the panel
    /// when its cached data is unavailable.
    /// </summary>
    private void OnBtnGoBattle()
    {
        if (!_isAutoShow)
        {
            Controller.ShowMatchSltDeckPanel(MatchmakingManager.Instance.BeginNormalMatch);
        }
        else
        {
            switch (BattleManager.Instance.PrevGameCompleteInfo.CompleteGameMode)
            {
                case GameConst.GameMode.kMatchmakingRanking:
                    Controller.ShowMatchSltDeckPanel(MatchmakingManager.Instance.BeginRankMatch);
                    break;
                case GameConst.GameMode.kMatchmakingSolo:
                    if (!InfoManager.Instance.PrevSingleModeData.IsAvailable)
                    {
                        DYLogger.LogError("OnBtnGoBattle fail, get last battle game mode kMatchmakingSolo, but cached data not avilable");
                        return;
                    }
                    Controller.ShowMatchSltDeckPanel(() =>
                    {
                        MissionManager.Instance.BeginMissionSoloGame(InfoManager.Instance.PrevSingleModeData);
                    });
                    break;
                default:
                    Controller.ShowMatchSltDeckPanel(MatchmakingManager.Instance.BeginNormalMatch);
                    break;
            }

        }

        Show(false);
    }

    /// <summary>
    /// 点击‘是’后，恢复桌子上的card牌和卡池，设置为当前卡池状态
    /// </summary>
    private void OnBtnYes()
    {
        // The restore is scheduled first, then each cached card plays its destroy effect and hides
        // itself when the effect ends.
        BtnYeCard.gameObject.SetActive(false);

        Loom.QueueOnMainThreadWithDely(() =>
        {
            // Unity's null comparison is true for a destroyed panel, so the delayed call does
            // nothing once the panel is gone or hidden.
            if (null == this)
            {
                return;
            }
            if (!this.IsShowing)
            {
                return;
            }



            UpdateCardPool(InfoManager.Instance.CurPlayerInfo.DailyCardRewardPool);
        }, ShowLastCardRewardPoolDuration);
        
        if (_cachedCardList.Count > 0)
        {
            
            for (int i = 0; i < _cachedCardList.Count; i++)
            {
                ReversibleCard tempReversibleCard = _cachedCardList[i];
                
               
                
                // Cards are only destroyed while a last result is held; the loop index is also
                // used as the index into that list.
                if (lastCardRewardPoolInfoList != null && lastCardRewardPoolInfoList.Count > 0)
                {                 
                    CardRewardPoolInfo cardRewardInfo = lastCardRewardPoolInfoList[i];

                    tempReversibleCard.PlayDestroyEffect(() => 
                    {
                        tempReversibleCard.Show(false);
                    });

                }
            }

            

        }
    }

    private object OnUpdatePlayerBaseInfo(string eventName, params object[] args)
    {
        // Player info updates refresh the panel only while it is showing.
        if (!this.IsShowing) { return null; }
        UpdatePanel();

        return null;
    }

    /// <summary>
    /// 暂时废弃
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnUpdateLastCardRewardPool(string eventName, params object[] args)
    {       
        return null;
    }
}
