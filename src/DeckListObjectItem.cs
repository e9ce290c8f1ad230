/*
 * One deck entry in the deck list, showing the card count out of 35, the deck name, a faction icon
 * taken from the default leader, a red mark for unavailable decks and the leader portraits.
 * Portraits are created lazily, one per container slot, then reused on later updates, with extras
 * hidden. Its buttons open the deck in the editor, open deck settings, or ask DeckManager to
 * delete the deck. Init must set the owning list panel before the open or settings buttons are
 * used, since both reach the deck panel through it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class DeckListObjectItem : BaseUI
{
    [Header("pref")]
    public GameObject desCardLeaderPrf;
    public Image ForceImage;
    public Text TextCardCount;
    public Text TextCardSetName;

    public Button BtnChangeCardSet;
    public Button BtnDeclCardSet;

    //提示红标
    public GameObject RedBGGO;

    public Transform[] leaderCardContainerArray;
    public Sprite[] factionSprite;

    private DeckListObjectInfo _currentDeckListObjectInfo;

    public Button BtnDeckListObj;
    private DeckListObjPanel _editeCardPanel;

    public int CardSetID
    {
        // Reads through the current info, so it is only valid after UpdateData has run.
        get { return CurrentDeckListObjectInfo.cardSetId; }
    }

    public DeckListObjectInfo CurrentDeckListObjectInfo
    {
        get { return _currentDeckListObjectInfo; }
    }
    public DeckListObjPanel EditeCardPanel
    {
        get { return _editeCardPanel; }
    }

    List<BaseDescCardLeader> _cachedLeaderCardList = new List<BaseDescCardLeader>(3);

    protected override void InitUI()
    {
        base.InitUI();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnDeckListObj.onClick.AddListener(OnBtnDeckListObjClick);
        BtnChangeCardSet.onClick.AddListener(OnBtnChangeCardSetClick);
        BtnDeclCardSet.onClick.AddListener(OnBtnDelCardSetClick);
    }
    public void Init(DeckListObjPanel editePanel)
    {
        _editeCardPanel = editePanel;
    }

    public void UpdateData(DeckListObjectInfo itemInfo)
    {
        TextCardCount.text = string.Format("{0}/{1}", itemInfo.GetCardCount(), 35);
        TextCardSetName.text = itemInfo.cardGroupName;
        _currentDeckListObjectInfo = itemInfo;
        CardConfigData cardData;
        // The faction icon comes from the default leader's card config rather than from the leader
        // list.
        CardConfig.Instance.Get(itemInfo.defaultLeader, out cardData);

        ForceImage.sprite = GetDeckFactionSprite(cardData.Faction);  //势力
        RedBGGO.SetActive(!itemInfo.IsCardSetAvailable);
        UpdateLeaderCardImage();
    }
    public void UpdateLeaderCardImage()
    {
        List<CardInfo> leaderList = _currentDeckListObjectInfo.leader;
        for (int i = 0; i < leaderList.Count; ++i)
        {
            BaseDescCardLeader descCardLeader;
            // Example: a first update with 3 leaders creates 3 portraits; a later update with 2
            // reuses the first two and hides the third.
            if (i < _cachedLeaderCardList.Count)
            {
                descCardLeader = _cachedLeaderCardList[i];
            }
            else
            {   //增加节点
                // The leader's index picks its container from leaderCardContainerArray, so a deck
                // needs no more leaders than that array has slots.
                descCardLeader = CreatDescardLeader(leaderList[i].cardTag, i);
                _cachedLeaderCardList.Add(descCardLeader);
            }

            descCardLeader.UpdateData(leaderList[i].cardTag);
            descCardLeader.Show(true);
        }

        for (int i = leaderList.Count; i < _cachedLeaderCardList.Count; ++i)
        {
            _cachedLeaderCardList[i].Show(false);
        }
    }

    private BaseDescCardLeader CreatDescardLeader(int cardTag, int index)
    {
        BaseDescCardLeader item = UIManager.Instance.CreateUI<BaseDescCardLeader>(desCardLeaderPrf, leaderCardContainerArray[index]);
        item.UpdateData(cardTag);

        return item;
    }

    //打开当前编辑卡组
    private void OnBtnDeckListObjClick()
    {
        // Current deck and faction are stored on the deck panel before the editor opens, because
        // ShowDeckEditePanel(false, true) reads _currentDeckListInfo.
        _editeCardPanel.DeckPanel._currentDeckListInfo = _currentDeckListObjectInfo;
        _editeCardPanel.DeckPanel._currentCardFaction = DeckManager.Instance.GetCardFaction(_currentDeckListObjectInfo.defaultLeader);
        _editeCardPanel.DeckPanel.isInEditeDetail = true;
        _editeCardPanel.DeckPanel.ShowDeckListPanel(false);
        _editeCardPanel.DeckPanel.Controller.DismissBottomButtonPanel();
        UIManager.Instance.ShowLoadingTipAnim("LoadDeckEditePanelByInfo");
        _editeCardPanel.DeckPanel.ShowDeckEditePanel(false, true);
    }

    private void OnBtnChangeCardSetClick()
    {
        _editeCardPanel.DeckPanel.ShowDeckSettingPanel(true, CardSetID);
    }

    //删除卡组
    private void OnBtnDelCardSetClick()
    {
        // The deck is removed by card set id and name with no completion callback; the list
        // refreshes through its own notification handler.
        DeckManager.Instance.DelCardSet(_currentDeckListObjectInfo.cardSetId, _currentDeckListObjectInfo.cardGroupName, null);
    }

    public Sprite GetDeckFactionSprite(GameConst.CardFaction faction)
    {
        // factionSprite is expected in the order general, Wei, Shu, Wu at indices 0 to 3; other
        // factions give null.
        switch (faction)
        {
            case GameConst.CardFaction.kTongYong:
                return factionSprite[0];
            case GameConst.CardFaction.kWei:
                return factionSprite[1];
            case GameConst.CardFaction.kShu:
                return factionSprite[2];
            case GameConst.CardFaction.kWu:
                return factionSprite[3];
            default:
                return null;
        }
    }
}
