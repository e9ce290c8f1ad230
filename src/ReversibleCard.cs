/*
 * A card that can show its back or its face, used by the card-pack and daily-reward panels. It
 * builds a DescCard face inside BaseCardContainer from a card tag and flips between back and face,
 * either instantly or through a particle effect or a rotation tween. Effects are created with
 * Util.CreateEffect as ShopEffectItem and report completion through BeforeFinsihEvent, which is
 * how the flip methods know when to reveal the face and run their handlers. Clicks raise
 * OnCardClickEvent, a long press opens CardDescPanel with the face's info, and releasing closes
 * it. Init links the owning panel, and the effect paths that use DailyRewardPanel containers need
 * that link.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// UnityEvent that passes the clicked card to its listeners.
/// </summary>
public class UnityEventReversibleCard : UnityEvent<ReversibleCard>
{
}

public class ReversibleCard : BaseUI
{
    public bool isNeedShowDes;
    public bool isInDailyReward;

    [Header("每日任务特效提前结束时间")]
    public float EffectTime = 1.6f;     //特效提前结束时间

    [Header("获得特效延迟时间")]
    public float GetEffectDelayTime = 0.5f;             //获得特效延迟时间

    public Transform BaseCardContainer;
    public GameObject BaseCardPrefab;
    public GameObject SelectedMarkGO;
    public GameObject SelectedMarkGoFinally;
    public GameObject CardBGMarkGO;
    public GameObject RawImageGO;

    public DOTweenRotation TweenWidget;

    public GameObject EffectGO;             //每日任务抽卡特效
    public GameObject EffectGO2;            //每日任务抽卡特效
    public GameObject EffectGO3;            //每日任务抽卡特效
    public GameObject EffectDestroy;        //销毁特效
    public GameObject EffectCanSwipeCard;   //是否可以拖拽特效
    public GameObject EffectCardGet;        //卡牌获得特效

    /// <summary>
    /// Starts as revealed; every swap method sets it to the opposite of back.
    /// </summary>
    private bool _revealed = true;
    private bool _enableClick = true;
    /// <summary>
    /// Set while a long press is active so the click that follows the release is ignored.
    /// </summary>
    private bool _longPressed;
    private int _cardTag;
    private CardBagOpenPanel _cardBagOpenPanel;
    private DailyRewardPanel _dailyRewardPanel;
    private int _itemIndex;
    private bool _needDelayShow;
    /// <summary>
    /// Kept so the next tween call can remove it from OnDOTweenComplete before adding a new one.
    /// </summary>
    private UnityAction _tweenCompleteAction;

    public UnityEventReversibleCard OnCardClickEvent = new UnityEventReversibleCard(); //单击

    public bool IsRevealed
    {
        get
        {
            return _revealed;
        }
    }

    public int CardTag
    {
        get
        {
            return _cardTag;
        }
    }

    public CardBagOpenPanel CardBagOpenPanel
    {
        get
        {
            return _cardBagOpenPanel;
        }
    }

    public DailyRewardPanel DailyRewardPanel
    {
        get
        {
            return _dailyRewardPanel;
        }
    }

    protected DescCard BaseCardWidget
    {
        get;
        set;
    }

    public void ShowVisCard(bool show,Transform effectTrans)
    {
        // With delayed showing, it waits 0.15 s and plays the EffectGO2 effect at effectTrans.
        // Only when that effect finishes is the card shown and the daily reward panel marked as
        // shown and closable, so it needs both Init(DailyRewardPanel) and an assigned EffectGO2.
        if (_needDelayShow)
        {
            Loom.QueueOnMainThreadWithDely(()=> {
                PlayEffectGO1(effectTrans, () => {
                    Show(show);
                    InfoManager.Instance.SetHasShowDailyRewardPanel(true);
                    _dailyRewardPanel.ChangeCanClosePanelSta(true);
                });
            }, 0.15f);
        }
        else
        {
            Show(show);
        }
    }


    /// <summary>
    /// Click and long-press listeners are attached here; ReInitEvent runs this again.
    /// </summary>
    protected override void InitEvent()
    {
        base.InitEvent();
        UIEventTrigger.Get(gameObject).OnClick += OnCardClick;
        LongPressEventTrigger.Get(gameObject).onLongPress.AddListener(OnLongPress);
        LongPressEventTrigger.Get(gameObject).onLongPressRelease.AddListener(OnLongPressRelease);
    }

    public void ReInitEvent()
    {
        InitEvent();
    }

    public void Init(CardBagOpenPanel panel)
    {
        _cardBagOpenPanel = panel;
    }

    public void Init(DailyRewardPanel panel)
    {
        _dailyRewardPanel = panel;
    }
    public virtual void UpdateData(int cardTag)
    {
        CardConfigData data;
        CardConfig.Instance.Get(cardTag, out data);
        var cardInfo = new CardBaseInfo(data);
        UpdateBaseCard(cardInfo);
        // The tag is recorded after the face is built. It stays 0 until the first call, which
        // OnLongPress treats as no card.
        _cardTag = cardTag;
    }

    public virtual void SwapCard(bool back, bool instant, Action handler)
    {
        // Instant: the back mark follows back, the face container is switched on only when showing
        // the face, and rotation is reset. The container is not switched off when back is true.
        if (instant)
        {
            CardBGMarkGO.SetActive(back);
            if (!back)
            {
                BaseCardContainer.gameObject.SetActive(true);
            }
            transform.localRotation = Quaternion.identity;
        }
        else
        {
            // Animated: the back mark is hidden and the face appears only after the EffectGO
            // effect finishes, whatever back is. This path needs Init(DailyRewardPanel) for the
            // effect container.
            CardBGMarkGO.SetActive(false);
            PlayEffectGO(DailyRewardPanel.AppearEffectContainer, () => 
            {
                BaseCardContainer.gameObject.SetActive(true);
                if (handler != null)
                {
                    handler();
                }
            });
        }
        // Updated at once, even though the animated path shows the face only later.
        _revealed = !back;
    }

    public virtual void SwapCardWithTween(bool back, bool instant, Action handler,bool isPref)
    {
        if (instant)
        {
            CardBGMarkGO.SetActive(back);
            if (!back)
            {
                BaseCardContainer.gameObject.SetActive(true);
                // Instant: the get effect is shown only when showing the face, when isPref is
                // false, and when the effect is not already active.
                if (EffectCardGet != null && !EffectCardGet.activeSelf && !isPref)
                {
                    EffectCardGet.SetActive(true);
                }
            }
            transform.localRotation = Quaternion.identity;
        }
        else
        {
            // Animated: the rotation tween runs, and on completion the listener resets rotation,
            // schedules the get effect, and runs handler.
            TweenWidget.ApplyDOTweenSetup();
            TweenWidget.Play();
            // The listener from the previous call is removed before a new one is added.
            if (_tweenCompleteAction != null)
            {
                TweenWidget.OnDOTweenComplete.RemoveListener(_tweenCompleteAction);
            }
            _tweenCompleteAction = ()=>
            {
                RectTransform rect = transform as RectTransform;
                rect.localRotation = new Quaternion(0, 0, 0, 0);
                if (EffectCardGet != null && !isPref)
                {
                    // Delayed by GetEffectDelayTime, so handler runs at tween end, before the get
                    // effect appears.
                    Loom.QueueOnMainThreadWithDely(() =>
                    {
                        EffectCardGet.SetActive(true);
                        
                    },GetEffectDelayTime);
                }
                if (handler != null)
                {
                    handler();
                }
            };
            TweenWidget.OnDOTweenComplete.AddListener(_tweenCompleteAction);
        }
        _revealed = !back;
    }


    /// <summary>
    /// Same flow as the first SwapCard, but the effect parent is passed in, so it doesn't depend on
    /// DailyRewardPanel.
    /// </summary>
    public virtual void SwapCard(bool back, bool instant, Transform effectTrans, Action handler)
    {
        if (instant)
        {
            CardBGMarkGO.SetActive(back);
            if (!back)
            {
                BaseCardContainer.gameObject.SetActive(true);
            }
            transform.localRotation = Quaternion.identity;
        }
        else
        {
            CardBGMarkGO.SetActive(false);
            PlayEffectGO(effectTrans, () => {
                BaseCardContainer.gameObject.SetActive(true);
                if (handler != null)
                {
                    handler();
                }
            });
        }
        _revealed = !back;
    }

    public void SetCardGetEeffectSta(bool isOn)
    {
        if (EffectCardGet != null)
        {
            EffectCardGet.SetActive(isOn);
        }
    }

    //播放销毁特效
    public virtual void PlayDestroyEffect(Action finishHandler)
    {
        // The effect is placed under DailyRewardPanel.DestroyEffectContainer at this card's
        // position. If EffectDestroy is unassigned nothing plays and finishHandler is never
        // called.
        if (EffectDestroy != null)
        {
            var item = Util.CreateEffect(EffectDestroy, DailyRewardPanel.DestroyEffectContainer) as ShopEffectItem;
            item.AutoUnActive = true;
            item.Init();
            item.ShowEffect(transform);
            item.BeforeFinsihEvent.AddListener((EffectElement arg) =>
            {
                if (finishHandler != null)
                {
                    finishHandler();
                }
            });
        }
    }

    /// <summary>
    /// The three PlayEffectGO methods differ only in their prefab (EffectGO, EffectGO2, EffectGO3).
    /// Each runs finishHandler only if its prefab is assigned.
    /// </summary>
    public virtual void PlayEffectGO(Transform trans, Action finishHandler)
    {
        if (EffectGO != null)
        {
            // Any ParticleScaler on the item is reset to scale 1 before the effect starts.
            ShopEffectItem item = Util.CreateEffect(EffectGO, trans) as ShopEffectItem;
            var effect = item.GetComponent<ParticleScaler>();
            if (null != effect)
            {
                effect.SetScale(1);
            }
            item.AutoUnActive = true;
            item.Init();
            item.ShowEffect(transform);
            item.BeforeFinsihEvent.AddListener((EffectElement arg) =>
            {
                if (finishHandler != null)
                {
                    finishHandler();
                }
            });
        }
    }


    /// <summary>
    /// Plays EffectGO2; ShowVisCard relies on it finishing before the card is shown.
    /// </summary>
    public virtual void PlayEffectGO1(Transform trans,Action finishHandler)
    {
        if (EffectGO2 != null)
        {
            ShopEffectItem item = Util.CreateEffect(EffectGO2, trans) as ShopEffectItem;
            var effect = item.GetComponent<ParticleScaler>();
            if (null != effect)
            {
                effect.SetScale(1);
            }
            item.AutoUnActive = true;
            item.Init();
            item.ShowEffect(transform);
            item.BeforeFinsihEvent.AddListener((EffectElement arg) =>
            {
                if (finishHandler != null)
                {
                    finishHandler();
                }
            });
        }
    }

    /// <summary>
    /// Plays EffectGO3 with the same setup and completion handling as the other two.
    /// </summary>
    public virtual void PlayEffectGO2(Transform trans, Action finishHandler)
    {
        if (EffectGO3 != null)
        {
            ShopEffectItem item = Util.CreateEffect(EffectGO3, trans) as ShopEffectItem;
            var effect = item.GetComponent<ParticleScaler>();
            if (null != effect)
            {
                effect.SetScale(1);
            }
            item.AutoUnActive = true;
            item.Init();
            item.ShowEffect(transform);
            item.BeforeFinsihEvent.AddListener((EffectElement arg) =>
            {
                if (finishHandler != null)
                {
                    finishHandler();
                }
            });
        }
    }


    /// <summary>
    /// Face container and back mark are kept opposite: one shown, the other hidden.
    /// </summary>
    public void SetAvaContainerSta(bool isOn)
    {
        BaseCardContainer.gameObject.SetActive(isOn);
        CardBGMarkGO.SetActive(!isOn);
    }

    /// <summary>
    /// Only gates OnCardClickEvent; long press still opens the description panel.
    /// </summary>
    public void SetClickable(bool value)
    {
        _enableClick = value;
    }

    public void SetCanSwaprCardSta(bool canSwap)
    {
        if (EffectCanSwipeCard != null)
        {
            EffectCanSwipeCard.gameObject.SetActive(canSwap);
        }
    }

    /// <summary>
    /// The DescCard face is created on the first update with its description hidden, and reused
    /// after that.
    /// </summary>
    protected virtual void UpdateBaseCard(CardBaseInfo cardInfo)
    {
        if (null == BaseCardWidget)
        {
            BaseCardWidget = UIManager.Instance.CreateUIPrefab<DescCard>(BaseCardPrefab, BaseCardContainer);
            BaseCardWidget.ShowDesc(false);
        }
        BaseCardWidget.UpdateData(cardInfo);
        // The description is only ever switched on here; a card that had it shown keeps it when
        // isNeedShowDes later becomes false.
        if (isNeedShowDes)
        {
            BaseCardWidget.ShowDesc(true);
        }


    }

    public void UpdateSelection(bool value)
    {
        if (SelectedMarkGO != null)
        {
            SelectedMarkGO.SetActive(value);
        }
    }


    public void UpdateSelectionFinally(bool value)
    {
        if (SelectedMarkGoFinally != null)
        {
            SelectedMarkGoFinally.SetActive(value);
        }
    }

    public virtual void SetCardIndex(int index)
    {
        _itemIndex = index;
    }

    public virtual void SetNeedDelayShow(bool isNeed)
    {
        _needDelayShow = isNeed;
    }

    public void SetCardImageLayer(bool isOn)
    {
        // Reads the face built by UpdateData, so it must not be called before the first update.
        var uiLayer = BaseCardWidget.CardContainer.GetComponent<UILayer>();
        uiLayer.enabled = isOn;
    }

    public void SetDesObjLayer(bool isOn)
    {
        var uiLayer = BaseCardWidget.CardDescLayout.GetComponent<UILayer>();
        uiLayer.enabled = isOn;
    }

    private void OnCardClick(PointerEventData eventData)
    {
        // A click that ends a long press, or arrives while clicks are disabled, raises nothing.
        if (_longPressed)
        {
            return;
        }
        if (!_enableClick)
        {
            return;
        }
        if (OnCardClickEvent != null)
        {
            OnCardClickEvent.Invoke(this);
        }
    }

    protected virtual void OnLongPress()
    {
        // Set before the tag check, so even a card with tag 0 swallows the click that follows the
        // press.
        _longPressed = true;
        if (CardTag == 0)
        {
            return;
        }
        UIManager.Instance.ShowUI<CardDescPanel>(true, BaseCardWidget.BaseInfo, transform as RectTransform);
    }

    protected virtual void OnLongPressRelease()
    {
        // The panel is always asked to hide on release, whether or not the press opened it.
        _longPressed = false;
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }
}
