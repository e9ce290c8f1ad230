/*
 * Shows the local player's initial hand during battle preparation, lets them swap cards and
 * confirms the hand with the server. UpdatePanel copies the hand, reorders it through
 * EnsureSortedHandCard so kept cards stay in their slots, and reuses or creates card views.
 * ChangeCard sends a change request, and a successful reply to the last allowed change runs
 * ConfirmLastChange, which confirms and clears _changable. PlayCloseAnim queues delayed Loom steps
 * that fade the background, fly the cards to the hand area, refresh hand and leader cards and then
 * run the caller's callback.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BattleConfirmHandCardPanel : BaseUI
{
    private const int kSyncCardPosForNewCardToCenterEventID = 12001;

    public Button BtnConfirm;
    public Transform CardContainer;
    public GameObject CardPrefab;
    public Text TextTip;
    public Transform HnadCardAreaCenterArea;
    public DOTweenAlpha TweenBGWidget;
    public GameObject TitleLayoutGO;
    public GameObject ConfirmLayoutGO;
    public GameObject ConfirmEffectGO;
    public GameObject WaitForEnemyTipLayout;
    public Transform SliderPos;

    [Tooltip("缩放初始化手牌前摇")]
    public float TweenHandcardDelay = 0.5f;
    [Tooltip("移动/缩放初始化手牌持续时间")]
    public float TweenHandcardDurcation = 0.5f;
    [Tooltip("移动/缩放初始化手牌持续时间的振幅")]
    [Range(0, 1)]
    public float TweenHandcardDurcationOffset = 0.1f;
    [Tooltip("缩放初始化手牌最终大小")]
    public float TweenHandcardFinialScale = 0.6f;
    [Tooltip("隐藏确认按钮的前摇")]
    public float TweenHideConfirmLayoutDelay = 0.2f;

    private bool _isPlayingcloseAnim = false;
    private BattlePreparePanel _preparePanel = null;

    private List<BattleInitialHandCard> _cardList = new List<BattleInitialHandCard>();
    /// <summary>
    /// Cleared by ConfirmLastChange; while false, ChangeCard and ConfirmInitCard return at once and
    /// the tip shows zero changes left.
    /// </summary>
    private bool _changable = true;

    /// <summary>
    /// Card IDs in the order first shown; null until the first UpdatePanel and again after Reset,
    /// which makes the next update record a fresh order.
    /// </summary>
    private List<int> _sortedCardIDList = null;

    private LayoutGroup _cardLayoutGroup = null;
    public bool IsPlayingCloseAnim { get { return _isPlayingcloseAnim; } }
    /// <summary>
    /// Set when the player clicks their last allowed change; it adds TweenHideConfirmLayoutDelay
    /// before the confirm layout hides and before the close animation's card tween starts.
    /// </summary>
    private bool _clickToChangeLastCard = false;
    //是否显示等待对方选牌文字
    private bool _needShowWaitEnemyTip = false;

    private int _leftSelectCount
    {
        get
        {
            return (int)BattleManager.Instance.RequireConfirmCardInfo.select_count;
        }
    }

    /// <summary>
    /// With the default values this is 0.2 after the last change was clicked and 0 otherwise, so
    /// _tweenHandcardDelay is 0.7 or 0.5.
    /// </summary>
    private float _tweenHideConfirmLayoutDelay
    {
        get
        {
            return _clickToChangeLastCard ? TweenHideConfirmLayoutDelay : 0.0f;
        }
    }

    private float _tweenHandcardDelay
    {
        get
        {
            return TweenHandcardDelay + _tweenHideConfirmLayoutDelay;
        }
    }

    protected override void Reset()
    {
        base.Reset();
        _isPlayingcloseAnim = false;
        _cardList.Clear();
        _changable = true;
        _sortedCardIDList = null;
        _clickToChangeLastCard = false;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _cardLayoutGroup = CardContainer.GetComponent<LayoutGroup>();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnConfirm.onClick.AddListener(OnBtnConfirm);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_require_confirm_init_card>(OnGameplayRequireConfirmInitCard);
        EventDispatcher.Instance.RegistEvent(kSyncCardPosForNewCardToCenterEventID, OnSyncCardPosForNewCardToCenter);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_require_confirm_init_card>(OnGameplayRequireConfirmInitCard);
        EventDispatcher.Instance.RemoveEvent(kSyncCardPosForNewCardToCenterEventID, OnSyncCardPosForNewCardToCenter);
    }

    public void InitPreparePanel(BattlePreparePanel preparePanel)
    {
        _preparePanel = preparePanel;
        Init();
    }

    public override void Show(bool show)
    {
        if (show)
        {
            _isPlayingcloseAnim = false;
            // PlayCloseAnim turns the layout group off so the tweens can move the cards freely;
            // showing again turns it back on before the views are refreshed.
            if (null != _cardLayoutGroup)
                _cardLayoutGroup.enabled = true;
            UpdatePanel();
        }
        base.Show(show);
    }

    public void PlayCloseAnim(System.Action callback)
    {
        _isPlayingcloseAnim = true;
        ShowWaitForEnemyTip(false);
        TweenBGWidget.ResetTween();
        TweenBGWidget.Play();
        // After _tweenHandcardDelay each card moves to the hand area center and shrinks, its
        // duration cut by a random amount; with a 0.5 duration and a 0.1 offset each card takes
        // between 0.45 and 0.5 seconds.
        Loom.QueueOnMainThreadWithDely(() =>
        {
            BattleManager.Instance.Controller.AudioController.PlayBGM(BattleBGMID.Default);
            if (null != _cardLayoutGroup)
                _cardLayoutGroup.enabled = false;
            BattleInitialHandCard card;
            float delay;
            for (int i = _cardList.Count - 1; i >= 0; i--)
            {
                card = _cardList[i];
                delay = TweenHandcardDurcation - Random.Range(0, TweenHandcardDurcation * TweenHandcardDurcationOffset);
                card.transform.DOMove(HnadCardAreaCenterArea.position, delay);
                card.transform.DOScale(Vector3.one * TweenHandcardFinialScale, delay);
            }
        }, _tweenHandcardDelay);
        // The callback waits for whichever ends later, the card tweens or the background fade;
        // e.g. delay 0.5 plus duration 0.5 gives 1.0 unless the fade's duration plus start delay
        // is longer.
        var taskTime = Mathf.Max(_tweenHandcardDelay + TweenHandcardDurcation, TweenBGWidget.Duration + TweenBGWidget.StartDelay);
        Loom.QueueOnMainThreadWithDely(() =>
        {
            EventDispatcher.Instance.DispatchEvent(GameEventConst.kNotifyUpdateHandCards, null, true);
            EventDispatcher.Instance.DispatchEvent(GameEventConst.kNotifyUpdateLeaderCards);
        }, _tweenHandcardDelay + TweenHandcardDurcation);
        Loom.QueueOnMainThreadWithDely(()=>
        {
            _isPlayingcloseAnim = false;
            if (null != callback)
            {
                callback();
            }
        }, taskTime);

        var battleCtrl3D = _preparePanel.Controller as BattleSceneController3D;
        if (null != battleCtrl3D)
        {
            battleCtrl3D.AnimateController.BattleEmptyAnimEnQueue(taskTime, null, null);
        }
    }

    public void FinishConfirmHandCard()
    {
        // The queued action checks that the panel still exists and is showing, since it runs after
        // a delay during which the panel may be destroyed or hidden.
        float delay = _tweenHideConfirmLayoutDelay;
        System.Action finishSelect = () =>
        {
            if (null == this)
            {
                return;
            }
            if (null == gameObject || !IsShowing)
            {
                return;
            }
            TitleLayoutGO.SetActive(false);
            ConfirmLayoutGO.SetActive(false);
            ConfirmEffectGO.SetActive(true);
        };
        Loom.QueueOnMainThreadWithDely(finishSelect, delay);
    }

    public void ShowWaitForEnemyTip(bool show)
    {
        // Hiding takes effect at once, while showing is queued; the queued action re-reads the
        // flag set at the end of this call, so a hide made in between keeps the tip hidden.
        if (show)
        {
            float delay = _tweenHideConfirmLayoutDelay;
            System.Action showWaitForEnemyTip = () =>
            {
                if (null == this)
                {
                    return;
                }
                if (null == gameObject || !IsShowing)
                {
                    return;
                }
                if(!_needShowWaitEnemyTip)
                {
                    return;
                }
                WaitForEnemyTipLayout.SetActive(show);
            };
            Loom.QueueOnMainThreadWithDely(showWaitForEnemyTip, delay);
        }
        else
        {
            WaitForEnemyTipLayout.SetActive(show);
        }
        _needShowWaitEnemyTip = show;
    }

    private void ShowCards(bool show)
    {
        CardContainer.gameObject.SetActive(show);
    }

    private void UpdatePanel()
    {
        var handCardInfoList = new List<BattleCardInfo>(BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.HandCardInfoList);

        EnsureSortedHandCard(handCardInfoList);

        BattleInitialHandCard card;
        var i = 0;
        // Example: with four existing views and a three-card hand, three views are updated and
        // shown and the loop below hides the fourth; with five cards a fifth view is created.
        for (int size = handCardInfoList.Count; i < size; i++)
        {
            if (i < _cardList.Count)
            {
                card = _cardList[i];
                card.UpdateData(handCardInfoList[i]);
            }
            else
            { 
                card = CreateInitialHandCard(handCardInfoList[i], CardContainer);
                _cardList.Add(card);
            }
            card.Show(true);
        }
        for (; i < _cardList.Count; i++)
        {
            _cardList[i].Show(false);
        }
        ShowCards(true);
        UpdateTip();
    }

    private void UpdateTip()
    {
        // Without a pending confirm request there are no counts to show, so the tip is left as it
        // is.
        if (null == BattleManager.Instance.RequireConfirmCardInfo)
        {
            return;
        }
        var maxCnt = (int)BattleManager.Instance.RequireConfirmCardInfo.max_count;
        // Shows zero changes left once _changable is cleared, otherwise the server's select_count,
        // next to max_count.
        var leftSelectCount = _changable ? _leftSelectCount : 0;
        TextTip.text = GameMsgManager.GetMsg("battle_scene", "change_hand_card_tip", leftSelectCount, maxCnt);
        var twTextTip = TextTip.GetComponent<DOTweenScale>();
        if (null != twTextTip)
        {
            twTextTip.ResetTween();
            twTextTip.Play();
        }
    }

    /// <summary>
    /// Order matters: UpdateTip and ConfirmInitCard run while _changable is still true, so the tip
    /// shows the server's count and the confirm request is actually sent; only then are further
    /// changes locked.
    /// </summary>
    private void ConfirmLastChange()
    {
        UpdateTip();
        ConfirmInitCard();
        if (!_preparePanel.IsAllPlayerConfirmInitHandCard)
        {
            ShowWaitForEnemyTip(true);
        }
        _changable = false;
    }

    private BattleInitialHandCard CreateInitialHandCard(BattleCardInfo cardInfo, Transform parent)
    {
        var handCard = UIManager.Instance.CreateUIPrefab<BattleInitialHandCard>(CardPrefab, parent);
        handCard.Init(this);
        handCard.UpdateData(cardInfo);
        return handCard;
    }

    /// <summary>
    /// Keeps each card in its slot across updates. The first call records the IDs as given; later
    /// calls follow the recorded order, replace each recorded ID no longer in the hand with the
    /// next unrecorded card and record that card's ID. Example: recorded [3,7,9] and hand [3,9,12]
    /// give [3,12,9], the new record.
    /// </summary>
    private void EnsureSortedHandCard(List<BattleCardInfo> cardInfoList)
    {
        if (null == cardInfoList)
        {
            return;
        }
        if (null == _sortedCardIDList)
        {
            _sortedCardIDList = new List<int>(cardInfoList.Count);
            for (var i = 0; i < cardInfoList.Count; i++)
            {
                _sortedCardIDList.Add(cardInfoList[i].CardID);
            }
        }
        else
        { 
            BattleCardInfo cardInfo;
            var i = 0;
            var tmpCardList = new List<BattleCardInfo>(1);
            // Unrecorded cards are gathered from the end of the hand, so with several new cards
            // the last one fills the first vacated slot.
            for (i = cardInfoList.Count - 1; i >= 0; i--)
            {
                cardInfo = cardInfoList[i];
                if (!_sortedCardIDList.Contains(cardInfo.CardID))
                {
                    tmpCardList.Add(cardInfo);
                }
            }

            var sortedHandCardInfos = new List<BattleCardInfo>(cardInfoList.Count);
            var tmpCardIndex = 0;
            for (int idx = 0, size = _sortedCardIDList.Count; idx < size; idx++)
            {
                if (!BattleManager.Instance.TryGetBattleCardInfo(_sortedCardIDList[idx], cardInfoList, out cardInfo))
                {
                    cardInfo = tmpCardList[tmpCardIndex];
                    _sortedCardIDList[idx] = cardInfo.CardID;
                    tmpCardIndex++;
                }
                sortedHandCardInfos.Add(cardInfo);
            }

            cardInfoList.Clear();
            cardInfoList.AddRange(sortedHandCardInfos);
        }
    }

    /// <summary>
    /// Sends nothing once _changable is false, so the confirm button does nothing after the last
    /// change has confirmed the hand; the reply is not inspected.
    /// </summary>
    private void ConfirmInitCard()
    {
        if (!_changable)
        {
            return;
        }
        BattleManager.Instance.RPCGameplayConfirmInitCard(
            (rpcRsp) =>
            {
            });
    }

    public void ChangeCard(BattleInitialHandCard cardInfo)
    {
        if (!_changable)
        {
            return;
        }

        // Captured before the request so the reply is judged by the count at click time; a
        // select_count of 1 means this click uses the last change.
        var lastTime = _leftSelectCount == 1;
        var changeCardID = cardInfo.CardInfo.CardID;

        // On reply, the 3D card with the changed ID is disposed when the controller is a
        // BattleSceneController3D; the mark below is updated at once, without waiting for the
        // reply.
        BattleManager.Instance.RPCGameplayChangeInitCardReq(changeCardID, (rpcRsp) =>
        {
            var result = rpcRsp as SprotoType.c2s.gameplay_change_init_card.response;
            var battleController = _preparePanel.Controller as BattleSceneController3D;
            BattleCard3D card;
            if (null != battleController && battleController.GetCard(changeCardID, out card))
            {
                card.DisposeCard();
            }
            if (lastTime && result.result)
            {
                ConfirmLastChange();
            }
        });
        cardInfo.UpdateNeedChangeMark();
        if (lastTime)
        {
            _clickToChangeLastCard = true;
        }
    }

    private void OnBtnConfirm()
    {
        ConfirmInitCard();
    }

    /// <summary>
    /// Refreshes only while the panel shows, since Show(true) refreshes it anyway.
    /// </summary>
    private object OnGameplayUpdateProfile(string eventName, params object[] args)
    {
        if (IsShowing)
        {
            UpdatePanel();
        }
        return null;
    }

    private object OnGameplayRequireConfirmInitCard(string eventName, params object[] args)
    {
        if (IsShowing)
        {
            UpdateTip();
        }
        return null;
    }

    private object OnSyncCardPosForNewCardToCenter(string eventName, params object[] args)
    {
        ShowCards(false);
        return null;
    }
}
