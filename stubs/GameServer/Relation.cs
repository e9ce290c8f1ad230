// Stand-in for the game server (not rebuilt): friends, friend requests, online status, chat and
// friendly-match invites, kept per server instance in memory. Status strings are the client's:
// "online" and "afk" (shown as offline). Result codes are the client's enumErrorCode
// (1 success, -1 already friends, -3 target not online, -4 no such player); 0 is any other refusal.
// Pushes to another player go to that player's connection, found in the online registry fed by
// Enter (at login) and Leave (when a link closes). An invite's id is the inviter's player id, as
// the client keys invites by it; an accepted invite starts Battle.Start in game mode friendly.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Relation
    {
        public const long Success = (long)enumErrorCode.ERROR_CODE_SUCCESS;
        public const long AlreadyFriend = (long)enumErrorCode.ERROR_CODE_ALREADY_BE_FRIEND;
        public const long NotOnline = (long)enumErrorCode.ERROR_CODE_SEARCH_TARGET_NOT_ONLINE;
        public const long NotFound = (long)enumErrorCode.ERROR_CODE_NOT_FIND_ONLINE_PLAYER;
        public const long Refused = 0;
        public const long InviteTimeoutSeconds = 30;

        private class State
        {
            public readonly Dictionary<long, Player> Known = new Dictionary<long, Player>();
            public readonly Dictionary<long, Connection> Online = new Dictionary<long, Connection>();
            public readonly Dictionary<long, long> StatusSince = new Dictionary<long, long>();
            public readonly Dictionary<long, HashSet<long>> Friends = new Dictionary<long, HashSet<long>>();
            /// <summary>target id -> ids of the players asking to be friends, oldest first</summary>
            public readonly Dictionary<long, List<long>> Requests = new Dictionary<long, List<long>>();
            /// <summary>inviter id -> invited id and the inviter's deck</summary>
            public readonly Dictionary<long, Invite> Invites = new Dictionary<long, Invite>();
            public readonly HashSet<Connection> Touched = new HashSet<Connection>();
        }

        private class Invite
        {
            public long Target;
            public long Deck;
        }

        private static readonly ConditionalWeakTable<Server, State> _states = new ConditionalWeakTable<Server, State>();

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.relation_search_player>(OnSearch);
            Handlers.Add<Protocol.c2s.relation_add_friend>(OnAddFriend);
            Handlers.Add<Protocol.c2s.relation_add_friend_confirm>(OnAddFriendConfirm);
            Handlers.Add<Protocol.c2s.relation_add_friend_refuse>(OnAddFriendRefuse);
            Handlers.Add<Protocol.c2s.relation_del_friend>(OnDelFriend);
            Handlers.Add<Protocol.c2s.msgserver_send_message_req>(OnSendMessage);
            Handlers.Add<Protocol.c2s.relation_invate_friend_for_game>(OnInvite);
            Handlers.Add<Protocol.c2s.relation_invite_join_req_confirm>(OnInviteConfirm);
            Handlers.Add<Protocol.c2s.relation_invite_join_req_refuse>(OnInviteRefuse);
            Handlers.Add<Protocol.c2s.relation_invite_join_req_cancel>(OnInviteCancel);
        }

        /// <summary>
        /// At login: registers the player online, pushes its friend info and tells online friends.
        /// </summary>
        public static void Enter(Connection connection)
        {
            Run(connection, (s, me) =>
            {
                s.Known[me.Id] = me;
                s.Online[me.Id] = connection;
                s.StatusSince[me.Id] = Login.Now();
                S2C.relation_init_friend_info.request push = new S2C.relation_init_friend_info.request();
                push.player_info = new S2C.relation_init_friend_info.request.relation_player_info { player_id = me.Id, status = "online", status_start_time = s.StatusSince[me.Id] };
                push.friend_info = new List<S2C.relation_init_friend_info.request.relation_friend_detail_info>();
                foreach (long id in FriendsOf(s, me.Id))
                    push.friend_info.Add(new S2C.relation_init_friend_info.request.relation_friend_detail_info { player_id = id, player_name = s.Known[id].Name, status = Status(s, id), status_start_time = Since(s, id) });
                push.req_info = RequestList(s, me.Id);
                connection.Push<Protocol.s2c.relation_init_friend_info>(push);
                PushStatusToFriends(s, me);
            });
        }

        /// <summary>
        /// When a link closes: the player goes offline, its pending invites end, friends are told.
        /// </summary>
        public static void Leave(Connection connection)
        {
            if (connection.Player == null)
                return;
            Run(connection, (s, me) =>
            {
                Connection online;
                if (!s.Online.TryGetValue(me.Id, out online) || online != connection)
                    return;
                s.Online.Remove(me.Id);
                s.StatusSince[me.Id] = Login.Now();
                CancelInvite(s, me);
                foreach (KeyValuePair<long, Invite> invite in new List<KeyValuePair<long, Invite>>(s.Invites))
                {
                    if (invite.Value.Target == me.Id)
                        RefuseInvite(s, me, invite.Key);
                }
                PushStatusToFriends(s, me);
            });
        }

        private static SprotoTypeBase OnSearch(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_search_player.request req = (C2S.relation_search_player.request)request;
            C2S.relation_search_player.response rsp = new C2S.relation_search_player.response();
            Run(connection, (s, me) =>
            {
                Player target = Find(s, req.target_label);
                if (target == null || target == me)
                    rsp.result = NotFound;
                else if (FriendsOf(s, me.Id).Contains(target.Id))
                    rsp.result = AlreadyFriend;
                else if (!s.Online.ContainsKey(target.Id))
                    rsp.result = NotOnline;
                else
                {
                    rsp.result = Success;
                    rsp.target_name = target.Name;
                    rsp.target_id = target.Id;
                }
            });
            return rsp;
        }

        private static SprotoTypeBase OnAddFriend(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_add_friend.request req = (C2S.relation_add_friend.request)request;
            C2S.relation_add_friend.response rsp = new C2S.relation_add_friend.response();
            Run(connection, (s, me) =>
            {
                Player target = Find(s, req.target_label);
                if (target == null || target == me)
                {
                    rsp.result = NotFound;
                    return;
                }
                if (FriendsOf(s, me.Id).Contains(target.Id))
                {
                    rsp.result = AlreadyFriend;
                    return;
                }
                List<long> requests = RequestsOf(s, target.Id);
                if (!requests.Contains(me.Id))
                    requests.Add(me.Id);
                PushRequestList(s, target.Id);
                rsp.result = Success;
            });
            return rsp;
        }

        private static SprotoTypeBase OnAddFriendConfirm(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_add_friend_confirm.request req = (C2S.relation_add_friend_confirm.request)request;
            C2S.relation_add_friend_confirm.response rsp = new C2S.relation_add_friend_confirm.response();
            Run(connection, (s, me) =>
            {
                if (!RequestsOf(s, me.Id).Remove(req.req_id))
                {
                    rsp.result = NotFound;
                    return;
                }
                RequestsOf(s, req.req_id).Remove(me.Id);
                FriendsOf(s, me.Id).Add(req.req_id);
                FriendsOf(s, req.req_id).Add(me.Id);
                PushNewFriend(s, me.Id, req.req_id);
                PushNewFriend(s, req.req_id, me.Id);
                PushRequestList(s, me.Id);
                PushRequestList(s, req.req_id);
                rsp.result = Success;
            });
            return rsp;
        }

        private static SprotoTypeBase OnAddFriendRefuse(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_add_friend_refuse.request req = (C2S.relation_add_friend_refuse.request)request;
            C2S.relation_add_friend_refuse.response rsp = new C2S.relation_add_friend_refuse.response();
            Run(connection, (s, me) =>
            {
                rsp.result = RequestsOf(s, me.Id).Remove(req.req_id) ? Success : NotFound;
                PushRequestList(s, me.Id);
            });
            return rsp;
        }

        private static SprotoTypeBase OnDelFriend(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_del_friend.request req = (C2S.relation_del_friend.request)request;
            C2S.relation_del_friend.response rsp = new C2S.relation_del_friend.response();
            Run(connection, (s, me) =>
            {
                if (!FriendsOf(s, me.Id).Remove(req.target_id))
                {
                    rsp.result = NotFound;
                    return;
                }
                FriendsOf(s, req.target_id).Remove(me.Id);
                PushDelFriend(s, me.Id, req.target_id);
                PushDelFriend(s, req.target_id, me.Id);
                rsp.result = Success;
            });
            return rsp;
        }

        /// <summary>
        /// Delivered to the receiver and echoed to the sender, both as msgserver_sync_message.
        /// </summary>
        private static SprotoTypeBase OnSendMessage(Connection connection, SprotoTypeBase request)
        {
            C2S.msgserver_send_message_req.request req = (C2S.msgserver_send_message_req.request)request;
            C2S.msgserver_send_message_req.response rsp = new C2S.msgserver_send_message_req.response();
            Run(connection, (s, me) =>
            {
                Connection receiver;
                if (!s.Online.TryGetValue(req.message.recv_id, out receiver))
                {
                    rsp.result = NotOnline;
                    return;
                }
                S2C.msgserver_sync_message.request push = new S2C.msgserver_sync_message.request
                {
                    recv_id = req.message.recv_id,
                    content = req.message.content,
                    channel = req.message.channel,
                    send_id = me.Id,
                    send_name = me.Name,
                    send_time = Login.Now(),
                };
                Push<Protocol.s2c.msgserver_sync_message>(s, receiver, push);
                if (receiver != connection)
                    Push<Protocol.s2c.msgserver_sync_message>(s, connection, push);
                rsp.result = Success;
            });
            return rsp;
        }

        private static SprotoTypeBase OnInvite(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_invate_friend_for_game.request req = (C2S.relation_invate_friend_for_game.request)request;
            C2S.relation_invate_friend_for_game.response rsp = new C2S.relation_invate_friend_for_game.response();
            Run(connection, (s, me) =>
            {
                Connection target;
                if (!FriendsOf(s, me.Id).Contains(req.target_id))
                    rsp.result = Refused;
                else if (!s.Online.TryGetValue(req.target_id, out target))
                    rsp.result = NotFound;
                else if (s.Invites.ContainsKey(me.Id))
                    rsp.result = Refused;
                else
                {
                    s.Invites[me.Id] = new Invite { Target = req.target_id, Deck = req.card_set_id };
                    Push<Protocol.s2c.relation_invite_join_req>(s, target, new S2C.relation_invite_join_req.request
                    {
                        invite_id = me.Id,
                        player_name = me.Name,
                        timeout = InviteTimeoutSeconds,
                    });
                    rsp.result = Success;
                }
            });
            return rsp;
        }

        /// <summary>
        /// The invited player accepts: both enter a friendly battle.
        /// </summary>
        private static SprotoTypeBase OnInviteConfirm(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_invite_join_req_confirm.request req = (C2S.relation_invite_join_req_confirm.request)request;
            C2S.relation_invite_join_req_confirm.response rsp = new C2S.relation_invite_join_req_confirm.response();
            Connection inviter = null;
            Invite invite = null;
            Run(connection, (s, me) =>
            {
                if (!s.Invites.TryGetValue(req.invite_id, out invite) || invite.Target != me.Id || !s.Online.TryGetValue(req.invite_id, out inviter))
                {
                    rsp.result = NotFound;
                    return;
                }
                s.Invites.Remove(req.invite_id);
                rsp.result = Success;
            });
            if (rsp.result == Success)
                Battle.Start(inviter, connection, (int)GameConst.GameMode.kFriendly, invite.Deck, req.card_set_id);
            return rsp;
        }

        private static SprotoTypeBase OnInviteRefuse(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_invite_join_req_refuse.request req = (C2S.relation_invite_join_req_refuse.request)request;
            C2S.relation_invite_join_req_refuse.response rsp = new C2S.relation_invite_join_req_refuse.response();
            Run(connection, (s, me) =>
            {
                rsp.result = RefuseInvite(s, me, req.invite_id);
                // the refused invite is gone for the refuser too, so a later one from the same friend shows
                Push<Protocol.s2c.relation_friend_invite_join_game_del>(s, connection, new S2C.relation_friend_invite_join_game_del.request { player_id = req.invite_id });
            });
            return rsp;
        }

        private static SprotoTypeBase OnInviteCancel(Connection connection, SprotoTypeBase request)
        {
            C2S.relation_invite_join_req_cancel.response rsp = new C2S.relation_invite_join_req_cancel.response();
            Run(connection, (s, me) => rsp.result = CancelInvite(s, me));
            return rsp;
        }

        /// <summary>
        /// The inviter learns that the invited player (me) refused.
        /// </summary>
        private static bool RefuseInvite(State s, Player me, long inviterId)
        {
            Invite invite;
            if (!s.Invites.TryGetValue(inviterId, out invite) || invite.Target != me.Id)
                return false;
            s.Invites.Remove(inviterId);
            Connection inviter;
            if (s.Online.TryGetValue(inviterId, out inviter))
                Push<Protocol.s2c.relation_player_refuse_invite>(s, inviter, new S2C.relation_player_refuse_invite.request { refuse_id = me.Id, player_name = me.Name });
            return true;
        }

        /// <summary>
        /// The invited player learns that the inviter (me) took the invite back.
        /// </summary>
        private static bool CancelInvite(State s, Player me)
        {
            Invite invite;
            if (!s.Invites.TryGetValue(me.Id, out invite))
                return false;
            s.Invites.Remove(me.Id);
            Connection invited;
            if (s.Online.TryGetValue(invite.Target, out invited))
                Push<Protocol.s2c.relation_friend_invite_join_game_del>(s, invited, new S2C.relation_friend_invite_join_game_del.request { player_id = me.Id });
            return true;
        }

        private static void PushStatusToFriends(State s, Player me)
        {
            foreach (long id in FriendsOf(s, me.Id))
            {
                Connection friend;
                if (s.Online.TryGetValue(id, out friend))
                {
                    Push<Protocol.s2c.relation_update_player_friend_status>(s, friend, new S2C.relation_update_player_friend_status.request
                    {
                        friend_sync_info = new S2C.relation_update_player_friend_status.request.sync_info { player_id = me.Id, player_name = me.Name, status = Status(s, me.Id), status_start_time = Since(s, me.Id) },
                    });
                }
            }
        }

        /// <summary>
        /// Tells `to` that `friendId` is now its friend.
        /// </summary>
        private static void PushNewFriend(State s, long to, long friendId)
        {
            Connection c;
            if (s.Online.TryGetValue(to, out c))
            {
                Push<Protocol.s2c.relation_add_new_friend>(s, c, new S2C.relation_add_new_friend.request
                {
                    friend_info = new S2C.relation_add_new_friend.request.sync_info { player_id = friendId, player_name = s.Known[friendId].Name, status = Status(s, friendId), status_start_time = Since(s, friendId) },
                });
            }
        }

        private static void PushDelFriend(State s, long to, long friendId)
        {
            Connection c;
            if (s.Online.TryGetValue(to, out c))
            {
                Push<Protocol.s2c.relation_del_friend>(s, c, new S2C.relation_del_friend.request
                {
                    del_info = new S2C.relation_del_friend.request.del_info_set { player_id = friendId },
                });
            }
        }

        private static void PushRequestList(State s, long to)
        {
            Connection c;
            if (s.Online.TryGetValue(to, out c))
                Push<Protocol.s2c.relation_refresh_friend_req_list>(s, c, new S2C.relation_refresh_friend_req_list.request { req_list = RequestList(s, to) });
        }

        private static List<S2C.relation_friend_req_info> RequestList(State s, long id)
        {
            List<S2C.relation_friend_req_info> list = new List<S2C.relation_friend_req_info>();
            foreach (long from in RequestsOf(s, id))
                list.Add(new S2C.relation_friend_req_info { player_id = from, player_name = s.Known[from].Name, status_start_time = Since(s, from) });
            return list;
        }

        /// <summary>
        /// Queues a push; connections other than the requester's are flushed when Run ends (the
        /// requester's goes out after its reply).
        /// </summary>
        private static void Push<T>(State s, Connection to, SprotoTypeBase body)
        {
            to.Push<T>(body);
            s.Touched.Add(to);
        }

        /// <summary>
        /// Runs body under the server's relation lock for the connection's player.
        /// </summary>
        private static void Run(Connection connection, System.Action<State, Player> body)
        {
            State s = _states.GetValue(connection.Server, _ => new State());
            List<Connection> flush;
            lock (s)
            {
                body(s, connection.Player);
                s.Touched.Remove(connection);
                flush = new List<Connection>(s.Touched);
                s.Touched.Clear();
            }
            foreach (Connection c in flush)
                c.Flush();
        }

        /// <summary>
        /// A known player by id or by name.
        /// </summary>
        private static Player Find(State s, string label)
        {
            long id;
            Player player;
            if (long.TryParse(label, out id) && s.Known.TryGetValue(id, out player))
                return player;
            foreach (Player p in s.Known.Values)
            {
                if (!string.IsNullOrEmpty(label) && p.Name == label)
                    return p;
            }
            return null;
        }

        private static HashSet<long> FriendsOf(State s, long id)
        {
            HashSet<long> friends;
            if (!s.Friends.TryGetValue(id, out friends))
                s.Friends[id] = friends = new HashSet<long>();
            return friends;
        }

        private static List<long> RequestsOf(State s, long id)
        {
            List<long> requests;
            if (!s.Requests.TryGetValue(id, out requests))
                s.Requests[id] = requests = new List<long>();
            return requests;
        }

        private static string Status(State s, long id)
        {
            return s.Online.ContainsKey(id) ? "online" : "afk";
        }

        private static long Since(State s, long id)
        {
            long since;
            return s.StatusSince.TryGetValue(id, out since) ? since : 0;
        }
    }
}
