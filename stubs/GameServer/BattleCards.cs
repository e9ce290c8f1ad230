// Stand-in for the game server (not rebuilt): the card data a battle needs, read once from
// Assets/StreamingAssets/config/cardconfig/CardConfig.bytes (JSON object: tag -> {card_faction,
// role, card_type, avilable_row, power_rank, card_base_power, keyword_list, is_hidden, ...}), and
// the battle decks built from it. Only unit cards (card_type 1) with a row are played; leaders
// (card_type 3) are picked at the start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public class CardDef
    {
        public long Tag;
        public long Faction;
        public long Type;
        public long Rank;
        public long Power;
        public List<long> Role = new List<long>();
        public List<long> Rows = new List<long>();
        public List<long> Keywords = new List<long>();
        public bool Hidden;

        public bool IsUnit
        {
            get { return Type == 1 && Rows.Count > 0 && (Role.Contains(1) || Role.Contains(2)); }
        }
    }

    public static class BattleCards
    {
        public const long TypeLeader = 3;
        public const long FactionNeutral = 4;
        /// <summary>
        /// A deck shorter than this is filled up with config units of its faction and neutral ones.
        /// </summary>
        public const int MinDeckSize = 20;

        private static Dictionary<long, CardDef> _defs;

        public static Dictionary<long, CardDef> Defs
        {
            get
            {
                if (_defs == null)
                    _defs = Load();
                return _defs;
            }
        }

        public static CardDef Get(long tag)
        {
            CardDef def;
            return Defs.TryGetValue(tag, out def) ? def : null;
        }

        /// <summary>
        /// The units and leaders of the player's deck (card_set_id, else the first deck), filled up
        /// from the config; faction 0 means "the deck's own".
        /// </summary>
        public static void BuildDeck(Player player, long deckId, out List<CardDef> units, out List<CardDef> leaders)
        {
            units = new List<CardDef>();
            leaders = new List<CardDef>();
            S2C.system_card_set set = null;
            if (player != null)
                set = player.Decks.Find(d => d.card_set_id == deckId) ?? player.Decks.FirstOrDefault();
            if (set != null)
            {
                foreach (S2C.card_num_list_info item in set.other ?? new List<S2C.card_num_list_info>())
                {
                    CardDef def = Get(item.card_tag);
                    for (long i = 0; def != null && def.IsUnit && i < item.num; i++)
                        units.Add(def);
                }
                foreach (S2C.card_num_list_info item in set.leader ?? new List<S2C.card_num_list_info>())
                {
                    CardDef def = Get(item.card_tag);
                    if (def != null && def.Type == TypeLeader)
                        leaders.Add(def);
                }
            }
            long faction = leaders.Count > 0 ? leaders[0].Faction : units.Count > 0 ? units[0].Faction : 1;
            Fill(faction, units, leaders);
        }

        /// <summary>
        /// The stand-in opponent's deck: the config's cards of a faction other than the player's.
        /// </summary>
        public static void BuildStandInDeck(long playerFaction, out List<CardDef> units, out List<CardDef> leaders)
        {
            units = new List<CardDef>();
            leaders = new List<CardDef>();
            Fill(playerFaction % 3 + 1, units, leaders);
        }

        private static void Fill(long faction, List<CardDef> units, List<CardDef> leaders)
        {
            List<CardDef> visible = Defs.Values.Where(d => !d.Hidden).OrderBy(d => d.Tag).ToList();
            if (leaders.Count == 0)
                leaders.AddRange(visible.Where(d => d.Type == TypeLeader && d.Faction == faction).Take(3));
            if (leaders.Count == 0)
                leaders.AddRange(visible.Where(d => d.Type == TypeLeader).Take(1));
            List<CardDef> pool = visible.Where(d => d.IsUnit && (d.Faction == faction || d.Faction == FactionNeutral)).ToList();
            if (pool.Count == 0)
                pool = visible.Where(d => d.IsUnit).ToList();
            for (int i = 0; units.Count < MinDeckSize && pool.Count > 0; i++)
                units.Add(pool[i % pool.Count]);
        }

        private static Dictionary<long, CardDef> Load()
        {
            Dictionary<long, CardDef> defs = new Dictionary<long, CardDef>();
            string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", "cardconfig", "CardConfig.bytes"));
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(path != null ? File.ReadAllText(path) : "{}"))
                {
                    foreach (JsonProperty card in doc.RootElement.EnumerateObject())
                    {
                        long tag;
                        if (!long.TryParse(card.Name, out tag) || card.Value.ValueKind != JsonValueKind.Object)
                            continue;
                        JsonElement v = card.Value;
                        defs[tag] = new CardDef
                        {
                            Tag = tag,
                            Faction = Number(v, "card_faction"),
                            Type = Number(v, "card_type"),
                            Rank = Number(v, "power_rank"),
                            Power = Number(v, "card_base_power"),
                            Role = Numbers(v, "role"),
                            Rows = Numbers(v, "avilable_row"),
                            Keywords = Numbers(v, "keyword_list"),
                            Hidden = v.TryGetProperty("is_hidden", out JsonElement hidden) && hidden.ValueKind == JsonValueKind.True,
                        };
                    }
                }
            }
            catch (Exception e)
            {
                Log.Info("card config unreadable ({0}): {1}", path, e.Message);
            }
            // Without a config: the starting cards (Players) as plain units and one leader.
            if (!defs.Values.Any(d => d.IsUnit))
            {
                for (long tag = 1001; tag <= 1006; tag++)
                    defs[tag] = new CardDef { Tag = tag, Faction = 1, Type = 1, Rank = 3, Power = tag - 1000, Role = { 1 }, Rows = { 1 } };
            }
            if (!defs.Values.Any(d => d.Type == TypeLeader))
                defs[1000] = new CardDef { Tag = 1000, Faction = 1, Type = TypeLeader, Rank = 1, Role = { 1 } };
            return defs;
        }

        private static long Number(JsonElement obj, string name)
        {
            JsonElement v;
            return obj.TryGetProperty(name, out v) && v.ValueKind == JsonValueKind.Number ? v.GetInt64() : 0;
        }

        private static List<long> Numbers(JsonElement obj, string name)
        {
            JsonElement v;
            List<long> list = new List<long>();
            if (obj.TryGetProperty(name, out v) && v.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement e in v.EnumerateArray())
                {
                    if (e.ValueKind == JsonValueKind.Number)
                        list.Add(e.GetInt64());
                }
            }
            return list;
        }
    }
}
