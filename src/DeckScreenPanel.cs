/*
 * Card-collection filter panel: each of its eleven toggles adds or removes one value in one of
 * four selection lists. Every change asks the DeckCollectionPanel given to Init to rebuild its
 * list with UpdateCardList(true). The lists are exposed as properties for that panel to read. Init
 * must run before any toggle changes, since the handlers call the stored panel; the close button
 * only hides this panel.
 */
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Filter of the card collection by power rank, card type, battle row and owned or missing. A group
/// with no toggle on lets every card through; each change shows the collection again from page 1.
/// </summary>
public class DeckScreenPanel : BaseUI
{
    /// <summary>
    /// The battle rows a card can be played to, numbered as GameConst.BattleFieldType.
    /// </summary>
    public enum BattleANum
    {
        kFront = 1,
        kMiddle = 2,
        kBackup = 3
    }

    public enum CardSta
    {
        kOwned,
        kNotOwned
    }

    public Toggle TglGold;
    public Toggle TglSilver;
    public Toggle TglBronze;
    public Toggle TglUnit;
    public Toggle TglStratagem;
    public Toggle TglLeader;
    public Toggle TglFront;
    public Toggle TglMiddle;
    public Toggle TglBackup;
    public Toggle TglOwned;
    public Toggle TglNotOwned;
    public Button BtnClose;

    private DeckCollectionPanel _deckCollectionPanel;
    private List<GameConst.CardPowerRank> _powerRanks = new List<GameConst.CardPowerRank>();
    private List<GameConst.CardType> _cardTypes = new List<GameConst.CardType>();
    private List<BattleANum> _battleANums = new List<BattleANum>();
    private List<CardSta> _cardStas = new List<CardSta>();

    public List<GameConst.CardPowerRank> PowerRanks { get { return _powerRanks; } }
    public List<GameConst.CardType> CardTypes { get { return _cardTypes; } }
    public List<BattleANum> BattleANums { get { return _battleANums; } }
    public List<CardSta> CardStas { get { return _cardStas; } }

    public void Init(DeckCollectionPanel panel)
    {
        _deckCollectionPanel = panel;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        AddToggle(TglGold, _powerRanks, GameConst.CardPowerRank.kGold);
        AddToggle(TglSilver, _powerRanks, GameConst.CardPowerRank.kSilver);
        AddToggle(TglBronze, _powerRanks, GameConst.CardPowerRank.kBronze);
        AddToggle(TglUnit, _cardTypes, GameConst.CardType.kUnit);
        AddToggle(TglStratagem, _cardTypes, GameConst.CardType.kStratagem);
        AddToggle(TglLeader, _cardTypes, GameConst.CardType.kLeader);
        AddToggle(TglFront, _battleANums, BattleANum.kFront);
        AddToggle(TglMiddle, _battleANums, BattleANum.kMiddle);
        AddToggle(TglBackup, _battleANums, BattleANum.kBackup);
        AddToggle(TglOwned, _cardStas, CardSta.kOwned);
        AddToggle(TglNotOwned, _cardStas, CardSta.kNotOwned);
        BtnClose.onClick.AddListener(() => Show(false));
    }

    private void AddToggle<T>(Toggle toggle, List<T> selected, T value)
    {
        // Each toggle's handler captures its own list and value, so one generic method serves all
        // eleven toggles.
        toggle.onValueChanged.AddListener((bool isOn) =>
        {
            // Removing first keeps each value at most once, even if the handler fires with true
            // twice; the list keeps values in the order their toggles were turned on.
            selected.Remove(value);
            if (isOn)
            {
                selected.Add(value);
            }
            _deckCollectionPanel.UpdateCardList(true);
        });
    }
}
