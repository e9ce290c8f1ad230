/*
 * Tests mail, player search, chat and friend invites against the server of the shared GameSession.
 * Player A is the in-process client; where a second player is needed, player B is a TestClient on
 * its own socket. Each test first calls GameSession.Instance.Main, then makes a manager RPC whose
 * callback stores the response. It then runs frames until the callback and the manager's cached
 * state show the result. B's Tick steps the engine, so A keeps processing messages while the test
 * waits on B's next push. Listeners and B's socket are released in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

/// <summary>
/// Mail, friends, chat and invites on the session's server. Player A is the session's logged-in
/// client (NetworkManager with MailManager / RelationManager); player B, where a second player is
/// needed, is a bare socket to the same server speaking the same wire format.
/// </summary>
[Collection("Engine")]
[JobOrder(5)]
public class SocialTests
{
    /// <summary>
    /// Wraps GameSession.RunUntil with a fixed label and the value 10, so each test only supplies
    /// its stop condition.
    /// </summary>
    static void RunFrames(Func<bool> done)
    {
        GameSession.RunUntil("the server", done, 10);
    }

    /// <summary>
    /// Player B, logged in on the session's server; waiting for it also runs the client's frames.
    /// </summary>
    static TestClient PlayerB(string account, out long id)
    {
        // B connects to the same port as the session's server, so both players share one server
        // state.
        TestClient b = new TestClient(GameSession.Instance.Port);
        // A 5 ms sleep follows each frame, so a Tick loop does not spin hot while A's frames keep
        // running.
        b.Tick = () => { Engine.Frame(); Thread.Sleep(5); };
        b.Send<Protocol.c2s.system_login>(new C2S.system_login.request { account_id = account, version = "0.0.1" });
        // The server answers login with a base-info push; its player_id becomes B's id for
        // addressing B in the tests.
        id = b.Next<Protocol.s2c.system_notify_player_base_info, S2C.system_notify_player_base_info.request>().base_info.player_id;
        return b;
    }

    [Fact]
    public void ReadMailGivesItsRewardAndRemovedReadMailIsGone()
    {
        GameSession.Instance.Main();
        // Picks the first unread mail with at least one reward; the asserts below compare only its
        // first reward entry.
        int index = MailManager.Instance.AllMailItemList.FindIndex(m => !m.IsRead && m.MailRewardItemList.Count > 0);
        Assert.True(index >= 0, "the new account's welcome mail is unread");
        MailItemInfo mail = MailManager.Instance.AllMailItemList[index];

        C2S.system_read_player_mail.response read = null;
        MailManager.Instance.RPCSystemReadPlayerMail(mail.MailID, rsp => read = (C2S.system_read_player_mail.response)rsp);
        // Waits for both the callback and HasReadMail, so the asserts also see the manager's own
        // state updated.
        RunFrames(() => read != null && MailManager.Instance.HasReadMail());
        Assert.True(read.result);
        Assert.Equal(mail.MailRewardItemList[0].ItemTag, read.reward_list[0].item_tag);
        Assert.Equal(mail.MailRewardItemList[0].Num, read.reward_list[0].num);

        C2S.system_remove_mail.response removed = null;
        // Removal takes a list of ids, and the wait requires the manager's list to drop the id,
        // not just the callback to arrive.
        MailManager.Instance.RPCSystemRemoveMail(new List<int> { mail.MailID }, rsp => removed = (C2S.system_remove_mail.response)rsp);
        RunFrames(() => removed != null && !MailManager.Instance.AllMailItemList.Exists(m => m.MailID == mail.MailID));
        Assert.True(removed.result);
    }

    [Fact]
    public void SearchingAnUnknownNameGetsNotFindOnlinePlayer()
    {
        GameSession.Instance.Main();
        C2S.relation_search_player.response found = null;
        RelationManager.Instance.RPCRelationSearchPlayer("nobody-by-this-name", rsp => found = (C2S.relation_search_player.response)rsp);
        RunFrames(() => found != null);
        // result is compared as long, with the enum value cast to match.
        Assert.Equal((long)enumErrorCode.ERROR_CODE_NOT_FIND_ONLINE_PLAYER, found.result);
    }

    [Fact]
    public void ChatMessageReachesTheOtherPlayerAndTheSender()
    {
        GameSession.Instance.Main();
        long bId;
        TestClient b = PlayerB("social-chat-b", out bId);
        try
        {
            // what ChatPanel.Show does for the chat partner
            RelationManager.Instance.CacheChatMessageInfoDic[(int)bId] = new List<ChatMessageInfo>();
            PlayerPrefs.SetInt("curChatPlayer", (int)bId);

            // The null callback means delivery is checked through B's socket and A's cache, not
            // through an RPC response.
            RelationManager.Instance.RPCRelationSendMessageReq((int)bId, "hello there", 1, null);
            var received = b.Next<Protocol.s2c.msgserver_sync_message, S2C.msgserver_sync_message.request>();
            Assert.Equal("hello there", received.content);
            Assert.Equal(bId, received.recv_id);
            // A's cache for B reaching exactly one entry shows the sender's own message came back
            // to it once.
            RunFrames(() => RelationManager.Instance.CacheChatMessageInfoDic[(int)bId].Count == 1);
            Assert.Equal("hello there", RelationManager.Instance.CacheChatMessageInfoDic[(int)bId][0].content);
        }
        finally
        {
            b.Close();
        }
    }

    [Fact]
    public void RefusedInviteReachesTheInviter()
    {
        GameSession.Instance.Main();
        long bId;
        TestClient b = PlayerB("social-invite-b", out bId);
        object refused = null;
        // The listener keeps the payload of the refuse push for the final assert.
        EventDispatcherDelegate listener = (eventName, args) => { refused = args[0]; return null; };
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.relation_player_refuse_invite>(listener);
        try
        {
            RelationManager.Instance.RPCRelationAddFriend(bId.ToString(), null);
            // The friend request reaches B as a refreshed request list; its first entry holds A's
            // id, which B then confirms.
            long aId = b.Next<Protocol.s2c.relation_refresh_friend_req_list, S2C.relation_refresh_friend_req_list.request>().req_list[0].player_id;
            b.Send<Protocol.c2s.relation_add_friend_confirm>(new C2S.relation_add_friend_confirm.request { req_id = aId });
            // A must see B in its friend list before the invite is sent.
            RunFrames(() => RelationManager.Instance.IsFriendInList((int)bId));

            C2S.relation_invate_friend_for_game.response invited = null;
            RelationManager.Instance.RPCRelationInvateFriendForGame((int)bId, 0, rsp => invited = (C2S.relation_invate_friend_for_game.response)rsp);
            var invite = b.Next<Protocol.s2c.relation_invite_join_req, S2C.relation_invite_join_req.request>();
            b.Send<Protocol.c2s.relation_invite_join_req_refuse>(new C2S.relation_invite_join_req_refuse.request { invite_id = invite.invite_id });
            // Both the RPC response and the refuse push must arrive, in whatever order the frames
            // deliver them.
            RunFrames(() => invited != null && refused != null);
            Assert.Equal((long)enumErrorCode.ERROR_CODE_SUCCESS, invited.result);
            // refuse_id equals B's id, so the push names the player who refused.
            Assert.Equal(bId, ((S2C.relation_player_refuse_invite.request)refused).refuse_id);
        }
        finally
        {
            EventDispatcher.Instance.RemoveEvent<Protocol.s2c.relation_player_refuse_invite>(listener);
            b.Close();
        }
    }
}
