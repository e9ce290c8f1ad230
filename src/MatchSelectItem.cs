/*
 * One deck entry in the match deck selection list. UpdateData shows the deck's name, its card
 * count out of 35, a faction icon and its leader cards, and greys the entry out when the deck is
 * unavailable. A click selects the deck in DeckManager and then asks the owning panel, given
 * through Init, to finish.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchSelectItem : BaseUI
{
    [Header("pref")]
    public GameObject desCardLeaderPrf;

    public Image ImageFaction;
    public Button BtnSlt;
    public Text TextCardGroupName;
    public Text TextCradGroupNum;
    public GameObject UnAvaMASKGO;
    public GameObject RedBGGO;

    public Transform[] LeaderCardContainerArray;

    private DeckListObjectInfo _deckSetInfo;
    private MatchSelectDeckPanel _matchSltPanel;


    public DeckListObjectInfo DeckSetInfo
    {
        get
        {
            return _deckSetInfo;
        }
    }

    public void Init(MatchSelectDeckPanel panel)
    {
        _matchSltPanel = panel;
    }

    protected override void InitEvent()
    {
        BtnSlt.onClick.AddListener(OnBtnSltClick);
        base.InitEvent();
    }

    public void UpdateData(DeckListObjectInfo info)
    {
        _deckSetInfo = info;
        TextCardGroupName.text = info.cardGroupName;
        // The count is shown against a fixed 35, e.g. "30/35".
        TextCradGroupNum.text = info.GetCardCount().ToString() + "/" + 35.ToString();
        // The faction icon comes from defaultLeader when it is positive, otherwise from the first
        // leader; with neither, the sprite is left as it was.
        if(info.defaultLeader > 0)
        {
            CardConfigData cfgData;
            CardConfig.Instance.Get(info.defaultLeader, out cfgData);
            ImageFaction.sprite = GenericResourceManager.Instance.GetFactionSprite(cfgData.Faction);
        }
        else if(info.leader.Count >0)
        {
            CardConfigData cfgData;
            CardConfig.Instance.Get(info.leader[0].cardTag, out cfgData);
            ImageFaction.sprite = GenericResourceManager.Instance.GetFactionSprite(cfgData.Faction);
        }
        // Unavailable decks get a disabled button and show both the mask and the red background.
        BtnSlt.interactable = info.IsCardSetAvailable;
        UnAvaMASKGO.SetActive(!info.IsCardSetAvailable);
        RedBGGO.SetActive(!info.IsCardSetAvailable);

        if (info!=null)
        {
            // Leader i goes into container i, so the leader count must not exceed
            // LeaderCardContainerArray's length.
            for (int i = 0; i < info.leader.Count; i++)
            {
                CreatDescardLeader(info.leader[i].cardTag, i);
            }
        }
    }

    private void CreatDescardLeader(int cardTag,int index)
    {
        BaseDescCardLeader temp = UIManager.Instance.CreateUI<BaseDescCardLeader>(desCardLeaderPrf, LeaderCardContainerArray[index]);


        CardConfigData cfgData;
        CardConfig.Instance.Get(cardTag, out cfgData);
        temp.UpdateData(new CardBaseInfo(cfgData));
    }
    private void OnBtnSltClick()
    {
        if (_deckSetInfo == null)
        {
            return;
        }
        DeckManager.Instance.SelectDeckSet(_deckSetInfo);
        // DeckManager is updated before the panel's callback runs and the panel closes.
        _matchSltPanel.FinishSelection();
    }
}
