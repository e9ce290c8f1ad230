// Stand-in for the game server (not rebuilt): the faction war map, one per server, read from the
// client's config/factionwarconfig/FactionWarMapConfig.bytes (world_vetex: the nodes as the client's
// faction_map_node). A player fights for faction (player id % 3) + 1 and starts with StartLoyalPoint
// loyal points. faction_war_sync_node_info answers every node, faction_war_sync_special_node one;
// faction_war_attack_with_lp {node_id, faction, point} adds the points to the node's faction_point
// of the player's own faction, takes them off the player's loyal points (true, then the base info),
// and is refused (false) for an unknown node, another faction or more points than the player has.
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Sproto;
using C2S = SprotoType.c2s;

namespace GameServer
{
    public static class FactionWar
    {
        public const long StartLoyalPoint = 20;

        private static readonly ConditionalWeakTable<Server, List<C2S.faction_map_node>> _maps = new ConditionalWeakTable<Server, List<C2S.faction_map_node>>();

        public static long FactionOf(Player player)
        {
            return player.Id % 3 + 1;
        }

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.faction_war_sync_node_info>((c, r) =>
            {
                List<C2S.faction_map_node> map = Map(c.Server);
                lock (map)
                {
                    return new C2S.faction_war_sync_node_info.response { vertex_list = new List<C2S.faction_map_node>(map) };
                }
            });
            Handlers.Add<Protocol.c2s.faction_war_sync_special_node>((c, r) =>
            {
                long id = ((C2S.faction_war_sync_special_node.request)r).vertex_id;
                List<C2S.faction_map_node> map = Map(c.Server);
                lock (map)
                {
                    C2S.faction_map_node node = map.Find(n => n.vertex_id == id);
                    return node != null ? new C2S.faction_war_sync_special_node.response { special_node = node } : null;
                }
            });
            Handlers.Add<Protocol.c2s.faction_war_attack_with_lp>(OnAttack);
        }

        private static SprotoTypeBase OnAttack(Connection connection, SprotoTypeBase request)
        {
            C2S.faction_war_attack_with_lp.request req = (C2S.faction_war_attack_with_lp.request)request;
            Player player = connection.Player;
            List<C2S.faction_map_node> map = Map(connection.Server);
            lock (map)
            {
                C2S.faction_map_node node = map.Find(n => n.vertex_id == req.node_id);
                if (node == null || req.faction != FactionOf(player) || req.point <= 0 || req.point > player.LoyalPoint)
                    return new C2S.faction_war_attack_with_lp.response { result = false };
                C2S.faction_point_item item = node.faction_point.Find(p => p.faction == req.faction);
                if (item == null)
                    node.faction_point.Add(new C2S.faction_point_item { faction = req.faction, point = req.point });
                else
                    item.point += req.point;
                player.LoyalPoint -= req.point;
            }
            Login.PushBaseInfo(connection);
            return new C2S.faction_war_attack_with_lp.response { result = true };
        }

        private static List<C2S.faction_map_node> Map(Server server)
        {
            return _maps.GetValue(server, _ =>
            {
                string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", "factionwarconfig", "FactionWarMapConfig.bytes"));
                List<C2S.faction_map_node> map = new List<C2S.faction_map_node>();
                using (JsonDocument doc = JsonDocument.Parse(path != null ? File.ReadAllText(path) : "{\"world_vetex\": []}"))
                {
                    foreach (JsonElement v in doc.RootElement.GetProperty("world_vetex").EnumerateArray())
                    {
                        C2S.faction_map_node node = new C2S.faction_map_node
                        {
                            vertex_id = v.GetProperty("vertex_id").GetInt64(),
                            faction = v.GetProperty("faction").GetInt64(),
                            hp = v.GetProperty("hp").GetInt64(),
                            max_hp = v.GetProperty("max_hp").GetInt64(),
                            faction_point = new List<C2S.faction_point_item>(),
                            effect_list = new List<long>(),
                            effect_during = new List<C2S.faction_during_item>(),
                        };
                        foreach (JsonElement p in v.GetProperty("faction_point").EnumerateArray())
                            node.faction_point.Add(new C2S.faction_point_item { faction = p.GetProperty("faction").GetInt64(), point = p.GetProperty("point").GetInt64() });
                        foreach (JsonElement e in v.GetProperty("effect_list").EnumerateArray())
                            node.effect_list.Add(e.GetInt64());
                        foreach (JsonElement d in v.GetProperty("effect_during").EnumerateArray())
                            node.effect_during.Add(new C2S.faction_during_item { effect_tag = d.GetProperty("effect_tag").GetInt64(), during = d.GetProperty("during").GetInt64() });
                        map.Add(node);
                    }
                }
                return map;
            });
        }
    }
}
