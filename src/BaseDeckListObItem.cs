/*
 * Shows one deck in a deck list: its name, an available-over-total card count, small leader cards,
 * a new or existing background and a selection mark. UpdateItem stores the deck info and redraws
 * it. UpdateLeaderCardImage reuses leader widgets cached from earlier calls, so repeated updates
 * do not keep instantiating prefabs. Init must hand in the owning DeckRecommendPanel before the
 * button is clicked, because a click reports this item to that panel's SelectItem.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 牌组列表项的基本样式
/// </summary>
public class BaseDeckListObItem : BaseUI
{
    [HeaderAttribute("pref")]
    public GameObject desCardLeaderPrf;
    public Text TextCardCount;
    public Text TextCardSetName;
    public GameObject NewGroupBGGO;
    public GameObject NotNewGroupBGGO;
    public Transform[] leaderCardContainerArray;
    private DeckListObjectInfo _currentDeckListObjectInfo;
    public Button BtnDeckListObj;
    public DeckListObjectInfo CurrentDeckListObjectInfo { get { return _currentDeckListObjectInfo; } }
    public GameObject SleMarkGO;
    /// <summary>
    /// 缓存队长小卡
    /// </summary>
    private List<BaseDescCardLeader> _cachedLeaderCardList = new List<BaseDescCardLeader>(3);
    private DeckRecommendPanel _deckRecoPanel;
    public void Init(DeckRecommendPanel panel)
    {
        _deckRecoPanel = panel;
    }
    protected override void InitUI()
    {
        // Cleared so no stale count shows before the first UpdateItem.
        TextCardCount.text = string.Empty;
        base.InitUI();
    }
    protected override void InitEvent()
    {
        BtnDeckListObj.onClick.AddListener(OnBtnDeckListObjClick);
        base.InitEvent();
    }

    public void UpdateItem(DeckListObjectInfo info)
    {
        // A null info leaves the previous deck's display and stored info untouched.
        if (info == null)
        {
            return;
        }
        _currentDeckListObjectInfo = info;
        TextCardSetName.text = info.cardGroupName;
        // Rendered as available over total, for example 25/30.
        TextCardCount.text = info.GetAvaliCardCount(false,true).ToString() +"/"+ info.GetCardCount().ToString();

        UpdateLeaderCardImage();
    }
    /// <summary>
    /// 设定是否是新牌组
    /// </summary>
    public void UpdateGroupBGShow(bool isNew)
    {
        NewGroupBGGO.SetActive(isNew);
        NotNewGroupBGGO.SetActive(!isNew);
    }

    /// <summary>
    /// 更新队长显示
    /// </summary>
    public void UpdateLeaderCardImage()
    {
        BaseDescCardLeader leaderCard;
        // Relies on UpdateItem having stored a deck first, since this reads the stored info
        // directly.
        List<CardInfo> leaderList = _currentDeckListObjectInfo.leader;
        int i = 0;
        // The index carries over into the next loop, so every cached widget from i onward is
        // hidden. For example, with three cached widgets and two leaders, widgets 0 and 1 are
        // updated and shown and widget 2 is hidden.
        for (; i < leaderList.Count; i++)
        {
            if (i < _cachedLeaderCardList.Count)
            {
                leaderCard = _cachedLeaderCardList[i];
                leaderCard.UpdateData(leaderList[i].cardTag);
            }
            else
            {
                leaderCard = CreatDescardLeader(leaderList[i].cardTag, i);
                _cachedLeaderCardList.Add(leaderCard);
            }
            leaderCard.Show(true);
        }
        for (; i < _cachedLeaderCardList.Count; i++)
        {
            _cachedLeaderCardList[i].Show(false);
        }
    }
    /// <summary>
    /// 创建队长小卡
    /// </summary>
    /// <param name="cardTag"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    private BaseDescCardLeader CreatDescardLeader(int cardTag, int index)
    {
        // The index picks the matching slot in leaderCardContainerArray, so that array needs at
        // least as many entries as the deck has leaders.
        BaseDescCardLeader leaderCard = UIManager.Instance.CreateUI<BaseDescCardLeader>(desCardLeaderPrf, leaderCardContainerArray[index]) as BaseDescCardLeader;
        leaderCard.UpdateData(cardTag);
        return leaderCard;
    }
    public void UpdateSelection(bool isShow)
    {
        if (SleMarkGO != null)
        {
            SleMarkGO.SetActive(isShow);
        }
    }
    private void OnBtnDeckListObjClick()
    {
        _deckRecoPanel.SelectItem(this);
    }
}
