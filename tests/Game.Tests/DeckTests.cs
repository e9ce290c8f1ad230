using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// The deck jobs on the session's start: a recommended deck saved comes back from the server; a deck built
/// from the leaders with one card is kept but unavailable, then deleted; crafting, disenchanting and
/// disenchant-all change dust; a long press shows the card's details and does not also click.
/// </summary>
[Collection("Engine")]
[JobOrder(4)]
public class DeckTests
{
    [Fact]
    public void DecksAndCollectionRunFromTheStart()
    {
        MainSceneController main = GameSession.Instance.Main();
        GameServer.Player player = GameSession.Instance.Player;
        Transform tips = UIManager.Instance.GlobalCanvas.Root;
        DeckPanel deck = main.DeckPanelGO.GetComponent<DeckPanel>();
        DeckListObjPanel list = deck.DeckListObjPanelGO.GetComponent<DeckListObjPanel>();
        DeckFactionSelectPanel faction = deck.DeckFactionSelectPanelGO.GetComponent<DeckFactionSelectPanel>();
        DeckEditePanel editor = deck.DeckEditePanel;
        Click(main.TglDeck);
        GameSession.RunUntil("deck tab", () => deck.IsShowing);

        // faction -> recommended deck -> editor -> save; the deck comes back from the server
        Click(list.addCardGroupBtn);
        Click(faction.TglWei);
        Click(faction.BtnSure);
        BaseDeckListObItem[] recommended = deck.DeckRecommednPanel.RecoDeckItemContainer.GetComponentsInChildren<BaseDeckListObItem>();
        Assert.True(recommended.Length == 2, "the Wei recommended deck and the empty slot are listed");
        Click(recommended[0].BtnDeckListObj);
        Click(deck.DeckRecommednPanel.BtnSure);
        GameSession.RunUntil("editor with the recommended deck", () => editor.IsShowing);
        Assert.Equal("30/35", editor.cardNums.text);
        List<int> known = DeckManager.Instance.DeckListObjs.ConvertAll(d => d.cardSetId);
        Click(editor.BtnSave);
        DeckListObjectInfo saved = null;
        GameSession.RunUntil("saved deck back", () => null != (saved = DeckManager.Instance.DeckListObjs.Find(d => !known.Contains(d.cardSetId))));
        Assert.True(saved.IsCardSetAvailable, "the server keeps the 30-card deck available");
        Assert.True(30 == saved.GetCardCount() && 3 == saved.leader.Count, "the deck comes back with its cards");
        GameSession.RunUntil("saved deck listed", () => null != Tile(list, saved.cardSetId));
        Assert.Equal("30/35", Tile(list, saved.cardSetId).TextCardCount.text);

        // empty slot -> leaders -> editor, one card -> saved but unavailable (under 30)
        Click(list.addCardGroupBtn);
        Click(faction.TglWei);
        Click(faction.BtnSure);
        Click(deck.DeckRecommednPanel.RecoDeckItemContainer.GetComponentsInChildren<BaseDeckListObItem>()[1].BtnDeckListObj);
        Click(deck.DeckRecommednPanel.BtnSure);
        DeckLeaderCardSelectionPanel leaders = deck.DeckHeroSelectPanelGO.GetComponent<DeckLeaderCardSelectionPanel>();
        GameSession.RunUntil("leader selection", () => leaders.IsShowing);
        Assert.Equal("3/3", leaders.SelectNumberText.text);
        Click(leaders.BtnSure);
        GameSession.RunUntil("editor with the leaders", () => editor.IsShowing);
        Click(editor.cardContainer.GetComponentInChildren<DeckEditeCardListItem>());
        Assert.Equal("1/35", editor.cardNums.text);
        known.Add(saved.cardSetId);
        Click(editor.BtnSave);
        DeckListObjectInfo small = null;
        GameSession.RunUntil("second deck back", () => null != (small = DeckManager.Instance.DeckListObjs.Find(d => !known.Contains(d.cardSetId))));
        Assert.False(small.IsCardSetAvailable, "a deck under 30 cards is unavailable");
        GameSession.RunUntil("second deck listed", () => null != Tile(list, small.cardSetId));
        Assert.True(Tile(list, small.cardSetId).RedBGGO.activeSelf, "an unavailable deck is shown red");

        // delete the selected deck with the confirm dialog; gone after the server's reply, and the
        // selection moves to a listed deck
        DeckManager.Instance.SelectDeckSet(small.cardSetId);
        Click(Tile(list, small.cardSetId).BtnDeclCardSet);
        DialogConfirmable dialog = null;
        GameSession.RunUntil("delete confirm", () => null != (dialog = tips.GetComponentInChildren<DialogConfirmable>()));
        Click(dialog.BtnYes);
        GameSession.RunUntil("deleted deck gone", () => null == DeckManager.Instance.GetDeckListObjectInfoByID(small.cardSetId)
            && null == Tile(list, small.cardSetId));
        Assert.False(player.Decks.Exists(d => d.card_set_id == small.cardSetId), "the server dropped the deck");
        Assert.Contains(DeckManager.Instance.SelectedDeckSet, DeckManager.Instance.DeckListObjs);

        // collection, craft a missing Wu leader, disenchant it, disenchant all extras
        Click(list.CollectionSwitchButton);
        DeckCollectionPanel collection = deck.DeckCollectionPanel;
        Click(collection.TglWu);
        DeckCard card = collection.CardContainer.GetComponentInChildren<DeckCard>();
        int tag = card.CardInfo.cardTag;
        Assert.True(0 == card.CardInfo.cardNum, "the Wu leader is missing at first");
        // dust as the server has it (the hub's sign-in may have added some); crafting the leader costs
        // 800, disenchanting it gives 200 back
        long dust = player.Dust;
        Assert.Equal(dust.ToString(), collection.TextDust.text);
        Click(card);
        DeckComposeConfirmPanel compose = deck.DeckComposeConfrimPanelGO.GetComponent<DeckComposeConfirmPanel>();
        Assert.True(compose.IsShowing, "a card click opens the craft popup");
        Click(compose.BtnCompose);
        GameSession.RunUntil("crafted", () => (dust - 800).ToString() == collection.TextDust.text && "x1" == compose.TextOwnerCount.text);
        GameSession.RunUntil("disenchant confirm", () =>
        {
            Click(compose.BtnDecompose);
            return null != (dialog = tips.GetComponentInChildren<DialogConfirmable>());
        });
        Click(dialog.BtnYes);
        GameSession.RunUntil("disenchanted", () => (dust - 600).ToString() == collection.TextDust.text && "x0" == compose.TextOwnerCount.text);
        Click(compose.BtnClose);
        Click(collection.BtnBreakAll);
        DeckBreakAllPanel breakAll = deck.DeckBreakAllPanelGO.GetComponent<DeckBreakAllPanel>();
        // the starting extras give 1200 (more when the hub's daily card added a copy past the limit);
        // the server grants what the panel promised
        long gain = long.Parse(breakAll.TextGainDust.text);
        Assert.True(gain >= 1200, "disenchant all offers the extras' dust");
        Click(breakAll.BtnConfirm);
        GameSession.RunUntil("disenchant all", () => (dust - 600 + gain).ToString() == collection.TextDust.text && dust - 600 + gain == player.Dust);

        // a long press shows the card's details and does not also open the craft popup
        card = collection.CardContainer.GetComponentInChildren<DeckCard>();
        EventSystem.PointerDown(card.gameObject);
        CardDescPanel details = null;
        GameSession.RunUntil("card details", () => null != (details = main.PupopPanelTrans.GetComponentInChildren<CardDescPanel>()));
        Assert.Equal(GameMsgManager.Instance.GetCardMsg(tag, GameMsgConst.Key.name), details.GetComponentInChildren<BaseDescCard>().TextCardName.text);
        Assert.Equal(GameMsgManager.Instance.GetCardMsg(tag, GameMsgConst.Key.desc), details.GetComponentInChildren<DescCard>().TextCardDesc.text);
        EventSystem.PointerUp(card.gameObject);
        Engine.Frame();
        Assert.False(details.IsShowing, "the details close on release");
        Assert.False(compose.IsShowing, "the release after a long press is no click");
    }

    static DeckListObjectItem Tile(DeckListObjPanel list, int cardSetId)
    {
        return Array.Find(list.DeckCardSetItemContainer.GetComponentsInChildren<DeckListObjectItem>(), t => t.CardSetID == cardSetId);
    }

    static void Click(Component target)
    {
        EventSystem.Click(target.gameObject);
        Engine.Frame();
    }
}
