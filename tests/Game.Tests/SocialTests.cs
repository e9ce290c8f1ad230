using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Sproto;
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
    static void RunFrames(Func<bool> done)
    {
        GameSession.RunUntil("the server", done, 10);
    }

    /// <summary>
    /// Player B: requests go out with a session (replies are ignored); pushes are collected.
    /// </summary>
    class RawPlayer
    {
        readonly WebSocket _socket;
        readonly List<KeyValuePair<int, SprotoTypeBase>> _pushes = new List<KeyValuePair<int, SprotoTypeBase>>();
        long _session;
        public readonly long Id;

        public RawPlayer(string account)
        {
            _socket = new WebSocket(new Uri("ws://127.0.0.1:" + GameSession.Instance.Port + "/"));
            System.Collections.IEnumerator connect = _socket.Connect();
            while (connect.MoveNext())
                Thread.Sleep(5);
            Send<Protocol.c2s.system_login>(new C2S.system_login.request { account_id = account, version = "0.0.1" });
            Id = Wait<Protocol.s2c.system_notify_player_base_info, S2C.system_notify_player_base_info.request>().base_info.player_id;
        }

        public void Send<P>(SprotoTypeBase body)
        {
            MemoryStream raw = new MemoryStream();
            byte[] header = new C2S.package { type = Protocol.Instance.Protocol[typeof(P)], session = ++_session }.encode();
            raw.Write(header, 0, header.Length);
            byte[] data = body.encode();
            raw.Write(data, 0, data.Length);
            _socket.Send(SprotoPack.pack(raw.ToArray()));
        }

        public T Wait<P, T>() where T : SprotoTypeBase
        {
            int tag = Protocol.Instance.Protocol[typeof(P)];
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                int i = _pushes.FindIndex(p => p.Key == tag);
                if (i >= 0)
                    return (T)_pushes[i].Value;
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "no push " + typeof(P).Name);
                Engine.Frame();
                Thread.Sleep(5);
                for (byte[] frame = _socket.Recv(); frame != null; frame = _socket.Recv())
                {
                    for (int pos = 0; pos < frame.Length; pos += 2 + ((frame[pos] << 8) | frame[pos + 1]))
                    {
                        byte[] packet = new byte[(frame[pos] << 8) | frame[pos + 1]];
                        Buffer.BlockCopy(frame, pos + 2, packet, 0, packet.Length);
                        byte[] unpacked = SprotoPack.unpack(packet);
                        S2C.package h = new S2C.package();
                        int offset = h.init(unpacked, 0);
                        Array.Resize(ref unpacked, Math.Max(unpacked.Length, offset + 2));
                        if (h.HasType)
                            _pushes.Add(new KeyValuePair<int, SprotoTypeBase>((int)h.type, Protocol.Instance.Protocol.GenRequest((int)h.type, unpacked, offset)));
                    }
                }
            }
        }

        public void Close()
        {
            _socket.Close();
        }
    }

    [Fact]
    public void ReadMailGivesItsRewardAndRemovedReadMailIsGone()
    {
        GameSession.Instance.Main();
        int index = MailManager.Instance.AllMailItemList.FindIndex(m => !m.IsRead && m.MailRewardItemList.Count > 0);
        Assert.True(index >= 0, "the new account's welcome mail is unread");
        MailItemInfo mail = MailManager.Instance.AllMailItemList[index];

        C2S.system_read_player_mail.response read = null;
        MailManager.Instance.RPCSystemReadPlayerMail(mail.MailID, rsp => read = (C2S.system_read_player_mail.response)rsp);
        RunFrames(() => read != null && MailManager.Instance.HasReadMail());
        Assert.True(read.result);
        Assert.Equal(mail.MailRewardItemList[0].ItemTag, read.reward_list[0].item_tag);
        Assert.Equal(mail.MailRewardItemList[0].Num, read.reward_list[0].num);

        C2S.system_remove_mail.response removed = null;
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
        Assert.Equal((long)enumErrorCode.ERROR_CODE_NOT_FIND_ONLINE_PLAYER, found.result);
    }

    [Fact]
    public void ChatMessageReachesTheOtherPlayerAndTheSender()
    {
        GameSession.Instance.Main();
        RawPlayer b = new RawPlayer("social-chat-b");
        try
        {
            // what ChatPanel.Show does for the chat partner
            RelationManager.Instance.CacheChatMessageInfoDic[(int)b.Id] = new List<ChatMessageInfo>();
            PlayerPrefs.SetInt("curChatPlayer", (int)b.Id);

            RelationManager.Instance.RPCRelationSendMessageReq((int)b.Id, "hello there", 1, null);
            var received = b.Wait<Protocol.s2c.msgserver_sync_message, S2C.msgserver_sync_message.request>();
            Assert.Equal("hello there", received.content);
            Assert.Equal(b.Id, received.recv_id);
            RunFrames(() => RelationManager.Instance.CacheChatMessageInfoDic[(int)b.Id].Count == 1);
            Assert.Equal("hello there", RelationManager.Instance.CacheChatMessageInfoDic[(int)b.Id][0].content);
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
        RawPlayer b = new RawPlayer("social-invite-b");
        object refused = null;
        EventDispatcherDelegate listener = (eventName, args) => { refused = args[0]; return null; };
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.relation_player_refuse_invite>(listener);
        try
        {
            RelationManager.Instance.RPCRelationAddFriend(b.Id.ToString(), null);
            long aId = b.Wait<Protocol.s2c.relation_refresh_friend_req_list, S2C.relation_refresh_friend_req_list.request>().req_list[0].player_id;
            b.Send<Protocol.c2s.relation_add_friend_confirm>(new C2S.relation_add_friend_confirm.request { req_id = aId });
            RunFrames(() => RelationManager.Instance.IsFriendInList((int)b.Id));

            C2S.relation_invate_friend_for_game.response invited = null;
            RelationManager.Instance.RPCRelationInvateFriendForGame((int)b.Id, 0, rsp => invited = (C2S.relation_invate_friend_for_game.response)rsp);
            var invite = b.Wait<Protocol.s2c.relation_invite_join_req, S2C.relation_invite_join_req.request>();
            b.Send<Protocol.c2s.relation_invite_join_req_refuse>(new C2S.relation_invite_join_req_refuse.request { invite_id = invite.invite_id });
            RunFrames(() => invited != null && refused != null);
            Assert.Equal((long)enumErrorCode.ERROR_CODE_SUCCESS, invited.result);
            Assert.Equal(b.Id, ((S2C.relation_player_refuse_invite.request)refused).refuse_id);
        }
        finally
        {
            EventDispatcher.Instance.RemoveEvent<Protocol.s2c.relation_player_refuse_invite>(listener);
            b.Close();
        }
    }
}
