/*
 * Lets the player pick leader cards of one faction before editing a new deck. Show(faction) resets
 * the selection, fills the container with one item per leader card of that faction the player
 * owns, and sets the faction icon. Each item reports clicks to SelectCard, which toggles the card
 * in an ordered selection capped at LeaderCardCount, dropping the oldest pick when the cap is
 * passed, then refreshes the counter, the confirm button and the lock state of unpicked items.
 * Confirming turns the picks into one-copy CardInfo entries and passes them to the deck panel's
 * editor. Init must run before any Show, because Show reaches the deck panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

public class DeckLeaderCardSelectionPanel : BaseUI
{
    public GameObject leaderCardPrf;
    public Transform leaderCardContainer;
    public Button BtnSure;
    public Button BtnReturn;
    public Text SelectNumberText;
    public Image FactionImage;

    private DeckPanel _deckPanel;
    private List<DeckHeroSelectItem> _selectedCard;

    public int LeaderCardCount = 3;
    public int LeaderCardMinCount = 1;

    public DeckPanel DeckPanel { get { return _deckPanel; } }

    List<CardConfigData> tempList = new List<CardConfigData>();

    public void Init(DeckPanel panel)
    {
        _deckPanel = panel;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnSure.onClick.AddListener(OnBtnSureClick);
        BtnReturn.onClick.AddListener(OnBtnReturnClick);
    }

    /// <summary>
    /// The editor's global trigger events are switched off while this panel is visible and switched
    /// back on when it hides.
    /// </summary>
    public override void Show(bool show)
    {
        //禁止CommonTrigger 事件
        _deckPanel.DeckEditePanel.SetGlobalTriggerEventSta(!show);
        base.Show(show);
    }

    public void Show(GameConst.CardFaction faction)
    {
        Show(true);
        InitStaShow();

        UpdateHeroSelectedPanel(faction);
        FactionImage.sprite = GenericResourceManager.Instance.GetSprite(UpdateFactionImageName(faction));
        _deckPanel.Controller.DismissBottomButtonPanel();
    }

    void InitStaShow()
    {
        // A new list replaces the old one on every opening, so picks from an earlier visit never
        // carry over; the capacity only presizes it.
        _selectedCard = new List<DeckHeroSelectItem>(LeaderCardCount);
        _selectedCard.Clear();
        tempList.Clear();
        SelectNumberText.text = string.Format("{0}/{1}", 0, LeaderCardCount);
        BtnSure.interactable = false;
    }

    public void UpdateHeroSelectedPanel(GameConst.CardFaction faction)
    {
        // Old items are removed first, so reopening for another faction does not stack items from
        // the previous one.
        Util.ClearChild(leaderCardContainer);
        tempList = DeckManager.Instance.GetCardConfigDataInValiue(faction, GameConst.CardType.kLeader);
        for (int i = 0, len = tempList.Count; i < len; i++)
        {
            var cardInfo = DeckManager.Instance.GetAvailableCard(tempList[i].Tag);
            // Cards with zero available copies get no item and cannot be picked.
            if (cardInfo.cardNum == 0) continue;
            var item = UIManager.Instance.CreateUI<DeckHeroSelectItem>(leaderCardPrf, leaderCardContainer);
            item.Init(this);
            item.UpdateData(tempList[i]);
        }
    }

    /// <summary>
    /// 选中/取消 卡片
    /// </summary>
    /// <param name="cardItem"></param>
    public void SelectCard(DeckHeroSelectItem cardItem)
    {
        if (null == cardItem) return;
        int selectLimitCount = LeaderCardCount;
        DeckHeroSelectItem item;
        bool HasCancel = false;
        // Matching is by card tag rather than item reference; clicking an already picked card
        // removes it, and the break stops the loop right after the removal so the shortened list
        // is not read further.
        for (int i = 0, len = _selectedCard.Count; i < len; i++)
        {
            item = _selectedCard[i];
            if (null != item)
            {
                //如果之前已经添加过 取消 并清除
                if (item.CardInfo.cardTag == cardItem.CardInfo.cardTag)
                {
                    item.UpdateSelection(false);
                    _selectedCard.Remove(item);
                    HasCancel = true;
                    break;
                }
            }
        }
        //之前没添加过，添加
        if (!HasCancel)
        {
            _selectedCard.Add(cardItem);
            cardItem.UpdateSelection(true);
            //添加完成需要 取消之前添加的一张
            if (_selectedCard.Count > selectLimitCount)
            {
                _selectedCard[0].UpdateSelection(false);
                _selectedCard.RemoveAt(0);
            }
        }
        SelectNumberText.text = string.Format("{0}/{1}", _selectedCard.Count, LeaderCardCount);
        // With LeaderCardMinCount 1, the confirm button turns on after the first pick and off
        // again when the last pick is removed.
        BtnSure.interactable = _selectedCard.Count >= LeaderCardMinCount;
        CheckPrefSta();
    }

    void CheckPrefSta()
    {

        var itemPre = leaderCardContainer.GetComponentsInChildren<DeckHeroSelectItem>();
        // Uses a fixed count of 3: at that many picks, every unpicked item gets its toggle
        // disabled and its unavailable mark shown, and below it they are re-enabled. Picked items
        // are skipped so they stay clickable for deselection.
        if (_selectedCard.Count >= 3)
        {
            for (int i = 0; i < itemPre.Length; i++)
            {
                if (itemPre[i].SelectedMarkGo.activeSelf) continue;
                itemPre[i].TglCard.interactable = false;
                itemPre[i].UpdateAvaliMarkGO(true);
            }
        }
        else
        {
            for (int i = 0; i < itemPre.Length; i++)
            {
                if (itemPre[i].SelectedMarkGo.activeSelf) continue;
                itemPre[i].TglCard.interactable = true;
                itemPre[i].UpdateAvaliMarkGO(false);
            }
        }
    }

    private string UpdateFactionImageName(GameConst.CardFaction faction)
    {

        switch (faction)
        {
            case GameConst.CardFaction.kWei:
                return "Icon_force_wei";

            case GameConst.CardFaction.kShu:
                return "Icon_force_shu";

            case GameConst.CardFaction.kWu:
                return "Icon_force_wu";
        }

        // Any faction other than the three listed gives a null sprite name.
        return null;
    }

    void OnBtnReturnClick()
    {
        Show(false);
        // Inside the edit detail, returning only hides this panel; otherwise the faction selection
        // panel is shown again with newDeckSet false.
        if (_deckPanel.isInEditeDetail) return;
        _deckPanel.ShowForceSltPanel(false);
    }
    /// <summary>
    /// 领主筛选确认
    /// </summary>
    void OnBtnSureClick()
    {
        if (_selectedCard.Count < LeaderCardMinCount)
        {
            UIManager.Instance.ShowDialogTips("请选择足够的牌");
            return;
        }
        // LeaderCardInfo must run before the selection is cleared below, or the editor would
        // receive an empty leader list.
        _deckPanel.ShowDeckListPanel(false);
        _deckPanel.ShowDeckEditePanel(LeaderCardInfo());
        _deckPanel.isInEditeDetail = true;
        _selectedCard.Clear();
        Show(false);
    }

    List<CardInfo> LeaderCardInfo()
    {
        List<CardInfo> listInfo = new List<CardInfo>();
        for (int i = 0; i < _selectedCard.Count; i++)
        {
            // Each pick becomes a CardInfo with count 1, in the order the cards were picked.
            listInfo.Add(new CardInfo(_selectedCard[i].CardInfo.cardTag, 1));
        }
        return listInfo;
    }

}
