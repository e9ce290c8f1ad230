/*
 * One selectable leader card in the leader selection panel. Init must give it the panel before
 * UpdateData runs, because UpdateData reads the panel's DeckPanel and calls its SelectCard.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckHeroSelectItem : DeckPanelBaseCard
{
    public GameObject SelectedMarkGo;
    public GameObject UnavaliMarkGO;

    public Toggle TglCard;
    private DeckLeaderCardSelectionPanel _deckLeaderCardSelectionPanel;

    public void Init(DeckLeaderCardSelectionPanel selePanel)
    {
        _deckLeaderCardSelectionPanel = selePanel;
    }

    public void UpdateData(CardConfigData info)
    {
        _cardInfo = new CardInfo(info);
        UpdateBaseCard(new CardBaseInfo(info));
        BaseCardWidget.ShowDesc(true);
        BaseCardWidget.ShoeNationFlag(false);

        // While a deck is being edited, the item selects itself if its tag appears in the edit
        // panel's cached leader list, stopping at the first match.
        if (_deckLeaderCardSelectionPanel.DeckPanel.isInEditeDetail)
        {                    
            if(_deckLeaderCardSelectionPanel.DeckPanel.DeckEditePanel.CacheLeaderCardsList.Count>0)
            {
                for(int i=0; i< _deckLeaderCardSelectionPanel.DeckPanel.DeckEditePanel.CacheLeaderCardsList.Count;i++)
                {
                    if (_deckLeaderCardSelectionPanel.DeckPanel.DeckEditePanel.CacheLeaderCardsList[i].cardTag == info.Tag)
                    {
                        _deckLeaderCardSelectionPanel.SelectCard(this);
                        break;
                    }
                }
            }
        }
        else
        {
            // Otherwise it selects itself when GetCardInfoInVailue reports three or fewer leader
            // cards for the faction.
            if (DeckManager.Instance.GetCardInfoInVailue(info.Faction, GameConst.CardType.kLeader).Count <= 3)
            {
                _deckLeaderCardSelectionPanel.SelectCard(this);
            }        
        }
    }

    public void UpdateSelection(bool value)
    {
        // Changes only the selection marker, not the toggle's own state.
        SelectedMarkGo.SetActive(value);
    }

    public void UpdateAvaliMarkGO(bool value)
    {
        UnavaliMarkGO.SetActive(value);
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        // Any value change, on or off, is passed to the panel's SelectCard.
        TglCard.onValueChanged.AddListener((bool value) =>
        {
            _deckLeaderCardSelectionPanel.SelectCard(this);
        });
    }
}
