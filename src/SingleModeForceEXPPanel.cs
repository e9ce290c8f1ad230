/*
 * Shows the current faction's single-mode experience bar and, when MissionManager holds one, the
 * faction reward. On Show(true), UpdatePanel reads the faction from the "curSingleFac" player
 * pref, hides the reward area and calls UpdateSliderShow. That method works out the level and the
 * experience inside it, starts the slider from the value saved for that faction the last time, and
 * tweens it to the new value. When the animation ends, the new value is saved and
 * CheckShowGetReward builds the reward display. The close button does nothing until that step
 * allows closing, and it first jumps any running animation to its end state.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SingleModeForceEXPPanel : BaseUI
{
    [Header("pref")]
    public GameObject CardPref;
    public GameObject ItemPref;

    public Image ImageFaction;
    
    public Text TextCurEXPLevel;
    public Text TextCurLevel;

    public Slider SliderEXP;

    [Header("进度条动画单次时间")]
    public float SliderAniTime = 0.6f;

    public Button BtnClose;

    public GameObject RewardPanelGO;
    public Transform CardContainer;
    public Transform ItemContainer;

    public GameObject HasMaxEXPGO;

    /// <summary>
    /// Rewards built for display. They are handed to RecvRewardItemPanel once the reward panel's
    /// scale tween completes, then cleared.
    /// </summary>
    private List<SystemItemInfo> _cacheSysItemInfoList = new List<SystemItemInfo>();
    private List<CardInfo> _cacheCardInfoList = new List<CardInfo>();

    //需要重置 
    private bool _canClosePanel;

    /// <summary>
    /// Tweens are kept so OnBtnClose can kill them. The second tween is the refill from zero that
    /// follows a full bar.
    /// </summary>
    private Tweener _cacheFirstTween;
    private Tweener _cacheSecTween;

    /// <summary>
    /// Experience inside the current level from the last UpdateSliderShow; OnBtnClose jumps the
    /// slider to it.
    /// </summary>
    private int _cacheCurShowExp;

    private MainSceneController Controller
    {
        get;
        set;
    }

    public void Init(MainSceneController controller)
    {
        Controller = controller;
    }

    /// <summary>
    /// Contents are rebuilt before base.Show each time the panel opens.
    /// </summary>
    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }

        base.Show(show);
    }

    /// <summary>
    /// Registers the mission exp notification handler; RemoveEvent unregisters the same handler.
    /// </summary>
    protected override void InitEvent()
    {
        BtnClose.onClick.AddListener(OnBtnClose);

        //事件通知
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.mission_notify_earn_exp_and_reward>(OnMissonNotifyReward);

        base.InitEvent();
    }

    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.mission_notify_earn_exp_and_reward>(OnMissonNotifyReward);
        
        base.RemoveEvent();
    }

    private void UpdatePanel()
    {
        GameConst.CardFaction curSingleFac = (GameConst.CardFaction)PlayerPrefs.GetInt("curSingleFac");
        ImageFaction.sprite = GenericResourceManager.Instance.GetFactionSprite(curSingleFac);

        RewardPanelGO.SetActive(false);
        // Reset on every open, so closing waits until CheckShowGetReward runs again.
        _canClosePanel = false;

        UpdateSliderShow(curSingleFac);
    }

    private void UpdateSliderShow(GameConst.CardFaction faction)
    {
        //当前总经验
        int cacheCurOwnExp = InfoManager.Instance.CurPlayerInfo.GetFactionEXP((int)faction);

        // Max level is detected only when total exp equals MissionMaxEXP exactly.
        bool cacheIsMaxLevel = cacheCurOwnExp == InfoManager.Instance.CurPlayerInfo.MissionMaxEXP;

        // The config item for the faction at this total exp gives curLevel, curLevelNeedExp (exp
        // span of the level) and curMaxExp (total exp at which the level ends).
        BaseDataConfig.SingModeFactionConfig.FactionConfigItem curLevel = BaseDataConfig.Ins.SingleModeFactionConfig.GetFactionItemConfig((int)faction, cacheCurOwnExp);

        // Below max, the shown level is one less than the config item's curLevel; at max it is
        // curLevel itself.
        int curLv = cacheIsMaxLevel ? curLevel.curLevel : curLevel.curLevel - 1;

        int curLevelNeedExp = curLevel.curLevelNeedExp;

        // Exp inside the level is the total minus the level's start, which is curMaxExp -
        // curLevelNeedExp. Example: total 250, need 100, curMaxExp 300 gives 250 + 100 - 300 = 50
        // of 100.
        int curShowExp = cacheCurOwnExp + curLevel.curLevelNeedExp - curLevel.curMaxExp;

        _cacheCurShowExp = curShowExp;

        SliderEXP.maxValue = curLevelNeedExp * 1f;

        // -1 is the default passed to Util.GetInt, meaning nothing is saved for this faction yet.
        // The slider starts at the saved value, so the animation begins where the last view ended.
        int valuePref = GetPrefSliderValue(faction);

        SliderEXP.value = valuePref * 1f;

        // At max level the slider is set directly with no animation, then saved and the reward is
        // checked.
        if (cacheIsMaxLevel)
        {
            SliderEXP.value = curShowExp * 1f;

            SetPrefSliderValue(curShowExp);

            CheckShowGetReward();
        }
        else
        {
            //第一次打开进度条面板
            if (valuePref == -1)
            {
                // First view for this faction: a single tween straight to the current value.
                _cacheFirstTween = SliderEXP.DOValue(curShowExp * 1f, SliderAniTime).OnComplete(() => 
                {
                    SetPrefSliderValue(curShowExp);

                    CheckShowGetReward();
                });
            }
            else if (valuePref == 0 && curShowExp == 0)
            {
                // Saved 0 and current 0: the bar fills to full and snaps back to 0, showing a
                // completed level.
                _cacheFirstTween = SliderEXP.DOValue(curLevelNeedExp * 1f, SliderAniTime).OnComplete(() =>
                {
                    SliderEXP.value = 0;
                    SetPrefSliderValue(curShowExp);

                    CheckShowGetReward();
                });
            }
            else if (valuePref == 0 && curShowExp != 0)
            {
                // Saved 0 and current non-zero: a single tween straight up.
                _cacheFirstTween = SliderEXP.DOValue(curShowExp * 1f, SliderAniTime).OnComplete(() =>
                {
                    SetPrefSliderValue(curShowExp);

                    CheckShowGetReward();
                });
            }
            else if(valuePref != 0 && curShowExp == 0)
            {
                //先满再从0 起步
                _cacheFirstTween = SliderEXP.DOValue(curLevelNeedExp * 1f, SliderAniTime).OnComplete(() =>
                {
                    SliderEXP.value = 0;

                    // The second tween starts only after the first completes. Its handle goes to
                    // _cacheSecTween, so closing can kill it too.
                    _cacheSecTween = SliderEXP.DOValue(curShowExp * 1f, SliderAniTime).OnComplete(() =>
                     {
                         SetPrefSliderValue(curShowExp);
                         CheckShowGetReward();
                     });
                });
            }
            else if (valuePref != 0 && curShowExp != 0)
            {
                ////先满再从0 起步
                _cacheFirstTween = SliderEXP.DOValue(curLevelNeedExp * 1f, SliderAniTime).OnComplete(() =>
                {
                    // Any non-zero saved value with non-zero current exp goes through a full bar,
                    // even when the new value is higher. Example: saved 30, now 60 of 100 tweens
                    // 30 to 100, resets to 0, then 0 to 60.
                    SliderEXP.value = 0;
                    _cacheSecTween = SliderEXP.DOValue(curShowExp * 1f, SliderAniTime).OnComplete(() =>
                    {
                        SetPrefSliderValue(curShowExp);
                        CheckShowGetReward();
                    });
                });
            }
        }

        //显示到底显示等级是多少
        int countMaxExp = InfoManager.Instance.CurPlayerInfo.MissionMaxEXP;

        // The level reached at MissionMaxEXP is the cap, so the level text reads shown level over
        // that cap.
        BaseDataConfig.SingModeFactionConfig.FactionConfigItem countLevelItem = BaseDataConfig.Ins.SingleModeFactionConfig.GetFactionItemConfig((int)faction, countMaxExp);

        TextCurLevel.text = curLv.ToString() + "/" + countLevelItem.curLevel.ToString();

        TextCurEXPLevel.text = curShowExp.ToString() + "/" + curLevelNeedExp.ToString();

        // The max marker uses the same exact-equality test as cacheIsMaxLevel.
        HasMaxEXPGO.SetActive(cacheCurOwnExp == countMaxExp);
    }

    /// <summary>
    /// Returns the saved slider value for the faction, or -1 if none is saved; any faction other
    /// than the three listed returns 0.
    /// </summary>
    private int GetPrefSliderValue(GameConst.CardFaction faction)
    {
        switch (faction)
        {
            case GameConst.CardFaction.kWei:
                return Util.GetInt(GameConst.SINGLE_FORCE_EXP_PANLE_SLIDER_WEI, -1, true);
            case GameConst.CardFaction.kShu:
                return Util.GetInt(GameConst.SINGLE_FORCE_EXP_PANLE_SLIDER_SHU, -1, true);
            case GameConst.CardFaction.kWu:
                return Util.GetInt(GameConst.SINGLE_FORCE_EXP_PANLE_SLIDER_Wu, -1, true);
        }

        return 0;
    }

    /// <summary>
    /// Saves under the faction read again from "curSingleFac" instead of taking it as a parameter;
    /// any other faction saves nothing.
    /// </summary>
    private void SetPrefSliderValue(int value)
    {
        int curFac = PlayerPrefs.GetInt("curSingleFac");

        switch ((GameConst.CardFaction)curFac)
        {
            case GameConst.CardFaction.kWei:
                Util.SetInt(GameConst.SINGLE_FORCE_EXP_PANLE_SLIDER_WEI, value);
                break;
            case GameConst.CardFaction.kShu:
                Util.SetInt(GameConst.SINGLE_FORCE_EXP_PANLE_SLIDER_SHU, value);
                break;
            case GameConst.CardFaction.kWu:
                Util.SetInt(GameConst.SINGLE_FORCE_EXP_PANLE_SLIDER_Wu, value);
                break;
        }
    }

    /// <summary>
    /// Creates one item view for the given amount under item id 3, using that item's configured
    /// icon, and queues the same item for RecvRewardItemPanel.
    /// </summary>
    private RewardItem CreateRewardItem(int dust)
    {
        RewardItem item = UIManager.Instance.CreateUI<RewardItem>(this.ItemPref, ItemContainer);
        item.UpdateData(new SystemItemInfo(3, dust));
        item.UpdateImage(BaseDataConfig.Ins.ItemConfig.GetItemConfigData(3).ItemIconTag);

        _cacheSysItemInfoList.Add(new SystemItemInfo(3, dust));

        return item;
    }

    /// <summary>
    /// Creates a card view from the card config for cardTag with its description hidden, and queues
    /// the card with its count.
    /// </summary>
    private SingleRewardCard CreateDesCard10(int cardTag, int cardNum)
    {
        SingleRewardCard card = UIManager.Instance.CreateUI<SingleRewardCard>(this.CardPref, this.CardContainer);

        CardConfigData config;
        CardConfig.Instance.Get(cardTag, out config);

        card.UpdateData(new CardBaseInfo(config));
        card.ShowDesc(false);

        _cacheCardInfoList.Add(new CardInfo(cardTag, cardNum));

        return card;
    }

    private void CheckShowGetReward()
    {
        // When no reward item is cached, closing is allowed at once.
        FactionExpRewardItem factionRewardItem = MissionManager.Instance.CachedFactionExpRewardItem;

        if (null != factionRewardItem)
        {
            // A reward with cards shows only its first card; one without cards shows only its dust
            // amount.
            bool showCardGo = null != factionRewardItem.card_list && factionRewardItem.card_list.Count > 0;

            RewardPanelGO.SetActive(true);

            // Containers are cleared first because this method runs after each animation and again
            // on close.
            Util.ClearChild(CardContainer);
            Util.ClearChild(ItemContainer);

            CardContainer.gameObject.SetActive(showCardGo);
            ItemContainer.gameObject.SetActive(!showCardGo);

            if (showCardGo)
            {
                CreateDesCard10(factionRewardItem.card_list[0].cardTag, factionRewardItem.card_list[0].cardNum);
            }
            else
            {
                CreateRewardItem(factionRewardItem.dust);
            }

            // Only when RewardPanelGO has a DOTweenScale are the queued rewards handed on and
            // closing allowed, after that tween completes. A listener is added on every call.
            DOTweenScale scale = RewardPanelGO.GetComponent<DOTweenScale>();

            if (null != scale)
            {
                scale.OnDOTweenComplete.AddListener(() =>
                {
                    if (_cacheSysItemInfoList.Count > 0)
                    {
                        UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, _cacheSysItemInfoList);
                    }

                    if (_cacheCardInfoList.Count > 0)
                    {
                        UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, _cacheCardInfoList);
                    }

                    _cacheSysItemInfoList.Clear();
                    _cacheCardInfoList.Clear();

                    _canClosePanel = true;
                });
            }
        }
        else
        {
            _canClosePanel = true;
        }
    }

    private object OnMissonNotifyReward(string eventName, params object[] args)
    {
        if (!MissionManager.Instance.HasShowEXPPanel)
        {
            return null;
        }

        return null;
    }

    /// <summary>
    /// Close kills any running tween and sets both the slider and the saved value to the final exp.
    /// It then runs the reward check again.
    /// </summary>
    private void OnBtnClose()
    {
        if (null != _cacheFirstTween)
        {
            _cacheFirstTween.Kill();
        }

        if (null != _cacheSecTween)
        {
            _cacheSecTween.Kill();
        }
        
        SliderEXP.value = _cacheCurShowExp * 1f;

        SetPrefSliderValue(_cacheCurShowExp);
        CheckShowGetReward();

        // With a reward pending, the panel stays open until the reward panel's scale tween has
        // finished.
        if (!_canClosePanel)
        {
            return;
        }

        Show(false);
    }
}
