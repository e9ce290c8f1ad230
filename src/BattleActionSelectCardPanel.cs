/*
 * Lets the local player pick cards for the current battle action. UpdatePanel gathers the
 * AddtionCardList cards of every available action. It then chooses between a paged pop-up list and
 * the tip layout, and shows the continue button when a continue action is offered. SelectCard
 * applies the select-card action's maximum before passing the choice to the base class, which
 * forwards it to the controller. The two layouts exclude each other: showing one hides the other.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static GameConst;


public class BattleActionSelectCardPanel : BattleCardSelectionPanel
{
    public GameObject PopSelectionLayoutGO;
    public GameObject SelectionTipLayoutGO;
    public Button BtnConfirmSelect;
    public Button BtnContinue;
    public Text TextPopTitle;
    public Text TextPopTip;

    [Tooltip("需要显示选择面板的卡牌数量")]
    public int ShowPopSelectionLayoutCardCount = 8; // 不够单页显示需要的卡牌数量, 就采用pop的方式

    /// <summary>
    /// Replaced on every UpdatePanel and read by UpdatePopSelection, so it must be assigned before
    /// a layout is shown.
    /// </summary>
    private List<BattleCardInfo> _availableCardInfoList = null; // 服务器提供的, 可供这次操作选择的卡牌列表

    protected override void InitUI()
    {
        base.InitUI();
    }

    public override void UpdatePanel(BattleEventInfo eventInfo)
    {
        base.UpdatePanel(eventInfo);

        var btlInfo = BattleManager.Instance.CurBattleInfo;
        var needContinue = false;
        var cardInfoList = new List<BattleCardInfo>();
        foreach (var actionInfo in btlInfo.AvailableActionList)
        {
            cardInfoList.AddRange(actionInfo.AddtionCardList);
            if (actionInfo.BattleAction == BattleAction.kContinue) needContinue = true;
        }

        var isManyCard = false;
        var maxCountPerContainer = 0;
        // Row 0 holds the local player's cards and row 1 the opponent's; the column is CardField
        // minus 1, so CardField must be 1 to 3 or the index throws.
        var countMarks = new int[2, 3];
        foreach (var cardInfo in cardInfoList)
        {
            // A card outside the process area forces the pop-up at once, and counting stops there.
            if (cardInfo.CardArea != CardArea.kProcessArea)
            {
                isManyCard = true;
                break;
            }
            countMarks[cardInfo.SidePlayerID == InfoManager.Instance.PlayerID ? 0 : 1, (int)cardInfo.CardField - 1] += 1;
        }

        // Stored before the layout switch because ShowPopSelection renders this list.
        _availableCardInfoList = cardInfoList;
        if (!isManyCard)
        {
            var len0 = countMarks.GetLength(0);
            var len1 = countMarks.GetLength(1);
            for (var i = 0; i < len0; i++)
                for (var j = 0; j < len1; j++)
                {
                    var count = countMarks[i, j];
                    maxCountPerContainer = Mathf.Max(count, maxCountPerContainer);
                }
        }

        // Example: three of the local player's cards in field 2 and five of the opponent's in
        // field 1 give a maximum of 5, which is not above 8, so the tip layout is used.
        if (maxCountPerContainer > ShowPopSelectionLayoutCardCount || isManyCard)
            ShowPopSelection(true, cardInfoList.Count); // 牌太多采用弹出选择框方式
        else
            ShowSelectionTip(true); // 没几张牌, 直接从站位选择显示

        // The continue button is visible only if some available action is kContinue.
        BtnContinue.gameObject.SetActive(needContinue);
    }

    public override void SelectCard(BattleCardInfo cardInfo, bool isSelect)
    {
        // Only selections are limited; a deselection goes straight to the base class.
        if (isSelect)
        {
            BattleActionInfo actionInfo;
            if (BattleManager.Instance.CurBattleInfo.HasBattleAction(BattleAction.kSelectCard, out actionInfo))
            {
                // With a maximum of 1 the choice acts like a radio button: the card already chosen
                // is deselected through the base class so the new one replaces it. With a larger
                // maximum, a selection made after the limit is reached is ignored.
                if (actionInfo.AvailableCardLimit.Max == 1)
                {
                    // 如果上限是一张卡牌, 那么取消其他已经选择的卡牌
                    var selectedList = Controller.GetSelectedCardList();
                    if (selectedList.Count == 1)
                    {
                        var selectedCard = selectedList[0];
                        if (selectedCard.CardID != cardInfo.CardID && isSelect) // 取消其他已经选择卡牌的选择(这个调用如果直接到上层的BattleCardSelectionPanel.SelectCard的话, 会导致强制点击", 实际"变成"两张卡牌供选择的假象)
                        {
                            base.SelectCard(selectedCard, false);
                        }
                    }
                }
                else if (Controller.GetSelectedCardList().Count >= actionInfo.AvailableCardLimit.Max) return;
            }
            else
            {
                // Without a select-card action, the selection is refused and logged.
                DYLogger.LogError("selectcard from BattleActionSelectCardPanel. but SelectCard action not found?!");
                return;
            }
        }

        base.SelectCard(cardInfo, isSelect);
    }

    /// <summary>
    /// Fills the pages with every available card, then sets both the title and the tip to the same
    /// message for EventInfo.TipTag.
    /// </summary>
    private void UpdatePopSelection()
    {
        UpdateCards(_availableCardInfoList);

        TextPopTitle.text =
            GameMsgManager.Instance.GetBattleOperationTip(EventInfo.TipTag);
        TextPopTip.text = GameMsgManager.Instance.GetBattleOperationTip(EventInfo.TipTag);
    }

    private void UpdateSelectionTip()
    {
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnConfirmSelect.onClick.AddListener(OnBtnConfirmSelect);
        BtnContinue.onClick.AddListener(OnBtnContinue);

        // Both guide events go to OnNotifyDrag, and RemoveEvent must unregister the same two
        // pairs.
        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleActionSelectCardPanelDragEnable, OnNotifyDrag);
        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleActionSelectCardPanelDragDisable, OnNotifyDrag);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleActionSelectCardPanelDragEnable, OnNotifyDrag);
        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleActionSelectCardPanelDragDisable, OnNotifyDrag);
    }

    private void ShowPopSelection(bool show)
    {
        ShowPopSelection(show, 0);
    }

    private void ShowPopSelection(bool show, int cardCount)
    {
        if (show)
        {
            UpdatePopSelection();
            // Hiding the tip calls ShowPopSelection(false), which only deactivates the pop-up, so
            // the two methods do not recurse.
            ShowSelectionTip(false);
        }

        PopSelectionLayoutGO.SetActive(show);
    }

    private void ShowSelectionTip(bool show)
    {
        if (show)
        {
            UpdateSelectionTip();
            ShowPopSelection(false);
        }

        SelectionTipLayoutGO.SetActive(show);
    }

    private void OnBtnConfirmSelect()
    {
        // Submits the selection through the controller first, then tells the guide system that the
        // confirm happened.
        Controller.ConfirmBattleAction();
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnBattleConfirmSelectCard);
    }

    private void OnBtnContinue()
    {
        // 继续攻击
        Controller.BattleContinue();
    }
    
    private void OnNotifyDrag(GuideTriggerEventType eventType, params object[] args)
    {

    }
}
