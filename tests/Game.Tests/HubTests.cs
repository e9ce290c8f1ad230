using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The hub's jobs on the session's start, walking the jobs in order: the new account is asked
/// for a name (empty and taken names refused), the hub's tabs and banner, sign-in, the daily card
/// flip, then the options panel and log out, and back in for the next class.
/// </summary>
[Collection("Engine")]
[JobOrder(3)]
public class HubTests
{
    [Fact]
    public void HubRenameSigninDailyAndOptionsRunFromTheStart()
    {
        GameSession.Instance.Server.Players.FindOrCreate("hub-test-other").Name = "张飞";
        MainSceneController main = GameSession.Instance.Main();
        GameServer.Player player = GameSession.Instance.Player;
        GameObject tips = UIManager.Instance.GlobalCanvas.Root.gameObject;

        // the banner shows the player's money and level
        TopInfoBannerPanel banner = main.TopInfoBannerPanel;
        GameSession.RunUntil("banner copper", () => banner.TextCopper.text == player.Copper.ToString());
        Assert.Equal(player.Gold.ToString(), banner.TextGold.text);
        Assert.Equal(InfoManager.Instance.CurPlayerInfo.PlayerLevel.ToString(), banner.TextPlayerLevel.text);

        // a new account is asked for a name; empty and taken names are refused with their messages
        RenamePanel rename = null;
        GameSession.RunUntil("rename panel", () => null != (rename = main.PupopPanelTrans.GetComponentInChildren<RenamePanel>()));
        EventSystem.Type(rename.NameInputField.gameObject, string.Empty);
        GameSession.RunUntil("empty name message", () => GameSession.Shows(tips, GameMsgManager.GetMsg("common", "rename_limit_msg")));
        Assert.False(rename.BtnConfirm.interactable, "confirm stays off for an empty name");
        EventSystem.Type(rename.NameInputField.gameObject, "张飞");
        EventSystem.Click(rename.BtnConfirm.gameObject);
        GameSession.RunUntil("taken name message", () => GameSession.Shows(tips, GameMsgManager.GetMsg("main_scene", "rename_duplicate_tip")));
        EventSystem.Type(rename.NameInputField.gameObject, "刘备");
        EventSystem.Click(rename.BtnConfirm.gameObject);
        GameSession.RunUntil("new name in the banner", () => banner.TextPlayerName.text == "刘备");
        Assert.Equal("刘备", player.Name);

        // each tab shows its panel
        Tab(main.TglMall, main.MallPanelGO, main.MainScenePanelGO);
        Tab(main.TglMail, main.MailPanelGO, main.MallPanelGO);
        Tab(main.TglDeck, main.DeckPanelGO, main.MailPanelGO);
        Tab(main.TglFriend, main.FriendPanelPrefab, main.DeckPanelGO);
        // The scene's ToggleGroup is not in the view data, so Home, still on since the start,
        // is switched off by the first click and on by the second.
        EventSystem.Click(main.TglHome.gameObject);
        if (!main.TglHome.isOn)
        {
            EventSystem.Click(main.TglHome.gameObject);
        }
        GameSession.RunUntil("home tab", () => main.MainScenePanelGO.activeInHierarchy && !main.FriendPanelPrefab.activeInHierarchy);

        // the hub's sign-in button; the wheel stops on the server's reward, shown in the popup
        MainScenePanel hub = main.MainScenePanelGO.GetComponent<MainScenePanel>();
        EventSystem.Click(hub.BtnSigninPanel.gameObject);
        SigninPanel signin = null;
        GameSession.RunUntil("sign-in panel", () => null != (signin = main.PupopPanelTrans.GetComponentInChildren<SigninPanel>()) && signin.BtnSignin.interactable);
        long copper = player.Copper, dust = player.Dust;
        EventSystem.Click(signin.BtnSignin.gameObject);
        RecvRewardItemPanel reward = null;
        GameSession.RunUntil("sign-in reward popup", () => null != (reward = main.PupopPanelTrans.GetComponentInChildren<RecvRewardItemPanel>())
            && null != reward.GetComponentInChildren<RecvRewardItem>());
        int itemTag = player.Copper > copper ? 1 : 3;
        int num = (int)(player.Copper - copper + player.Dust - dust);
        Assert.True(num > 0, "the server granted a sign-in reward");
        Assert.True(GameSession.Shows(reward.gameObject, "x" + num), "popup shows the reward count");
        Assert.True(GameSession.Shows(reward.gameObject, GameMsgManager.Instance.GetItemMsg(itemTag, GameMsgConst.Key.name)), "popup shows the reward item");
        int slot = BaseDataConfig.Ins.SiginRewardConfig.GetSiginRewardIndex(new SystemItemInfo(itemTag, num));
        Assert.True(InfoManager.Instance.SiginRewardCount.ContainsKey(slot), "the wheel stopped on the reward's slot");
        GameSession.RunUntil("banner money after sign-in", () => (itemTag == 1 ? banner.TextCopper : banner.TextDust).text == (itemTag == 1 ? player.Copper : player.Dust).ToString());
        EventSystem.Click(reward.BtnClose.gameObject);

        // flip a daily card; the server's card is shown and the points go down
        EventSystem.Click(hub.BtnDailyPanel.gameObject);
        DailyRewardPanel daily = null;
        ReversibleCard card = null;
        GameSession.RunUntil("daily card", () => null != (daily = main.PupopPanelTrans.GetComponentInChildren<DailyRewardPanel>())
            && null != (card = daily.DailyCardRewardContainer[0].GetComponentInChildren<ReversibleCard>()));
        int points = InfoManager.Instance.CurPlayerInfo.DailyTaskAvailablePoint;
        EventSystem.Click(card.gameObject);
        GameSession.RunUntil("flipped card", () => player.DailyCardPool[0] != 0 && card.CardTag == player.DailyCardPool[0]);
        string cardName = GameMsgManager.Instance.GetCardMsg((int)player.DailyCardPool[0], GameMsgConst.Key.name);
        GameSession.RunUntil("card name on the flipped card and in the popup", () => GameSession.Shows(card.gameObject, cardName) && GameSession.Shows(reward.gameObject, cardName));
        Assert.Equal(points - InfoManager.Instance.CurPlayerInfo.DailyNextCardRewardCost, InfoManager.Instance.CurPlayerInfo.DailyTaskAvailablePoint);
        EventSystem.Click(reward.BtnClose.gameObject);

        // options: frame rate, cache, help, log out
        EventSystem.Click(main.BottomButtonPanelGO.GetComponent<BottomButtonPanel>().BtnOption.gameObject);
        OptionPanel options = null;
        GameSession.RunUntil("option panel", () => null != (options = main.PupopPanelTrans.GetComponentInChildren<OptionPanel>()));
        EventSystem.Click(options.TglFrameRateModeLow.gameObject);
        Assert.Equal(Kernel.GameFrameRate.k30, Kernel.Instance.CurFrameRateMode);
        EventSystem.Click(options.TogLowCache.gameObject);
        Assert.Equal(ResourceManager.ReleaseBundleType.Low, ResourceManager.Instance.CurReleaseBundleType);
        EventSystem.Click(options.BtnHelp.gameObject);
        GameSession.RunUntil("help panel", () => UIManager.Instance.GlobalCanvas.HelpPanel.IsShowing);
        EventSystem.Click(options.BtnExitLogin.gameObject);
        GameSession.RunUntil("back at the login scene", () => null != Engine.Find("LoginScene") && null == Engine.Find("MainScene"));
        Assert.False(Kernel.Instance.IsPlayerLogined);
        GameSession.Instance.Main();
    }

    static void Tab(Toggle tab, GameObject panel, GameObject previous)
    {
        EventSystem.Click(tab.gameObject);
        GameSession.RunUntil(tab.name + " shows its panel", () => panel.activeInHierarchy && !previous.activeInHierarchy);
    }
}
