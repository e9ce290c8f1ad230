/*
 * Lets the player craft or break down one copy of a selected card. It shows the card, its owned
 * count, its duplicate limit and the dust and stone cost or gain for the card's collection rank,
 * and it enables each button from the current player balance. Show(bool, CardInfo) fills the panel
 * and then displays it; later player-info events re-run UpdatePanel using the stored card tag.
 * Both buttons send an RPC through DeckManager and, on success, play an effect chosen by card type
 * while the animator hides and then re-shows the card text. Button presses are ignored while that
 * animation or effect runs, and decompose rewards are queued until it ends.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;
using Sproto;
using SprotoType;
using static SprotoType.c2s;
using static Protocol.s2c;

public class DeckComposeConfirmPanel : BaseUI
{
    public Button BtnClose;

    public Button BtnCompose;

    public Button BtnDecompose;

    public Text TextComposeCostDust;

    public Text TextComposeCostStone;

    public Text TextDecomposeGainDust;

    public Text TextDecomposeGainStone;

    public Text TextOwnerCount;

    public Text TextCardLimit;

    public GameObject StraCardTextBG;

    public GameObject UnitCardTextBG;

    public GameObject LeaderCardTextBG;

    public GameObject ComposeCostDustLayout;

    public GameObject ComposeCostStoneLayout;

    public GameObject DecomposeGainDustLayout;

    public GameObject DecomposeGainStoneLayout;

    public GameObject TextMarkGO1;

    public GameObject TextMarkGO2;

    [Space(5)]
    public GameObject DescCardPrefab;

    public Transform CardContainer;

    public GameObject CricitablTipGO;

    /// <summary>
    /// Delay in seconds before the reward panel is queued after a decompose that yields stone for
    /// collection rank 2 or 3, leaving time for the right-corner effect.
    /// </summary>
    public float ShowCritablTipDuration = 1.0f;

    [Space(10)]
    public GameObject ComposeCardEffectPrefab_unit;

    public GameObject ComposeCardEffectPrefab_leader;

    public GameObject ComposeCardEffectPrefab_stratagem;

    public GameObject DecomposeCardEffectPrefab_unit;

    public GameObject DecomposeCardEffectPrefab_leader;

    public GameObject DecomposeCardEffectPrefab_stratagem;

    public GameObject CardRightCornerEffectPref;

    public Transform CardEffectContainer;

    [Space(5)]
    public Animator AnimWidget;
    /// <summary>
    /// Each string is used both as an animator trigger name and, in IsPlayingAnimOrEffect, as a
    /// state name on layer 0, so the controller's triggers and states must share these names.
    /// </summary>
    public string AnimDescCardShowDesc = "DescCardShowDesc";
    public string AnimDescCardHideDesc = "DescCardHideDesc";

    /// <summary>
    /// Assigned as the GameObject name of the card instance when it is first created.
    /// </summary>
    public string DescCardName = "DescCard_size10";

    /// <summary>
    /// Last compose or decompose effect; while it is alive, IsPlayingAnimOrEffect reports true and
    /// button presses are dropped.
    /// </summary>
    private EffectElement _cachedComposeEffect;
    private CardFactory _cardFactory;
    private CardInfo _cardInfo;
    private CardConfigData _cardConfigData;
    private DeckPanel _deckPanel;

    /// <summary>
    /// Single card instance created on the first UpdatePanel and reused through UpdateData
    /// afterwards, so this panel puts at most one card into the container.
    /// </summary>
    private DescCard _cachedCard;

    /// <summary>
    /// Set by Show(bool, CardInfo) and cleared at the end of UpdatePanel, so only the first refresh
    /// after showing applies the grey state. Event-driven refreshes leave it alone, and after an
    /// effect it is refreshed in the effect's finish callback instead.
    /// </summary>
    private bool _isFirstUpdate;

    protected override void InitUI()
    {
        base.InitUI();

        // Replaces any inspector-assigned Animator with the one on this GameObject; if none
        // exists, ShowComposeEffect logs an error and plays nothing.
        AnimWidget = GetComponent<Animator>();
    }

    /// <summary>
    /// Must run before any Show call, because Show dereferences _deckPanel and UpdatePanel uses the
    /// factory.
    /// </summary>
    public void Init(DeckPanel panel)
    {
        _deckPanel = panel;
        _cardFactory = new CardFactory(DescCardPrefab);
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnClose.onClick.AddListener(OnBtnClose);
        BtnCompose.onClick.AddListener(OnBtnCompose);
        BtnDecompose.onClick.AddListener(OnBtnDecompose);

        // Unregistered in RemoveEvent with the same handler; the handler itself only refreshes
        // while the panel is showing.
        EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    public override void Show(bool show)
    {
        // The collection panel's global trigger state is the inverse of this panel's visibility:
        // off while shown, back on when hidden.
        _deckPanel.DeckCollectionPanel.SetGlobalTriggerSta(!show);
        base.Show(show);
    }

    public void Show(bool show, CardInfo cardInfo)
    {
        _isFirstUpdate = true;

        if (show)
        {
            // Content is filled before the base Show makes the panel visible; hiding skips the
            // refresh.
            UpdatePanel(cardInfo);
        }
        Show(show);
    }

    private void UpdatePanel(CardInfo cardInfo)
    {
        CardConfigData cardConfigData;
        CardConfig.Instance.Get(cardInfo.cardTag, out cardConfigData);

        GameObject typeTextGo = null;
        // Activates the text background that matches the card type; a type outside these three
        // activates none.
        if (cardConfigData.CardType == GameConst.CardType.kLeader)
        {
            typeTextGo = LeaderCardTextBG;
        }else if (cardConfigData.CardType == GameConst.CardType.kStratagem)
        {
            typeTextGo = StraCardTextBG;
        }else if (cardConfigData.CardType == GameConst.CardType.kUnit)
        {
            typeTextGo = UnitCardTextBG;
        }
        if (null != typeTextGo)
            typeTextGo.SetActive(true);

        // 卡牌拥有数量
        TextOwnerCount.text = "x" + cardInfo.cardNum.ToString();

        // 破限
        TextCardLimit.text = GameMsgManager.GetMsg("deck", "deck_compose_break_desc"
            , GameConst.GetCardDuplicateLimit(cardConfigData.PowerRank).ToString());

        // 卡牌
        CardBaseInfo cardBaseInfo = new CardBaseInfo(cardConfigData);
        // The first call creates the card under CardContainer and turns on its description; later
        // calls only swap the data.
        if (null == _cachedCard)
        {
            _cachedCard = _cardFactory.CreateDescCard(cardBaseInfo, CardContainer);
            _cachedCard.name = DescCardName;
            _cachedCard.ShowDesc(true);
        }else
        {
            _cachedCard.UpdateData(cardBaseInfo);
        }

        if (_isFirstUpdate)
        {
            UpdateCardGreyStat(cardInfo);
        }

        // 合成分解
        BaseDataConfig.DeckConfigData.KeyValueData composeCost = BaseDataConfig.Ins.DeckConfig.GetComposeCost(cardConfigData.CollectionRank);
        BaseDataConfig.DeckConfigData.KeyValueData decomposeGain = BaseDataConfig.Ins.DeckConfig.GetDecomposeGain(cardConfigData.CollectionRank);

        TextComposeCostDust.text = composeCost.Dust.ToString();
        TextComposeCostStone.text = composeCost.Stone.ToString();
        TextDecomposeGainDust.text = decomposeGain.Dust.ToString();
        TextDecomposeGainStone.text = decomposeGain.Stone.ToString();

        // A resource row is hidden when its amount is zero; for example, a cost of 40 dust and 0
        // stone shows only the dust row.
        ComposeCostDustLayout.SetActive(composeCost.Dust > 0);
        ComposeCostStoneLayout.SetActive(composeCost.Stone > 0);
        DecomposeGainDustLayout.SetActive(decomposeGain.Dust > 0);
        DecomposeGainStoneLayout.SetActive(decomposeGain.Stone > 0);

        PlayerInfo playerInfo = InfoManager.Instance.CurPlayerInfo;
        // Compose needs enough of both resources and fewer copies than the limit. Example: with a
        // limit of 3, a cost of 40 dust and 0 stone, and a player holding 50 dust and 2 copies,
        // the button is enabled; at 3 copies it is disabled whatever the balance.
        BtnCompose.interactable = playerInfo.Dust >= composeCost.Dust
            && playerInfo.Stone >= composeCost.Stone
            && cardInfo.cardNum < GameConst.GetCardDuplicateLimit(cardConfigData.PowerRank);

        // Mark 1 shows when either balance is at or below its cost, and mark 2 shows when the
        // owned count has reached the limit. Mark 2 takes priority, so at most one of them is
        // visible.
        TextMarkGO1.SetActive(playerInfo.Dust <= composeCost.Dust || playerInfo.Stone <= composeCost.Stone);
        TextMarkGO2.SetActive(cardInfo.cardNum >= GameConst.GetCardDuplicateLimit(cardConfigData.PowerRank));

        if (TextMarkGO2.activeSelf)
            TextMarkGO1.SetActive(false);

        // Decomposing needs at least one owned copy.
        BtnDecompose.interactable = cardInfo.cardNum > 0;

        // Stored so that UpdatePanel(), both RPC handlers and CheckLeaderCardNum work on this same
        // card later.
        _cardInfo = cardInfo;
        _cardConfigData = cardConfigData;

        _isFirstUpdate = false;
    }

    /// <summary>
    /// 没有获取卡牌信息时刷新
    /// </summary>
    private void UpdatePanel()
    {
        // Reads the stored tag, so a card must have been shown before; the fresh CardInfo from
        // DeckManager carries the updated owned count.
        var cardInfo = DeckManager.Instance.GetAvailableCard(_cardInfo.cardTag);
        UpdatePanel(cardInfo);
    }

    /// <summary>
    /// 刷新拥有可用扩录
    /// </summary>
    private void UpdateCardGreyStat()
    {
        UpdateCardGreyStat(_cardInfo);
    }

    private void UpdateCardGreyStat(CardInfo cardInfo)
    {
        // A card with zero owned copies is drawn grey.
        _cachedCard.SetGrey(cardInfo.cardNum == 0);
    }

    private void ShowComposeEffect(bool compose)
    {
        // Nothing to animate before the first card has been created.
        if (null == _cachedCard)
            return;

        // 先播放Hide Desc动画避免卡牌其他不可见文字出现
        if (null == AnimWidget)
        {
            DYLogger.LogError(" ShowComposeEffect fail, get anim widget null");
            return;
        }
        // Hides the card text first; the matching show trigger fires only from the effect's
        // BeforeFinsihEvent, so the text stays hidden while the effect runs.
        AnimWidget.SetTrigger(AnimDescCardHideDesc);

        // The prefab depends on the direction (compose or decompose) and on the type of the
        // displayed card.
        var effectObj = GetComposeEffectPrefab(compose, _cachedCard.BaseInfo.CardType);
        var ele = Util.CreateEffect<ShopEffectItem>(effectObj, CardEffectContainer);
        ele.AutoActive = true;
        ele.AutoUnActive = true;
        ele.Init();
        ele.ShowEffect(_cachedCard.CardContainer);
        // Just before the effect finishes, the grey state is refreshed from the stored card info
        // and the card text is shown again.
        ele.BeforeFinsihEvent.AddListener((a) => { 
            UpdateCardGreyStat();
            // 动画显示卡牌信息
            AnimWidget.SetTrigger(AnimDescCardShowDesc);
        });
       
        // Kept so that IsPlayingAnimOrEffect can block input while this effect is alive.
        _cachedComposeEffect = ele;
    }

    private void ShowRightCornerEffect()
    {
        if (null == _cachedCard)
            return;

        // Played over the card's right-corner container; it is not cached, so it does not block
        // input.
        var effectObj = CardRightCornerEffectPref;
        var ele = Util.CreateEffect<ShopEffectItem>(effectObj, CardEffectContainer);
        ele.AutoActive = true;
        ele.AutoUnActive = true;
        ele.Init();
        ele.ShowEffect(_cachedCard.RightCornerEffectContainer);
    }

    private GameObject GetComposeEffectPrefab(bool compose, GameConst.CardType cardType)
    {
        GameObject ret = null;
        switch (cardType)
        {
            case GameConst.CardType.kLeader:
                ret = compose ? ComposeCardEffectPrefab_leader : DecomposeCardEffectPrefab_leader;
                break;
            case GameConst.CardType.kStratagem:
                ret = compose ? ComposeCardEffectPrefab_stratagem : DecomposeCardEffectPrefab_stratagem;
                break;
            case GameConst.CardType.kUnit:
                ret = compose ? ComposeCardEffectPrefab_unit : DecomposeCardEffectPrefab_unit;
                break;
        }

        // Falls back to the unit compose prefab and logs an error when the type matched no case or
        // the chosen prefab is unassigned, for example when decomposing a leader with
        // DecomposeCardEffectPrefab_leader left empty.
        if (null == ret)
        {
            ret = ComposeCardEffectPrefab_unit;
            DYLogger.LogError("GetComposeEffectPrefab fail, " + compose + " " + cardType);
        }

        return ret;
    }

    private bool IsPlayingAnimOrEffect()
    {
        // A hidden panel or a missing Animator never blocks input.
        if (!IsShowing)
            return false;

        if (null == AnimWidget)
            return false;

        // Busy while layer 0 is in a transition or in either description state, or while the
        // cached effect is alive.
        var animInfo = AnimWidget.GetCurrentAnimatorStateInfo(0);
        if (AnimWidget.IsInTransition(0)
            || animInfo.IsName(AnimDescCardShowDesc)
            || animInfo.IsName(AnimDescCardHideDesc))
            return true;

        if (null != _cachedComposeEffect && _cachedComposeEffect.IsAlive())
            return true;

        return false;
    }

    private void OnBtnClose()
    {
        Show(false);
    }

    private void OnBtnCompose()
    {
        // Presses are ignored while the previous effect or animation is still running.
        if(IsPlayingAnimOrEffect())
        {
            return;
        }

        // The success branch only plays the effect; the panel's numbers refresh only through the
        // player-info event handler.
        DeckManager.Instance.RPCComposeCard(_cardInfo.cardTag, delegate (SprotoTypeBase rpcRsp)
        {
            var rsp = rpcRsp as system_compose_card.response;
            if (rsp.result)
            {
                ShowComposeEffect(true);
            }else
            {
                UIManager.Instance.ShowDialogTips("deck", "deck_compose_fail_tip");
            }
        });
    }

    private void OnBtnDecompose()
    {
        if (IsPlayingAnimOrEffect())
        {
            return;
        }

        // 检查领导卡，如果分解后该阵营可用领袖牌（拥有并且非0）小于等于2，则提醒
        if (CheckLeaderCardNum())
        {
            // For a leader card whose faction is left with few usable leaders, decomposing waits
            // for the player to confirm, and any result other than Yes cancels it.
            string tipString = GameMsgManager.GetMsg("deck", "deck_break_Leader_desc",
                GameMsgManager.Instance.GetFactionMsg(_cardConfigData.Faction));
            UIManager.Instance.ShowDialogConfirmable(tipString, (DialogBase.DialogResult result, object[] args) =>
            {
                if (result == DialogBase.DialogResult.Yes)
                {
                    DeComposeCardReq();
                }
            }) ;
        }
        else {
            DeComposeCardReq();
        }
    }

    private void DeComposeCardReq()
    {
        var manager = DeckManager.Instance;

        var decomposeCardList = new List<CardInfo>();
        // 分解1张
        decomposeCardList.Add(new CardInfo(_cardInfo.cardTag, 1));
        // Always sends exactly one copy of the current card.
        manager.RPCDecomposeCard(decomposeCardList, delegate (SprotoTypeBase rpcRsp)
        {
            var rsp = rpcRsp as system_decompose_card.response;
            if (rsp.result)
            {
                var showItemList = new List<SystemItemInfo>(2);

                // Dust and stone are wrapped as item infos with ids 3 and 4. Only non-zero amounts
                // are listed, so the list can end up empty.
                var dustItemInfo = new SystemItemInfo(3, (int)rsp.dust);
                var stoneItemInfo = new SystemItemInfo(4, (int)rsp.stone);
                // For collection rank 2 or 3, the stone item is flagged for its special
                // description.
                if (stoneItemInfo.Num > 0)
                {
                    if (_cardConfigData.CollectionRank == 2
                        || _cardConfigData.CollectionRank == 3)
                    {
                        stoneItemInfo.SetSpecialDesSta(true);
                    }
                }
                if (dustItemInfo.Num > 0)
                {
                    showItemList.Add(dustItemInfo);
                }
                if (stoneItemInfo.Num > 0)
                {
                    showItemList.Add(stoneItemInfo);
                }

                // The decompose effect starts before the reward panel is requested, so
                // checkWaitAnimFunc sees it running.
                ShowComposeEffect(false);

                // 特效Hide Description后再显示获得奖励的UI
                Func<bool> checkWaitAnimFunc = () =>
                {
                    return !IsPlayingAnimOrEffect();
                };
                // The reward panel is queued with checkWaitAnimFunc as its show condition, so it
                // waits until IsPlayingAnimOrEffect is false. Stone gained for rank 2 or 3 also
                // plays the right-corner effect and delays the queueing by ShowCritablTipDuration
                // seconds.
                if (stoneItemInfo.Num > 0)
                {
                    if (_cardConfigData.CollectionRank == 2
                        || _cardConfigData.CollectionRank == 3)
                    {
                        ShowRightCornerEffect();

                        // 延迟显示获得奖励的UI
                        Loom.QueueOnMainThreadWithDely(() =>
                        {
                            // The delayed callback can run after the panel has been destroyed or
                            // hidden. Unity's overloaded null check catches a destroyed component,
                            // and in either case no reward panel is queued.
                            if (null == this || !IsShowing)
                                return;

                            var queueData = UIManager.Instance.ShowUIQueued<RecvRewardItemPanel>(true, 0, false, new object[] { showItemList });
                            queueData.CheckShowNow = checkWaitAnimFunc;
                        }, ShowCritablTipDuration);
                    }else
                    {
                        var queueData = UIManager.Instance.ShowUIQueued<RecvRewardItemPanel>(true, 0, false, new object[] { showItemList });
                        queueData.CheckShowNow = checkWaitAnimFunc;
                    }
                }else
                {
                    var queueData = UIManager.Instance.ShowUIQueued<RecvRewardItemPanel>(true, 0, false, new object[] { showItemList });
                    queueData.CheckShowNow = checkWaitAnimFunc;
                }
            }else
            {
                UIManager.Instance.ShowDialogTips("deck", "deck_decompose_fail_tip");
            }
        });
    }

    private object OnUpdatePlayerBaseInfo(string eventName, params object[] args)
    {
        if (IsShowing)
        {
            // Refreshes only while visible, re-reading the card by its stored tag; the handler
            // always returns null.
            UpdatePanel();
        }
        return null;
    }

    /// <summary>
    /// 计算分解后该阵营可以出战的领袖牌数是否小于等于2
    /// </summary>
    /// <returns></returns>
    private bool CheckLeaderCardNum()
    {
        // Only leader cards can trigger the warning.
        if (_cardConfigData.CardType != GameConst.CardType.kLeader)
        {
            return false;
        }
        CardConfigData cardData;
        List<CardInfo> cardInfoList = new List<CardInfo>();
        // Collects this faction's leader entries that have at least one owned copy from the
        // available card list.
        for (int i = 0; i < DeckManager.Instance.AvailableCardInfoList.Count; i++)
        {
            CardConfig.Instance.Get(DeckManager.Instance.AvailableCardInfoList[i].cardTag, out cardData);
            if (cardData.Faction == _cardConfigData.Faction && cardData.CardType == GameConst.CardType.kLeader)
            {
                if (DeckManager.Instance.AvailableCardInfoList[i].cardNum > 0)
                    cardInfoList.Add(DeckManager.Instance.AvailableCardInfoList[i]);
            }
        }

        // One entry is subtracted for the card being decomposed. Example: 4 entries give 3, so
        // false; 3 entries give 2, so true. Entries are counted, not copies.
        if (cardInfoList.Count - 1 <= 2)
        {
            return true;
        }

        return false;
    }
}
