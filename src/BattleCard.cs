/*
 * A card view in a battle area, either hand or battlefield, that turns press, hover, click and
 * long-press input into focus, selection, target-selection and play requests, and hands each of
 * them to its BattleArea. SetCardArea must run before UpdateData or any input handler, because
 * nearly every method reads _area. The area owns the selection and focus state; this component
 * only toggles its mark objects. Animation state goes through UpdateCardAnimStat to an optional
 * BattleCardAnim on the same object. The press position saved in OnCardPress is read again when
 * the pointer leaves the card, to judge whether an upward drag selects a hand card.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BattleCard : BaseCard
{
    [Space(5)]
    public Text TextCardNameForText;

    [Tooltip("可选标识")]
    public GameObject SelectableMarkGO;
    public GameObject SelectedMarkGO;
    public GameObject SelectedForTargetMarkGO;

    [Tooltip("作为相邻牌选中")]
    public GameObject SelectedPairMarkGO;

    public GameObject CardBGMarkGO; // 卡背面
    public GameObject RevealedMarkGO; // 公开类型标识

    [Space(10)]
    public int DragableAngle = 30; // 小于此角度长按后可拖动找出牌
    public bool Interactable = true;

    /// <summary>
    /// Screen position of the last press. CheckSelectable measures the drag direction from this
    /// point to the current pointer position.
    /// </summary>
    private Vector2 _pressPos = Vector2.zero;

    private BattleCardInfo _cardInfo;
    public BattleCardInfo CardInfo
    {
        get { return _cardInfo; }
    }

    private BattleArea _area;
    public BattleArea Area
    {
        get { return _area; }
    }

    private bool _isPressing;
    /// <summary>
    /// Set by the long-press events. While it is true, OnCardClick ignores clicks.
    /// </summary>
    private bool _isLongPressing;
    private RectTransform _rectTrans;
    public RectTransform RectTrans
    {
        get { return _rectTrans; }
    }

    /// <summary>
    /// Mirrors SelectedPairMarkGO. OnCardClick reads it to decide whether a click confirms the
    /// pending battle action.
    /// </summary>
    private bool _isSelectedPair;

    /// <summary>
    /// Selection is stored in the area, not on the card, so this asks the area every time.
    /// </summary>
    public bool IsSelected
    {
        get { return _area.CheckCardSelected(this); }
    }

    private BattleCardAnim _cardAnimWidget;

    /// <summary>
    /// Caches the RectTransform. The BattleCardAnim is optional; without it, SetCardAnimStat does
    /// nothing.
    /// </summary>
    protected override void InitCard()
    {
        base.InitCard();

        _rectTrans = transform as RectTransform;

        _cardAnimWidget = GetComponent<BattleCardAnim>();
        if (null != _cardAnimWidget)
        {
            _cardAnimWidget.Init(this);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIEventTrigger.Get(gameObject).OnPress += OnCardPress;
        UIEventTrigger.Get(gameObject).OnHover += OnCardHover;
        UIEventTrigger.Get(gameObject).OnClick += OnCardClick;
        LongPressEventTrigger.Get(gameObject).onLongPress.AddListener(OnLongPress);
        LongPressEventTrigger.Get(gameObject).onLongPressRelease.AddListener(OnLongPressRelease);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
    }

    /// <summary>
    /// Besides storing the area, resets the animation to the unfocused state for that area type, so
    /// a card moved into the hand gets kHand.
    /// </summary>
    public void SetCardArea(BattleArea area)
    {
        _area = area;
        UpdateCardAnimStat(false);
    }

    public void UpdateData(BattleCardInfo info)
    {
        base.UpdateData(info.BaseInfo);

        TextCardNameForText.text = TextCardName.text;

        // The card back shows in the hand when CardTag is 0, and on the battlefield when the card
        // is not AllSee or CardTag is 0. Any other area type keeps the back hidden. Example: a
        // battlefield card with AllSee false and CardTag 5 shows its back.
        var isHideCardBg = false;
        switch (_area.AreaType)
        {
            case BattleAreaType.kHand:
                isHideCardBg = info.CardTag == 0;
                break;
            case BattleAreaType.kBattleField:
                isHideCardBg = !info.AllSee || info.CardTag == 0;
                break;
        }
        CardBGMarkGO.SetActive(isHideCardBg);


        if (_area.AreaType == BattleAreaType.kHand)
        {
            name = string.Format("Handcard(ID:{0})", info.CardID);
        }
        else
        {
            name = string.Format("AreaCard(ID:{0})", info.CardID);
        }

        // The revealed mark is shown only for hand cards whose info is AllSee.
        RevealedMarkGO.SetActive(_area.AreaType == BattleAreaType.kHand && info.AllSee);

        // _cardInfo is assigned last, so CardInfo still returns the previous info while the lines
        // above run.
        _cardInfo = info;
    }

    public void DisposeCard()
    {
        Destroy(gameObject);
    }

    public void SetInteractable(bool value)
    {
        Interactable = value;
    }

    public void SetSelectable(bool value)
    {
        SelectableMarkGO.SetActive(value);
    }

    public void SetSelectedPair(bool value)
    {
        SelectedPairMarkGO.SetActive(value);
        _isSelectedPair = value;
    }

    protected void SetCardAnimStat(BattleCardAnimStat stat)
    {
        if (null == _cardAnimWidget)
        {
            return;
        }

        _cardAnimWidget.SetCardStat(stat);
    }

    /// <summary>
    /// For hand cards, the card must be pressed, must be the area's focusing card, and must be
    /// dragged within DragableAngle of straight up. Every area also requires the battle to report
    /// the card as available.
    /// </summary>
    protected bool CheckSelectable(Vector2 endPos)
    {
        if (_area.AreaType == BattleAreaType.kHand)
        {
            // 不是按压状态
            if (!_isPressing)
            {
                return false;
            }
            var curDragCard = _area.FocusingCard;
            if (curDragCard != this)
            {
                return false;
            }

            // Example: pressed at (100,100) and leaving at (110,200), the angle to up is about
            // 5.7°, which passes at 30. Leaving at (200,120) gives about 79°, which is rejected.
            var dragAngle = Vector2.Angle((endPos - _pressPos).normalized, Vector2.up); // 按压方向要在垂直向上的区域内
            if (dragAngle > DragableAngle)
            {
                return false;
            }
        }

        if (!BattleManager.Instance.CurBattleInfo.CheckCardAvailable(CardInfo))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Runs on release. Only the local player's own hand card can be played, and only while the
    /// area has a selected card that the battle reports as available.
    /// </summary>
    protected void CheckPlayCard(Vector2 screenPos)
    {
        if (_area.AreaType != BattleAreaType.kHand)
        {
            return;
        }
        if (CardInfo.CardKepper != InfoManager.Instance.PlayerID)
        {
            return;
        }
        if (!_area.IsSelectedCard)
        {
            return;
        }
        if (!BattleManager.Instance.CurBattleInfo.CheckCardAvailable(CardInfo))
        {
            return;
        }

        // Projects the release point onto the canvas plane through the UI camera, so the
        // controller can find the area under it in world space.
        Vector3 op = screenPos;
        op.z = _area.Game.Controller.CanvasDefault.planeDistance;
        var dropArea = _area.Game.Controller.GetAreaByPos(_area.Game.Controller.CamDefaultUI.ScreenToWorldPoint(op));
        var battleField = dropArea != null ? dropArea as BattleField : null;

        if (battleField != null)
        {
            if (CardInfo.IsAvailableField(battleField.FieldInfo))
            {
                PlayCard(dropArea, dropArea.GetCardPosIndex(screenPos));
                return;
            }
        }
        // A drop outside any hand area plays a stratagem card with no target area and index -1. A
        // stratagem released over a battlefield that rejects it also reaches this branch, because
        // a battlefield is not kHand.
        if (dropArea == null || dropArea.AreaType != BattleAreaType.kHand)
        {
            if (CardInfo.CardType == GameConst.CardType.kStratagem)
            {
                PlayCard(null, -1);
                return;
            }
        }

        // Every other release cancels the selection, which includes dropping back onto a hand.
        SelectCard(false);
    }

    /// <summary>
    /// The area records the selection before the mark changes, so IsSelected already matches the
    /// mark.
    /// </summary>
    public void SelectCard(bool isSelect)
    {
        _area.SelectCard(this, isSelect);
        SelectedMarkGO.SetActive(isSelect);
    }

    public void SelectForTarget(bool isSelect)
    {
        _area.SelectForTarget(this, isSelect);
        SelectedForTargetMarkGO.SetActive(isSelect);
    }

    private void FocusCard(bool focus)
    {
        _area.FocusCard(this, focus);
    }

    private void PlayCard(BattleArea dropArea, int cardPosIndex)
    {
        _area.PlayCard(this, dropArea, cardPosIndex);
    }

    /// <summary>
    /// Focus picks the enlarged state. A focused hand card uses the enemy variant when the hand
    /// belongs to another player. Area types other than hand and battlefield stay kUnknow, which
    /// BattleCardAnim ignores.
    /// </summary>
    private void UpdateCardAnimStat(bool focus)
    {
        var stat = BattleCardAnimStat.kUnknow;

        switch (_area.AreaType)
        {
            case BattleAreaType.kHand:
                {
                    if (focus)
                    {
                        if (_area.AreaPlayerInfo.PlayerID == InfoManager.Instance.PlayerID)
                        {
                            stat = BattleCardAnimStat.kLargeInHand;
                        }
                        else
                        {
                            stat = BattleCardAnimStat.kLargeInHandEnemy;
                        }
                    }
                    else
                    {
                        stat = BattleCardAnimStat.kHand;
                    }
                }
                break;
            case BattleAreaType.kBattleField:
                {
                    if (focus)
                    {
                        stat = BattleCardAnimStat.kLargeInBattleField;
                    }
                    else
                    {
                        stat = BattleCardAnimStat.kBattleField;
                    }
                }
                break;
        }

        SetCardAnimStat(stat);
    }

    public void OnFocus(bool focus)
    {
        UpdateCardAnimStat(focus);
    }

    /// <summary>
    /// Ignored when the card is not interactable. A press saves the position and focuses the card.
    /// A release unfocuses the card before it tries to play it.
    /// </summary>
    protected virtual void OnCardPress(bool press, UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (!Interactable)
        {
            return;
        }
        _isPressing = press;
        if (press)
        {
            _pressPos = eventData.position;
        }

        FocusCard(press);

        if (!press)
        {
            CheckPlayCard(eventData.position);
        }
    }

    /// <summary>
    /// In the hand, hover counts only while the area has a focusing card and nothing is selected.
    /// Entering moves focus to this card; leaving selects the card when CheckSelectable passes the
    /// upward-drag test.
    /// </summary>
    protected virtual void OnCardHover(bool hover, UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (!Interactable)
        {
            return;
        }

        if (_area.AreaType == BattleAreaType.kHand)
        {
            if (!_area.IsFocusingCard)
            {
                return;
            }

            if (_area.IsSelectedCard)
            {
                return;
            }

            if (hover)
            {
                FocusCard(true);
            }
            else
            {
                if (CheckSelectable(eventData.position))
                {
                    SelectCard(true);
                }
            }
        }
        else if (_area.AreaType == BattleAreaType.kBattleField)
        {
            // On the battlefield, a card that the controller accepts as a target for the selected
            // card toggles its target mark with hover. Otherwise it takes focus only while the
            // area is already focusing a card.
            var isSelectableForCard = _area.Game.Controller.CheckSelectedCardAvailableCardTarget(CardInfo.CardID);

            if (isSelectableForCard)
            {
                SelectForTarget(hover);
            }
            else
            {
                if (_area.IsFocusingCard)
                {
                    FocusCard(true);
                }
            }
        }
    }

    protected virtual void OnCardClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (!Interactable)
        {
            return;
        }

        if (_isLongPressing)
        {
            return;
        }

        if (_area.AreaType == BattleAreaType.kBattleField)
        {
            // Clicking the selected pair card that is also the area's selected card first tries to
            // confirm. When confirmation returns false, the click falls through and toggles the
            // selection.
            if (_isSelectedPair && _area.SelectedCard == this)
            {
                if (_area.Game.Controller.ConfirmBattleAction()) // 确认操作
                {
                    return;
                }
            }

            if (CheckSelectable(eventData.position))
            {
                SelectCard(!IsSelected);
            }
        }
    }

    /// <summary>
    /// Only battlefield cards open the description panel, anchored at this card's rect. Hand cards
    /// only set the flag.
    /// </summary>
    private void OnLongPress()
    {
        _isLongPressing = true;

        if (_area.AreaType == BattleAreaType.kBattleField)
        {
            UIManager.Instance.ShowUI<CardDescPanel>(true, _baseInfo, RectTrans);
        }
    }

    private void OnLongPressRelease()
    {
        _isLongPressing = false;

        if (_area.AreaType == BattleAreaType.kBattleField)
        {
            UIManager.Instance.ShowUI<CardDescPanel>(false);
        }
    }
}
