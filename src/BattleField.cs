/*
 * Shows one of the owning player's field lanes. UpdateArea syncs its cards from the process-area
 * data for its field type and shows their total power, and mark objects show whether the field can
 * be chosen. Hover, click and a dispatcher event drive field selection and refresh which cards and
 * the field itself are selectable, by asking the controller and current battle info. Selecting a
 * card can flag a window of neighbouring cards as a pair, and a placeholder card can follow the
 * pointer to mark an insertion slot until the pointer is released.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;
using static GameConst;
public class BattleField : BattleArea
{
    public Text TextFieldPower;
    public GameObject EmptyCardPrefab;

    [Tooltip("可选标识")]
    public GameObject SelectableMarkGO;
    [Tooltip("已选标识")]
    public GameObject SelectedMarkGO;

    private BattleFieldTargetInfo _fieldInfo;
    private GameObject _emptyCard;

    [Tooltip("需要显示选择面板的卡牌数量")]
    public int ShowPopSelectionLayoutCardCount = 8;
    public BattleFieldType FieldType { get { return FieldInfo.Field; } }
    public BattleFieldTargetInfo FieldInfo { get { return _fieldInfo; } }
    /// <summary>
    /// base.Init registers the handlers before _fieldInfo is set, so FieldInfo is null until the
    /// last line runs; the handlers only read it later.
    /// </summary>
    public void Init(BattleFieldType fieldType, BattleGame game)
    {
        base.Init(BattleAreaType.kBattleField, game);
        _fieldInfo = new BattleFieldTargetInfo(game.OwnerPlayerID, fieldType);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIEventTrigger.Get(this.gameObject).OnHover += OnHoverField;
        UIEventTrigger.OnPointer0Press += OnPointerPress;
        UIEventTrigger.Get(SelectableMarkGO).OnClick += OnFieldClick;
        EventDispatcher.Instance.RegistEvent(11003, OnCardSelection);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent(11003, OnCardSelection);
    }

    public override void UpdateArea()
    {
        base.UpdateArea();
        List<BattleCardInfo> cardInfos = BattleManager.Instance.CurBattleInfo.GetProcessAreaCardInfo(AreaPlayerInfo.PlayerID, FieldType);
        UpdateCards(cardInfos);
        TextFieldPower.text = BattleManager.Instance.GetCardPower(cardInfos).ToString();
    }


    /// <summary>
    /// Above ShowPopSelectionLayoutCardCount cards only a log line is written; selection then
    /// proceeds with the pair check on.
    /// </summary>
    public override void SelectCard(BattleCard card, bool isSelect)
    {
        if (isSelect && _cardDic.Count > ShowPopSelectionLayoutCardCount)
        {
            DYLogger.Log("SelectCard should open pop panel!");
        }
        this.SelectCard(card, isSelect, true);
        
    }
    /// <summary>
    /// With a pair count from battle info, the window spans the card's sibling index plus or minus
    /// half the count rounded down. E.g. pairNum 3 gives half 2, so for index 4 the bounds are 3
    /// and 5. Other selected cards are released with the pair check off so the release does not
    /// rerun this loop, and each card's pair flag is set only when selecting and inside the window.
    /// </summary>
    public void SelectCard(BattleCard card, bool isSelect, bool checkSelectPair)
    {
        base.SelectCard(card, isSelect);
        int pairNum;
        if (checkSelectPair && BattleManager.Instance.CurBattleInfo.CheckNeedSelectPair(out pairNum))
        {
           
            int half = (int)(pairNum * 1f / 2f) + 1;
            int i = 0;
            int index = card.transform.GetSiblingIndex();
            int lower = index - half + 1;
            int upper = index + half - 1;
            // i is the enumeration position, compared with the sibling index; an error is logged
            // when the two orders differ.
            foreach (var c in _cardDic.Values)
            {
                if (c == card && index != i)
                {
                    DYLogger.LogError("check select pair index not match!!!");
                }
                if (CheckCardSelected(c) && c != card)
                {
                    this.SelectCard(c, false,false);
                }
                c.SetSelectedPair(isSelect && !(i < lower || i > upper));
                i++;
            }
        }
    }
    public void SelectField(bool value)
    {
        if (value)
        {
            Game.Controller.SelectField(FieldInfo);
        }
        else
        {
            Game.Controller.UnSelectField(FieldInfo);
        }
        SelectedMarkGO.SetActive(value);
    }

    /// <summary>
    /// The battle-info field check runs only when the controller check fails; the mark shows if any
    /// of the five checks passes.
    /// </summary>
    public void UpdateFieldSelectable()
    {
        bool available = this.CheckIsAvailableFieldTargetForCard();
        bool availgeFieldForCard = false;
        if (!available)
        {
            availgeFieldForCard = BattleManager.Instance.CurBattleInfo.CheckFieldAvailable(FieldInfo);
        }
        bool availableFieldForEventCard = BattleManager.Instance.CurBattleInfo.IsAvailableFieldForEventCard(FieldInfo);
        this.SetFieldSelectable(availgeFieldForCard || available || availableFieldForEventCard || CheckUseHandCard() || CheckAssignCardPosition());
    }
    private void SetFieldSelectable(bool value)
    {
        SelectableMarkGO.SetActive(value);
    }

    /// <summary>
    /// Creates the placeholder once, parented to CardContainer keeping local layout and placed
    /// where the pointer meets the plane of AreaRect, then reuses it.
    /// </summary>
    GameObject CreateEmptyCard()
    {

        if (null == _emptyCard)
        {
            GameObject card = Instantiate(EmptyCardPrefab) as GameObject;
            card.transform.SetParent(CardContainer, false);
            Vector3 wordPos = Vector3.zero;
            RectTransformUtility.ScreenPointToWorldPointInRectangle(AreaRect, Util.GetPointerPos(), Game.Controller.CamDefaultUI, out wordPos);
            card.transform.position = wordPos;
            Util.SetWidgetRenderOrder(card, FocusCardOrderInLayer, BattleAreaCardLayer);
            _emptyCard = card;
        }
        return _emptyCard;
    }

    void DisposeEmptyCard()
    {
        if (null != _emptyCard)
        {
            Destroy(_emptyCard);
        }
    }

    /// <summary>
    /// Runs each frame through Update and does nothing while no placeholder exists.
    /// </summary>
    void UpdateEmptyCard()
    {
        if (null == _emptyCard)
        {
            return;
        }
        int cardPosIndex = GetCardPosIndex(Util.GetPointerPos());
        _emptyCard.transform.SetSiblingIndex(cardPosIndex);
    }


    void Update()
    {
        UpdateEmptyCard();
    }

    void UpdateCardSelection()
    {
        BattleInfo info = BattleManager.Instance.CurBattleInfo;
        foreach (var card in _cardDic.Values)
        {
            card.SetSelectable(info.CheckCardAvailable(card.CardInfo) || Game.Controller.CheckSelectedCardAvailableCardTarget(card.CardInfo.CardID));
        }
    }

    /// <summary>
    /// Enter selects the field and exit unselects it, but only while one of the three checks
    /// passes.
    /// </summary>
    void OnHoverField(bool hover, UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (this.CheckIsAvailableFieldTargetForCard() || CheckUseHandCard() || CheckAssignCardPosition())
        {
            SelectField(hover);
        }
    }

    bool CheckUseHandCard()
    {
        if (!Game.Controller.IsHandCardAreaSelectedCard)
        {
            return false;
        }

        if (!Game.Controller.HandCardAreaSelectedCard.CardInfo.IsAvailableField(FieldInfo))
        {
            return false;
        }

        return true;
    }

    bool CheckAssignCardPosition()
    {
        if (BattleManager.Instance.CurBattleInfo == null)
        {
            return false;
        }
        BattleActionInfo actionInfo;
        if (BattleManager.Instance.CurBattleInfo.HasBattleAction(GameConst.BattleAction.kAssignCardPosition, out actionInfo))
        {
            return actionInfo.IsAvailableField(FieldInfo);
        }

        return false;
    }
    bool CheckIsAvailableFieldTargetForCard()
    {
        return Game.Controller.CheckSelectedCardAvailableFieldTarget(FieldInfo);
    }

    /// <summary>
    /// Release destroys the placeholder; a press changes nothing.
    /// </summary>
    void OnPointerPress(bool press, UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (!press)
        {
            DisposeEmptyCard();
            return;
        }
    }
    /// <summary>
    /// Toggles against the controller's current state, not a local flag.
    /// </summary>
    void OnFieldClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        SelectField(!Game.Controller.CheckFieldSelected(FieldInfo));
    }

    public override void OnUpdateAction()
    {
        base.OnUpdateAction();
        UpdateFieldSelectable();
        UpdateCardSelection();
    }

    /// <summary>
    /// Dispatcher callback doing the same refresh as OnUpdateAction; it returns null.
    /// </summary>
    object OnCardSelection(string eventName, params object[] args)
    {
        UpdateFieldSelectable();
        UpdateCardSelection();
        return null;
    }
}
