// Stand-in for the game server (not rebuilt): the player's decks and card collection. Adds, updates
// and removes decks (at most 5; a name with a sensitive word is refused with -5), composes and
// decomposes cards for dust/stone at the costs of BaseDataConfig's DeckConfig (by collection rank),
// and turns dust into stone; each change pushes the base info again. A stored deck is available
// (card_set_avilable) only when it has a default leader among 3 owned leaders and 30-35 owned other
// cards with at most 4 gold, 6 silver and each card within its copy limit (GameConst's rules).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Decks
    {
        public const int MaxDecks = 5;
        public const long ErrorSensitiveName = -5;
        /// <summary>Dust that buys one stone (system_tranform_dust_to_stone).</summary>
        public const long DustPerStone = 10;
        private static readonly string[] SensitiveWords = { "admin", "fuck", "管理员" };

        /// <summary>card tag -> {type, power rank, collection rank}</summary>
        private static Dictionary<long, int[]> _cards;
        /// <summary>collection rank -> {compose dust, compose stone, decompose dust, decompose stone}</summary>
        private static Dictionary<int, long[]> _costs;

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.system_add_personal_card_set>(OnAdd);
            Handlers.Add<Protocol.c2s.system_update_personal_card_set>(OnUpdate);
            Handlers.Add<Protocol.c2s.system_remove_personal_card_set>(OnRemove);
            Handlers.Add<Protocol.c2s.system_compose_card>(OnCompose);
            Handlers.Add<Protocol.c2s.system_decompose_card>(OnDecompose);
            Handlers.Add<Protocol.c2s.system_tranform_dust_to_stone>(OnDustToStone);
        }

        private static SprotoTypeBase OnAdd(Connection connection, SprotoTypeBase request)
        {
            C2S.system_add_personal_card_set.request req = (C2S.system_add_personal_card_set.request)request;
            C2S.system_add_personal_card_set.response rsp = new C2S.system_add_personal_card_set.response { result = false, error_code = 0 };
            Player player = connection.Player;
            lock (player)
            {
                if (IsSensitive(req.card_set_info.card_set_name))
                {
                    rsp.error_code = ErrorSensitiveName;
                    return rsp;
                }
                if (player.Decks.Count >= MaxDecks)
                    return rsp;
                long id = 1;
                foreach (S2C.system_card_set deck in player.Decks)
                    id = Math.Max(id, deck.card_set_id + 1);
                player.Decks.Add(ToDeck(player, id, req.card_set_info));
                rsp.result = true;
            }
            Login.PushBaseInfo(connection);
            return rsp;
        }

        private static SprotoTypeBase OnUpdate(Connection connection, SprotoTypeBase request)
        {
            C2S.system_update_personal_card_set.request req = (C2S.system_update_personal_card_set.request)request;
            C2S.system_update_personal_card_set.response rsp = new C2S.system_update_personal_card_set.response { result = false, error_code = 0 };
            Player player = connection.Player;
            lock (player)
            {
                int index = player.Decks.FindIndex(d => d.card_set_id == req.card_set_id);
                if (index < 0)
                    return rsp;
                if (IsSensitive(req.card_set_info.card_set_name))
                {
                    rsp.error_code = ErrorSensitiveName;
                    return rsp;
                }
                player.Decks[index] = ToDeck(player, req.card_set_id, req.card_set_info);
                rsp.result = true;
            }
            Login.PushBaseInfo(connection);
            return rsp;
        }

        private static SprotoTypeBase OnRemove(Connection connection, SprotoTypeBase request)
        {
            C2S.system_remove_personal_card_set.request req = (C2S.system_remove_personal_card_set.request)request;
            bool removed;
            lock (connection.Player)
            {
                removed = connection.Player.Decks.RemoveAll(d => d.card_set_id == req.card_set_id) > 0;
            }
            if (removed)
                Login.PushBaseInfo(connection);
            return new C2S.system_remove_personal_card_set.response { result = removed };
        }

        /// <summary>
        /// One more copy for the rank's compose cost; refused when short of dust/stone or at the copy limit.
        /// </summary>
        private static SprotoTypeBase OnCompose(Connection connection, SprotoTypeBase request)
        {
            C2S.system_compose_card.request req = (C2S.system_compose_card.request)request;
            Player player = connection.Player;
            bool done = false;
            lock (player)
            {
                int[] card;
                long[] cost;
                long owned;
                player.Cards.TryGetValue(req.card_tag, out owned);
                if (Cards.TryGetValue(req.card_tag, out card) && Costs.TryGetValue(card[2], out cost)
                    && owned >= 0 && owned < CopyLimit(card[1]) && player.Dust >= cost[0] && player.Stone >= cost[1])
                {
                    player.Dust -= cost[0];
                    player.Stone -= cost[1];
                    player.Cards[req.card_tag] = owned + 1;
                    RefreshAvailability(player);
                    done = true;
                }
            }
            if (done)
                Login.PushBaseInfo(connection);
            return new C2S.system_compose_card.response { result = done };
        }

        /// <summary>
        /// All listed copies for their ranks' decompose gain, answered with the amounts gained; refused
        /// as a whole when a card is unknown or not owned in that number.
        /// </summary>
        private static SprotoTypeBase OnDecompose(Connection connection, SprotoTypeBase request)
        {
            C2S.system_decompose_card.request req = (C2S.system_decompose_card.request)request;
            C2S.system_decompose_card.response rsp = new C2S.system_decompose_card.response { result = false, dust = 0, stone = 0 };
            List<C2S.system_decompose_card.request.decompose_item> items = req.decompose_info ?? new List<C2S.system_decompose_card.request.decompose_item>();
            Player player = connection.Player;
            lock (player)
            {
                Dictionary<long, long> wanted = new Dictionary<long, long>();
                foreach (C2S.system_decompose_card.request.decompose_item item in items)
                {
                    long n;
                    wanted.TryGetValue(item.card_tag, out n);
                    wanted[item.card_tag] = n + item.num;
                }
                long dust = 0, stone = 0;
                foreach (KeyValuePair<long, long> item in wanted)
                {
                    int[] card;
                    long[] gain;
                    long owned;
                    if (item.Value <= 0 || !player.Cards.TryGetValue(item.Key, out owned) || owned < item.Value
                        || !Cards.TryGetValue(item.Key, out card) || !Costs.TryGetValue(card[2], out gain))
                        return rsp;
                    dust += gain[2] * item.Value;
                    stone += gain[3] * item.Value;
                }
                if (wanted.Count == 0)
                    return rsp;
                foreach (KeyValuePair<long, long> item in wanted)
                {
                    player.Cards[item.Key] -= item.Value;
                    if (player.Cards[item.Key] == 0)
                        player.Cards.Remove(item.Key);
                }
                player.Dust += dust;
                player.Stone += stone;
                RefreshAvailability(player);
                rsp.result = true;
                rsp.dust = dust;
                rsp.stone = stone;
            }
            Login.PushBaseInfo(connection);
            return rsp;
        }

        private static SprotoTypeBase OnDustToStone(Connection connection, SprotoTypeBase request)
        {
            C2S.system_tranform_dust_to_stone.request req = (C2S.system_tranform_dust_to_stone.request)request;
            Player player = connection.Player;
            bool done = false;
            lock (player)
            {
                if (req.num > 0 && player.Dust >= req.num * DustPerStone)
                {
                    player.Dust -= req.num * DustPerStone;
                    player.Stone += req.num;
                    done = true;
                }
            }
            if (done)
                Login.PushBaseInfo(connection);
            return new C2S.system_tranform_dust_to_stone.response { result = done };
        }

        private static bool IsSensitive(string name)
        {
            foreach (string word in SensitiveWords)
            {
                if (!string.IsNullOrEmpty(name) && name.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private static S2C.system_card_set ToDeck(Player player, long id, C2S.system_card_set info)
        {
            S2C.system_card_set deck = new S2C.system_card_set
            {
                card_set_id = id,
                card_set_name = info.card_set_name ?? string.Empty,
                default_leader = info.default_leader,
                leader = new List<S2C.card_num_list_info>(),
                other = new List<S2C.card_num_list_info>(),
            };
            foreach (C2S.system_card_set_item item in info.leader ?? new List<C2S.system_card_set_item>())
                deck.leader.Add(new S2C.card_num_list_info { card_tag = item.card_tag, num = item.num });
            foreach (C2S.system_card_set_item item in info.other ?? new List<C2S.system_card_set_item>())
                deck.other.Add(new S2C.card_num_list_info { card_tag = item.card_tag, num = item.num });
            deck.card_set_avilable = IsAvailable(player, deck);
            return deck;
        }

        private static void RefreshAvailability(Player player)
        {
            foreach (S2C.system_card_set deck in player.Decks)
                deck.card_set_avilable = IsAvailable(player, deck);
        }

        private static bool IsAvailable(Player player, S2C.system_card_set deck)
        {
            int[] card;
            if (deck.leader.Count != 3 || !deck.leader.Exists(l => l.card_tag == deck.default_leader))
                return false;
            foreach (S2C.card_num_list_info leader in deck.leader)
            {
                if (leader.num != 1 || !Cards.TryGetValue(leader.card_tag, out card) || card[0] != 3 || !Owns(player, leader))
                    return false;
            }
            long total = 0, gold = 0, silver = 0;
            foreach (S2C.card_num_list_info other in deck.other)
            {
                if (other.num <= 0 || !Cards.TryGetValue(other.card_tag, out card) || card[0] == 3
                    || other.num > CopyLimit(card[1]) || !Owns(player, other))
                    return false;
                total += other.num;
                if (card[1] == (int)GameConst.CardPowerRank.kGold)
                    gold += other.num;
                else if (card[1] == (int)GameConst.CardPowerRank.kSilver)
                    silver += other.num;
            }
            return total >= GameConst.MIN_DECK_CARD_LIMIT && total <= GameConst.MAX_DECK_CARD_LIMIT
                && gold <= GameConst.MAX_GOLD_CARD_LIMIT && silver <= GameConst.MAX_SILVER_CARD_LIMIT;
        }

        /// <summary>-1 owned means unlimited.</summary>
        private static bool Owns(Player player, S2C.card_num_list_info item)
        {
            long owned;
            return player.Cards.TryGetValue(item.card_tag, out owned) && (owned == -1 || owned >= item.num);
        }

        private static int CopyLimit(int powerRank)
        {
            return GameConst.GetCardDuplicateLimit((GameConst.CardPowerRank)powerRank);
        }

        private static Dictionary<long, int[]> Cards
        {
            get
            {
                if (_cards == null)
                {
                    Dictionary<long, int[]> cards = new Dictionary<long, int[]>();
                    using (JsonDocument doc = ReadConfig(Path.Combine("cardconfig", "CardConfig.bytes")))
                    {
                        foreach (JsonProperty card in doc.RootElement.EnumerateObject())
                        {
                            long tag;
                            if (long.TryParse(card.Name, out tag) && card.Value.ValueKind == JsonValueKind.Object)
                                cards[tag] = new[] { Int(card.Value, "card_type"), Int(card.Value, "power_rank"), Int(card.Value, "collection_rank") };
                        }
                    }
                    _cards = cards;
                }
                return _cards;
            }
        }

        private static Dictionary<int, long[]> Costs
        {
            get
            {
                if (_costs == null)
                {
                    Dictionary<int, long[]> costs = new Dictionary<int, long[]>();
                    using (JsonDocument doc = ReadConfig(Path.Combine("basedataconfig", "BaseDataConfig.asset")))
                    {
                        JsonElement deckConfig, compose, decompose;
                        if (!doc.RootElement.TryGetProperty("DeckConfig", out deckConfig)
                            || !deckConfig.TryGetProperty("ComposeCost", out compose) || !deckConfig.TryGetProperty("DecomposeGain", out decompose))
                            return _costs = costs;
                        foreach (JsonElement e in compose.EnumerateArray())
                            costs[Int(e, "CollectionRank")] = new long[] { Int(e, "Dust"), Int(e, "Stone"), 0, 0 };
                        foreach (JsonElement e in decompose.EnumerateArray())
                        {
                            long[] cost;
                            if (!costs.TryGetValue(Int(e, "CollectionRank"), out cost))
                                costs[Int(e, "CollectionRank")] = cost = new long[4];
                            cost[2] = Int(e, "Dust");
                            cost[3] = Int(e, "Stone");
                        }
                    }
                    _costs = costs;
                }
                return _costs;
            }
        }

        private static JsonDocument ReadConfig(string file)
        {
            string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", file));
            return JsonDocument.Parse(path != null ? File.ReadAllText(path) : "{}");
        }

        private static int Int(JsonElement e, string name)
        {
            JsonElement value;
            return e.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
        }
    }
}
