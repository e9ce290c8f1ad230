/*
 * A card in the opening-hand confirmation panel. Clicking it asks the panel to swap the card. When
 * new data carries a different card ID, the card plays its hide animation, waits for the clip
 * length, applies the newest data and plays its show animation. Init with the panel must run
 * before any click.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleInitialHandCard : BattleBaseCard
{
    public Button BtnCard;
    public GameObject NeedChangeMarkGO;
    public RawImage ImgCardBack;
    public Animation AnimWidget;

    public string ShowAnimName = "BattleInitialCardShow";
    public string HideAnimName = "BattleInitialCardHide";

    private bool _longPressing;

    private BattleConfirmHandCardPanel _confirmHandCardPanel;

    /// <summary>
    /// Newest data waiting for the hide animation to finish. Updates that arrive during the wait
    /// overwrite it, so only the last one is applied.
    /// </summary>
    private BattleCardInfo _delayUpdateData;
    private bool _updatingData;

    protected override void InitEvent()
    {
        base.InitEvent();

        LongPressEventTrigger.Get(gameObject).onLongPress.AddListener(OnLongPress);
        LongPressEventTrigger.Get(gameObject).onLongPressRelease.AddListener(OnLongPressRelease);
        BtnCard.onClick.AddListener(OnBtnCard);
    }

    public void Init(BattleConfirmHandCardPanel panel)
    {
        _confirmHandCardPanel = panel;
    }

    public override void UpdateData(BattleCardInfo cardInfo)
    {
        // A CardID of 0 means the card was never filled, and data with the same ID applies
        // immediately; both cases skip the animation.
        if (CardInfo.CardID != 0)
        {
            if (cardInfo.CardID != CardInfo.CardID)
            {
                _delayUpdateData = cardInfo;
                if (_updatingData)
                {
                    return;
                }
                _updatingData = true;
              // PlayAnim returns the clip length, or 0 when the clip is missing, which sets the
              // delay before the swap.
              var time =  PlayAnim(false);
                Loom.QueueOnMainThreadWithDely(() =>
                {
                    _updatingData = false;
                    DoUpdateData(_delayUpdateData);
                    PlayAnim(true);
                }, time);
                
                return;
            }
        }
        
        DoUpdateData(cardInfo);
    }

    private void DoUpdateData(BattleCardInfo cardInfo)
    {
        base.UpdateData(cardInfo);
        var nation = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(cardInfo.CardKepper);
        ImgCardBack.texture = GenericResourceManager.Instance.GetCardBackTex( nation.CardSetFaction);
        UpdateNeedChangeMark();
        this.BaseCardWidget.ShoeNationFlag(false);
    }

    public void UpdateNeedChangeMark()
    {
    }

    private float  PlayAnim(bool show)
    {
        var name = show ? ShowAnimName : HideAnimName;
        var clip = AnimWidget.GetClip(name);
        var len = null != clip ? clip.length : 0f;
        AnimWidget.Play(name, PlayMode.StopAll);
        return len;
    }

    private void OnLongPress()
    {
        UIManager.Instance.ShowUI<CardDescPanel>(true, CardInfo.BaseInfo, transform as RectTransform);
        _longPressing = true;
    }

    private void OnLongPressRelease()
    {
        UIManager.Instance.ShowUI<CardDescPanel>(false, CardInfo.BaseInfo);
        _longPressing = false;
    }


    /// <summary>
    /// Clicks are ignored during a long press and while a swap animation is running.
    /// </summary>
    private void OnBtnCard()
    {
        if (_longPressing)
        {
            return;
        }
        
        if (_updatingData)
        {
            return;
        }

        _confirmHandCardPanel.ChangeCard(this);
        UpdateNeedChangeMark();
    }

    /// <summary>
    /// Hides the description panel, so a long press that ends with the card's destruction leaves no
    /// panel behind.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        UIManager.Instance.ShowUI<CardDescPanel>(false, CardInfo.BaseInfo);
        
    }
}
