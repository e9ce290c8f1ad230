using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The mall's jobs on the session's start, walking the jobs: packs bought with copper (a total
/// above the balance keeps Confirm off), the pack opened from the success panel, the 3-choose-1
/// choice sent and shown, then shared; a recharge ends unpaid with nothing credited; the orange draw
/// shows the drawn card and spends fragments.
/// </summary>
[Collection("Engine")]
[JobOrder(6)]
public class MallTests
{
    [Fact]
    public void PacksRechargeAndOrangeDrawRunFromTheStart()
    {
        MainSceneController main = GameSession.Instance.Main();
        GameServer.Player player = GameSession.Instance.Player;

        // the 50-pack costs more gold than the player has: Confirm stays off
        Click(main.TglMall);
        MallPurchaseCardBag[] bags = null;
        GameSession.RunUntil("mall card bags", () => (bags = main.MallPanelGO.GetComponentsInChildren<MallPurchaseCardBag>()).Length >= 4);
        MallConfirmPurchasePanel confirm = main.PupopPanelTrans.GetComponentInChildren<MallConfirmPurchasePanel>(true);
        Click(bags.First(b => b.ShopItemID == 3).BtnPurchase);
        Assert.True(confirm.IsShowing);
        Assert.False(confirm.BtnConfirmPurchase.interactable, "Confirm stays off when money is short");
        Click(confirm.BtnCancelPurchase);

        // two single packs for copper: money goes down, packs go up
        long copper = player.Copper;
        int packs = NormalPacks();
        Click(bags.First(b => b.ShopItemID == 1).BtnPurchase);
        Click(confirm.BtnIncreaseBuyCount);
        Assert.True(confirm.BtnConfirmPurchase.interactable);
        Click(confirm.BtnConfirmPurchase);
        MallPurchaseSuccessfulPanel success = main.PupopPanelTrans.GetComponentInChildren<MallPurchaseSuccessfulPanel>(true);
        GameSession.RunUntil("purchase success", () => success.IsShowing && NormalPacks() == packs + 2);
        Assert.Equal(copper - 200, player.Copper);
        Assert.Equal(player.Copper, Me().Copper);

        // open now, the cards are revealed, then the 3-choose-1 choice is sent and shown
        Click(success.BtnConfirmUseItem);
        CardBagOpenPanel open = main.PupopPanelTrans.GetComponentInChildren<CardBagOpenPanel>(true);
        GameSession.RunUntil("opened cards", () => open.IsShowing && open.NotifyOpenCardContainer.GetComponentsInChildren<CardBagOpenCardResult>().Length == 4);
        Assert.Equal(packs + 1, NormalPacks());
        CardBagOpenCardResult[] pool = null;
        GameSession.RunUntil("3-choose-1 pool", () =>
        {
            if (open.BtnGO3Choose1.interactable)
                Click(open.BtnGO3Choose1);
            return (pool = open.RequireSelectCardContainer.GetComponentsInChildren<CardBagOpenCardResult>()).Length == 3;
        });
        Assert.Equal(player.SelectingCards, pool.Select(c => (long)c.CardTag));
        int chosen = pool[1].CardTag;
        long owned = player.Cards.ContainsKey(chosen) ? player.Cards[chosen] : 0;
        Click(pool[1]);
        Click(open.BtnConfirmSelectCard);
        GameSession.RunUntil("chosen card shown", () => open.cardTrans.GetComponentsInChildren<CardBagOpenCardResult>().Any(c => c.CardTag == chosen));
        Assert.Empty(player.SelectingCards);
        Assert.Equal(owned + 1, player.Cards[chosen]);

        // share hands the screenshot to the share stand-in
        int shares = WXShareService.ShareCount;
        Click(open.BtnShare);
        Assert.Equal(shares + 1, WXShareService.ShareCount);
        Assert.EndsWith("Screenshot.png", WXShareService.LastImagePath);
        Click(open.BtnClose);

        // a recharge ends unpaid and credits nothing
        long gold = player.Gold;
        MallPanel mall = main.MallPanelGO.GetComponent<MallPanel>();
        Click(mall.TglGold);
        MallRechargeItem recharge = null;
        GameSession.RunUntil("recharge items", () => null != (recharge = main.MallPanelGO.GetComponentInChildren<MallRechargeItem>()));
        Click(recharge.BtnDoPurchase);
        GameSession.RunUntil("unpaid tip", () => UIManager.Instance.GlobalCanvas.Root.GetComponentsInChildren<Text>().Any(t => t.text == "支付未完成"));
        GameSession.Wait(0.5f);
        Assert.Equal(gold, player.Gold);
        Assert.Equal(gold, Me().Gold);

        // draw 10 shows the drawn card and fragments go down, once for a double tap
        Click(main.TglHome);
        int fragments = Me().CardFragment;
        Click(main.MainScenePanelGO.GetComponent<MainScenePanel>().BtnDrawOrangePanel);
        DrawOrangeCardPanel draw = null;
        GameSession.RunUntil("draw panel", () => null != (draw = main.PupopPanelTrans.GetComponentInChildren<DrawOrangeCardPanel>()));
        Assert.Equal(fragments.ToString(), draw.TextCount.text);
        EventSystem.Click(draw.BtnDraw10.gameObject);
        Click(draw.BtnDraw10);
        GameSession.RunUntil("fragments spent", () => draw.TextCount.text == (fragments - BaseDataConfig.Ins.DrawOrangeMin).ToString());
        GameSession.Wait(0.5f);
        Assert.Equal(fragments - BaseDataConfig.Ins.DrawOrangeMin, player.CardFragment);
        Assert.Equal(player.CardFragment, Me().CardFragment);
        ReversibleCard drawn = draw.Draw10CardContainer.GetComponentInChildren<ReversibleCard>();
        Assert.True(player.Cards.ContainsKey(drawn.CardTag));
        GameSession.RunUntil("drawn card in the reward popup", () => main.PupopPanelTrans.GetComponentInChildren<RecvRewardItemPanel>() != null);
    }

    /// <summary>The client's player info, replaced on every base info push.</summary>
    static PlayerInfo Me()
    {
        return InfoManager.Instance.CurPlayerInfo;
    }

    static int NormalPacks()
    {
        return Me().CardPackageList.Where(p => p.PackageType == 1).Sum(p => p.Num);
    }

    static void Click(Component target)
    {
        EventSystem.Click(target.gameObject);
        Engine.Frame();
    }
}
