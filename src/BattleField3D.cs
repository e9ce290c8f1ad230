/*
 * One of the owner's three battlefield rows in 3D: it shows the process-area cards for its field
 * type and handles field targeting. Init builds the field's target info and an effect group in
 * which whichever of the selectable and selected effects was switched on last is the one shown.
 * UpdateFieldSelectable combines battle-info checks with the controller's hand-card selection to
 * light the selectable mark. SelectField reports the choice to the controller and shows the
 * selected mark. Selection comes from hovering, from clicking the selectable mark, or from a
 * selected hand card's check point entering the area, which is tested each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using UnityEngine.EventSystems;

public class BattleField3D : BattleArea3D
{
    public GameObject EmptyCardPrefab;

    [Tooltip("可选标识")]
    public GameObject SelectableMarkGO;
    public GameObject SelectableEffectGO;

    [Tooltip("已选标识")]
    public GameObject SelectedMarkGO;
    public GameObject SelectedEffectGO;

    public GameConst.BattleFieldType FieldType { get { return FieldInfo.Field; } }

    [Tooltip("需要显示选择面板的卡牌数量")]
    public int ShowPopSelectionLayoutCardCount = 8;

    private BattleFieldTargetInfo _fieldInfo;
    public BattleFieldTargetInfo FieldInfo { get { return _fieldInfo; } }

    private BattleEffectGroup _effectGroup;

    public void Init(GameConst.BattleFieldType fieldType, BattleGame3D game)
    {
        base.Init(BattleAreaType.kBattleField, game);
        _fieldInfo = new BattleFieldTargetInfo(game.OwnerPlayerID, fieldType);
        // Both effects start hidden. Their order changes once either is switched on, because the
        // group moves the latest shown entry to the tail.
        var effectGroupData = new List<BattleEffectGroup.BattleEffectGroupData>()
        {
            new BattleEffectGroup.BattleEffectGroupData(SelectableEffectGO, false),
            new BattleEffectGroup.BattleEffectGroupData(SelectedEffectGO, false)
        };
        _effectGroup = new BattleEffectGroup(effectGroupData);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIEventTrigger.Get(gameObject).OnHover += OnHoverField;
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
        List<BattleCardInfo> infoLst = BattleManager.Instance.CurBattleInfo.GetProcessAreaCardInfo(AreaPlayerInfo.PlayerID, FieldType);
        UpdateCards(infoLst);
        UpdateFieldEffect();
    }

    public override void SelectCard(BattleCard3D card, bool isSelect)
    {
        // Over the threshold the card is still selected here; the popup is only logged.
        if (isSelect && _cardDic.Count > ShowPopSelectionLayoutCardCount)
        {
            DYLogger.Log("SelectCard should open pop panel!");
        }
        SelectCard(card, isSelect, true);
    }

    public void SelectCard(BattleCard3D card, bool isSelect, bool checkSelectPair)
    {
        base.SelectCard(card, isSelect);
        int needSelectPairIndex;
        // When battle info asks for a pair selection, the selected card and its neighbours by
        // sibling index are marked, and any other selected card in this field is deselected.
        if (checkSelectPair && BattleManager.Instance.CurBattleInfo.CheckNeedSelectPair(out needSelectPairIndex))
        {
            // 宽度扫描，从上往下，从左往右，所以与forward一样
            int half = (int)(needSelectPairIndex * 1.0f/2) + 1;
            // half comes from needSelectPairIndex. A value of 3 gives (int)1.5 + 1 = 2, so with
            // the card at sibling index 4 the marked range is 3..5, three cards. A value of 4
            // gives half 3 and the range 2..6.
            int iteratorIndex = 0;
            var selectedCardIndex = card.transform.GetSiblingIndex();
            var pairMinIndex = selectedCardIndex - half + 1;
            var pairMaxIndex = selectedCardIndex + half - 1;
            // Relies on _cardDic iterating in sibling order. The check below logs an error when
            // the selected card's position in the iteration differs from its sibling index.
            foreach (var tmpBC in _cardDic.Values)
            {
                // assert 正确性判断
                if(tmpBC == card && selectedCardIndex != iteratorIndex)
                {
                    DYLogger.LogError("check select pair index not match!!!");
                }
                if(CheckCardSelected(tmpBC) && tmpBC != card)
                {
                    // Passing checkSelectPair false keeps the recursive call from running the pair
                    // scan again.
                    SelectCard(tmpBC, false, false);
                }
                // Deselecting (isSelect false) clears the pair mark on every card.
                tmpBC.SetSelectedPair(isSelect && iteratorIndex >= pairMinIndex && iteratorIndex <= pairMaxIndex);
                iteratorIndex++;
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
        _effectGroup.SetEffectShowStatus(SelectedEffectGO, value);
        // Cards only rise when the field is a valid target for the selected card.
        if (CheckIsAvailableFieldTargetForCard())
        {
            foreach (var card in _cardDic.Values)
            {
                card.SetProcessingCardUpStat(value);
            }
        }
    }

    public void UpdateFieldSelectable()
    {
        bool fieldTargetForCard = CheckIsAvailableFieldTargetForCard();
        bool fieldSelectable = false;
        if(!fieldTargetForCard)
        {
            // 如果是卡牌的运算目标，则不需要可选标识，只能有选中标识
            fieldSelectable = BattleManager.Instance.CurBattleInfo.CheckFieldAvailable(FieldInfo);
        }
        bool fieldAvailableForEvent = BattleManager.Instance.CurBattleInfo.IsAvailableFieldForEventCard(FieldInfo);
        // Any one of the five conditions makes the field selectable.
        SetFieldSelectable(
            fieldSelectable || 
            fieldTargetForCard || 
            fieldAvailableForEvent || 
            CheckUseHandCard() ||
            CheckAssignCardPosition()
        );
    }

    private void SetFieldSelectable(bool value)
    {
        SelectableMarkGO.SetActive(value);
        _effectGroup.SetEffectShowStatus(SelectableEffectGO, value);
        // Resets the processing-card lift only on a true-to-false change, not on every repeated
        // false.
        if(_isSelectable != value && !value)
        {
            // 重置processCard上浮状态
            Game.Controller.AnimateController.ResetProcessingCardUp();
        }
        _isSelectable = value;
        // Clearing the hover flag makes the next frame's hand-card check treat the card as newly
        // entering.
        _isUseHandCardHovered = false;
    }

    private bool _isSelectable = false;
    private bool _isUseHandCardHovered = false;
    private void UpdateCheckUseHandCard()
    {
        if(!_isSelectable)
        {
            return;
        }
        if (!Game.Controller.IsHandCardAreaSelectedCard)
        {
            return;
        }
        // Tests the selected hand card's check point rather than the pointer, and acts only on
        // transitions. Entering selects the field and leaving unselects it, provided the card can
        // be used on this field.
        var inArea = CheckPointInArea(Game.Controller.HandCardAreaSelectedCard.CheckFieldSelectionTrans.position);
        if(_isUseHandCardHovered != inArea && CheckUseHandCard())
        {
            SelectField(inArea);
        }
        _isUseHandCardHovered = inArea;
    }

    private void Update()
    {
        UpdateCheckUseHandCard();
    }

    private void UpdateFieldEffect()
    {
        var battleFieldEffectInfo = BattleManager.Instance.CurBattleInfo.GetBattleFieldEffectInfo(FieldInfo);
        // The info's IsAvailable flag is passed as the show argument.
        Game.Controller.EffectController.ShowFieldEffect(battleFieldEffectInfo, battleFieldEffectInfo.IsAvailable);
    }

    private void OnHoverField(bool hover, PointerEventData eventData)
    {
        // Hover only selects when the field is a card target or an assign-position target;
        // otherwise hovering does nothing.
        if (CheckIsAvailableFieldTargetForCard() || CheckAssignCardPosition())
        {
            SelectField(hover);
        }
    }

    private bool CheckUseHandCard()
    {
        if(!Game.Controller.IsHandCardAreaSelectedCard)
        {
            return false;
        }
        if(!Game.Controller.HandCardAreaSelectedCard.CardInfo.IsAvailableField(FieldInfo))
        {
            return false;
        }
        return true;
    }

    private bool CheckAssignCardPosition()
    {
        if(null == BattleManager.Instance.CurBattleInfo)
        {
            return false;
        }
        BattleActionInfo actionInfo;
        if(BattleManager.Instance.CurBattleInfo.HasBattleAction(GameConst.BattleAction.kAssignCardPosition, out actionInfo))
        {
            return actionInfo.IsAvailableField(FieldInfo);
        }
        return false;
    }

    private bool CheckIsAvailableFieldTargetForCard()
    {
        return Game.Controller.CheckSelectedCardAvailableFieldTarget(FieldInfo);
    }

    private void OnFieldClick(PointerEventData eventData)
    {
        // Toggles against the controller's record of the selection rather than a local flag.
        SelectField(!Game.Controller.CheckFieldSelected(FieldInfo));
    }

    public override void OnUpdateAction()
    {
        base.OnUpdateAction();
        UpdateFieldSelectable();
    }

    private object OnCardSelection(string eventName, params object[] args)
    {
        // Registered for event 11003 in InitEvent; selectability is refreshed before card
        // selection.
        UpdateFieldSelectable();
        UpdateCardSelection();
        return null;
    }
}
