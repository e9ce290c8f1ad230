// Stand-in for the game server (not rebuilt): the system messages of the client's ticker
// (s2c msgserver_sync_system_message), tags as the client's GameConst.SystemNotifyMsgType:
//   kDrawGoldCard (1)      {targe_name = the player, param.card_tag}: a player drew a gold or silver
//                          card (the ranks the client announces); sent to every online player.
//   kFactionWarRefresh (2) {param.time = refresh time (unix s), param.shu / wu / wei = strongholds
//                          each faction holds on the map faction_war_sync_node_info answers}: the
//                          stand-in's map is refreshed when the server first needs it, and each player
//                          gets that notice at login.
//   kFactionWarReset (3)   the season reset: the stand-in has no seasons and never sends it.
// Enter is called at login (Login.cs); the card pack / draw handlers call CardsDrawn.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class SystemMessages
    {
        public const long DrawGoldCard = 1;
        public const long FactionWarRefresh = 2;

        private class State
        {
            public readonly long FactionWarRefreshTime = Login.Now();
            /// <summary>player id -> its latest connection (a closed one ignores pushes)</summary>
            public readonly Dictionary<long, Connection> Online = new Dictionary<long, Connection>();
        }

        private static readonly ConditionalWeakTable<Server, State> _states = new ConditionalWeakTable<Server, State>();

        /// <summary>
        /// At login: registers the player for broadcasts and pushes the faction war refresh notice.
        /// </summary>
        public static void Enter(Connection connection)
        {
            State s = _states.GetValue(connection.Server, _ => new State());
            lock (s)
            {
                s.Online[connection.Player.Id] = connection;
            }
            S2C.msgserver_sync_system_message.request push = new S2C.msgserver_sync_system_message.request();
            push.system_message_tag = FactionWarRefresh;
            push.system_message_targe_name = string.Empty;
            push.system_message_param = new S2C.msgserver_sync_system_message.request.sys_msg_param_info { time = s.FactionWarRefreshTime };
            RequestHandler syncMap = Handlers.Get(Protocol.Instance.Protocol[typeof(Protocol.c2s.faction_war_sync_node_info)]);
            C2S.faction_war_sync_node_info.response map = syncMap != null ? syncMap(connection, null) as C2S.faction_war_sync_node_info.response : null;
            if (map != null && map.vertex_list != null)
            {
                foreach (C2S.faction_map_node node in map.vertex_list)
                {
                    if (node.faction == (long)GameConst.CardFaction.kShu)
                        push.system_message_param.shu++;
                    else if (node.faction == (long)GameConst.CardFaction.kWu)
                        push.system_message_param.wu++;
                    else if (node.faction == (long)GameConst.CardFaction.kWei)
                        push.system_message_param.wei++;
                }
            }
            connection.Push<Protocol.s2c.msgserver_sync_system_message>(push);
        }

        /// <summary>
        /// After connection's player drew cardTags: each gold or silver card is announced to every
        /// online player (the drawer's copy goes out with its reply).
        /// </summary>
        public static void CardsDrawn(Connection connection, IEnumerable<long> cardTags)
        {
            State s = _states.GetValue(connection.Server, _ => new State());
            List<Connection> online;
            lock (s)
            {
                online = new List<Connection>(s.Online.Values);
            }
            foreach (long tag in cardTags)
            {
                CardDef card = BattleCards.Get(tag);
                if (card == null || (card.Rank != (long)GameConst.CardPowerRank.kGold && card.Rank != (long)GameConst.CardPowerRank.kSilver))
                    continue;
                S2C.msgserver_sync_system_message.request push = new S2C.msgserver_sync_system_message.request();
                push.system_message_tag = DrawGoldCard;
                push.system_message_targe_name = connection.Player.Name;
                push.system_message_param = new S2C.msgserver_sync_system_message.request.sys_msg_param_info { card_tag = tag };
                foreach (Connection c in online)
                    c.Push<Protocol.s2c.msgserver_sync_system_message>(push);
            }
            foreach (Connection c in online)
            {
                if (c != connection)
                    c.Flush();
            }
        }
    }
}
