/*
 * Lets the player spend card fragments on one of two random card draws and plays a card flip for
 * the result. Two ReversibleCard widgets are created on the first Show, one in each draw
 * container. Each draw button checks the fragment count against a config threshold and sends an
 * RPC through MallManager. On success it loads the returned card tag into its widget, flips it,
 * opens the reward panel, and after ShowCardDelay puts the widget back. The draw 30 path also
 * moves its container toward MoveEndTrans and moves it back afterwards. Two flags block both draw
 * buttons and closing while either draw is pending or animating.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class DrawOrangeCardPanel : BasePopupPanel
{
    [Header("显示卡牌预设")]
    public GameObject CardPref;

    [Header("牌背延迟显示时间")]
    public float ShowCardDelay = 1.0f;
    [Header("抽四星卡动画持续时间")]
    public float DrawCardMoveTweenDura = 1.0f;
    [Header("抽四星卡容器缩放值")]
    public Vector3 DrawGoldCardAvaScale = new Vector3(0.65f, 0.65f, 1.0f);
    
    public Text TextCount;

    public Button BtnDraw10;
    public Button BtnDraw30;
    public Button BtnClose;
    public Button BtnBGClose;

    public Transform Draw10CardContainer;
    public Transform EffectContainerDraw10;

    public Transform Draw30CardContainer;
    public Transform EffectContainerDraw30;

    public Transform MoveEndTrans;

    [Space(5.0f)]
    public GameObject CardFragmentMarkGO;

    /// <summary>
    /// Set from the moment a draw is requested until the widget is reset or the request fails.
    /// CheckCanClick and OnBtnClose both read these flags.
    /// </summary>
    private bool _hasEffectDone10;
    private bool _hasEffectDone30;

    /// <summary>
    /// Local position of the draw 30 container's parent, saved when its move tween starts and
    /// restored by ResetDraw30CardPos.
    /// </summary>
    private Vector3 _cachePrefDraw30CardPos;

    /// <summary>
    /// Index 0 lives in Draw10CardContainer and index 1 in Draw30CardContainer. The draw handlers
    /// index into this list directly, so this order matters.
    /// </summary>
    private List<ReversibleCard> _cacheReversiCard = new List<ReversibleCard>();

    public override void Show(bool show)
    {
        if (show)
        {
            UpdateDrawOrangePanel();
        }

        base.Show(show);
    }

    protected override void InitEvent()
    {
        BtnClose.onClick.AddListener(OnBtnClose);
        BtnBGClose.onClick.AddListener(OnBtnClose);
        BtnDraw10.onClick.AddListener(OnBtnDraw10);
        BtnDraw30.onClick.AddListener(OnBtnDraw30);
        // Registered here and removed in RemoveEvent. Each notification refreshes the fragment
        // count shown in TextCount.
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerInfo); 

        LongPressEventTrigger.Get(CardFragmentMarkGO).onLongPress.AddListener(OnLongPressCardFragment);
        LongPressEventTrigger.Get(CardFragmentMarkGO).onLongPressRelease.AddListener(OnLongPressCardFragmentRelease);

        base.InitEvent();
    }

    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);
        base.RemoveEvent();
    }

    private void UpdateDrawOrangePanel()
    {
        var localPlayerInfo = InfoManager.Instance.CurPlayerInfo;
        TextCount.text = localPlayerInfo.CardFragment.ToString();

        UpdateReversCard();
    }

    private void UpdateReversCard()
    {
        // Both widgets are created only on the first Show. Later calls return here because the
        // list already holds two.
        if (_cacheReversiCard.Count >= 2) { return; }
        ReversibleCard temp1 = CreateNullCard(Draw10CardContainer);
        ReversibleCard temp2 = CreateNullCard(Draw30CardContainer, DrawGoldCardAvaScale);
        _cacheReversiCard.Add(temp1);
        _cacheReversiCard.Add(temp2);
    }

    private ReversibleCard CreateNullCard(Transform parent, Vector3 scale)
    {
        var item = UIManager.Instance.CreateUI<ReversibleCard>(CardPref, parent);
        // Leaves the widget hidden and swapped with no effect container. The draw handlers put it
        // back into this same state after every draw.
        item.BaseCardContainer.gameObject.SetActive(false);
        item.BaseCardContainer.gameObject.transform.localScale = scale;
        item.SwapCard(true, true, null);
        return item;
    }

    private ReversibleCard CreateNullCard(Transform parent)
    {
        var item = UIManager.Instance.CreateUI<ReversibleCard>(CardPref, parent);
        item.BaseCardContainer.gameObject.SetActive(false);
        item.SwapCard(true, true, null);
        return item;
    }

    /// <summary>
    /// A draw in progress on either button blocks both buttons.
    /// </summary>
    private bool CheckCanClick() { return !_hasEffectDone10 && !_hasEffectDone30; }

    private void OnBtnClose()
    {
        if (_hasEffectDone10 || _hasEffectDone30) { return; }

        Show(false);
    }

    private object OnNotifyPlayerInfo(string eventName, params object[] args)
    {
        UpdateDrawOrangePanel();
        return null;
    }
    
    private void OnBtnDraw10()
    {
        if (CheckCanClick())
        {
            // The draw 10 button checks against DrawOrangeMin, and the draw 30 button checks
            // against DrawOrangeMax.
            bool check = InfoManager.Instance.CurPlayerInfo.CardFragment < BaseDataConfig.Ins.DrawOrangeMin;
            if (check)
            {
                UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("main_scene", "draw_OrangeCard_unavailable"));
                return;
            }

            _hasEffectDone10 = true;
            // The flag is set before the RPC so that further taps are ignored while the request is
            // pending.
            MallManager.Instance.RPCMallUseCardFragment((rpcRsp) =>
            {
                SprotoType.c2s.shop_random_card_with_card_fragment.response rsp = rpcRsp as SprotoType.c2s.shop_random_card_with_card_fragment.response;
                if (rsp.result)
                {
                    int cardTag = (int)rsp.card_tag;
                    _cacheReversiCard[0].UpdateData(cardTag);
                    // Also set before the request and cleared on failure, so a failed request
                    // leaves the buttons usable.
                    _hasEffectDone10 = true;

                    _cacheReversiCard[0].SwapCard(false, false, EffectContainerDraw10, () =>
                    {
                        UIManager.Instance.ShowUI<RecvRewardItemPanel>(true,
                        new List<CardInfo> { new CardInfo(cardTag, 1) },
                        ShowCardDelay);

                        // The reset waits ShowCardDelay, the same delay passed to the reward
                        // panel. The flag is cleared last, so the buttons come back only after the
                        // widget is in its starting state again.
                        Loom.QueueOnMainThreadWithDely(() =>
                        {
                            _cacheReversiCard[0].BaseCardContainer.gameObject.SetActive(false);
                            _cacheReversiCard[0].SwapCard(true, true, null);
                            _hasEffectDone10 = false;
                        }, ShowCardDelay);
                    });
                }
                else
                {
                    _hasEffectDone10 = false;
                    UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("main_scene", "draw_OrangeCard_fail"));
                }
            });
        }
    }
    
    private void OnBtnDraw30()
    {
        if (CheckCanClick())
        {
            bool check = InfoManager.Instance.CurPlayerInfo.CardFragment < BaseDataConfig.Ins.DrawOrangeMax;
            if (check)
            {
                UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("main_scene", "draw_OrangeCard_unavailable"));
                return;
            }

            _hasEffectDone30 = true;
            MallManager.Instance.RPCMallUseCardFragmetRank4((rpcRsp) =>
            {
                SprotoType.c2s.shop_random_rank4_card_with_card_fragment.response rsp = rpcRsp as SprotoType.c2s.shop_random_rank4_card_with_card_fragment.response;
                if (rsp.result)
                {
                    int cardTag = (int)rsp.card_tag;
                    _cacheReversiCard[1].UpdateData(cardTag);
                    _hasEffectDone30 = true;
                    // The move tween starts with no completion handler, and the flip starts right
                    // after it, so the two animations run together.
                    PlayDraw30Tween(null);

                    _cacheReversiCard[1].SwapCard(false, false, EffectContainerDraw30, () =>
                    {
                        UIManager.Instance.ShowUI<RecvRewardItemPanel>(true,
                        new List<CardInfo> { new CardInfo(cardTag, 1) },
                        ShowCardDelay);

                        Loom.QueueOnMainThreadWithDely(() =>
                        {
                            _cacheReversiCard[1].BaseCardContainer.gameObject.SetActive(false);
                            _cacheReversiCard[1].SwapCard(true, true, null);
                            // Moves the container's parent back to the position saved by
                            // PlayDraw30Tween before the flag is cleared.
                            ResetDraw30CardPos();
                            _hasEffectDone30 = false;
                        }, ShowCardDelay);
                    });
                }
                else
                {
                    _hasEffectDone30 = false;
                    UIManager.Instance.ShowDialogTips(GameMsgManager.GetMsg("main_scene", "draw_OrangeCard_fail"));
                }
            });
        }
    }

    private void OnLongPressCardFragment()
    {
        // A long press opens the description panel for the fragment item with the current count,
        // anchored to the mark. Releasing the press hides the panel.
        var itemInfo = new SystemItemInfo(GameConst.ITEM_MONEY_CARD_FRAGMENT,
            InfoManager.Instance.CurPlayerInfo.CardFragment);
        UIManager.Instance.ShowUI<GeneralItemDescPanel>(true, itemInfo, CardFragmentMarkGO.transform as RectTransform);
    }

    private void OnLongPressCardFragmentRelease()
    { UIManager.Instance.ShowUI<GeneralItemDescPanel>(false); }

    private void PlayDraw30Tween(System.Action handler)
    {
        _cachePrefDraw30CardPos = Draw30CardContainer.parent.transform.localPosition;
        // The tween moves toward MoveEndTrans's world position, while the reset restores the saved
        // local position.
        Draw30CardContainer.parent.transform.DOMove(MoveEndTrans.position, DrawCardMoveTweenDura).OnComplete(() =>
        {
            if (handler != null) { handler(); }
        }); 
    }

    private void ResetDraw30CardPos()
    { Draw30CardContainer.parent.transform.localPosition = _cachePrefDraw30CardPos; }
}
