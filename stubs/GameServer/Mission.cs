// Stand-in for the game server (not rebuilt): the single-player campaign. Levels, their faction exp
// (CurShuLian) and rewards come from BaseDataConfig's SingleModeConfig (chapter 0 newbie, 1 Shu, 2 Wei,
// 3 Wu, as the client's SingleModeChapter); the exp cap is the faction config's last curMaxExp. Each
// chapter's first level is unlocked from the start. mission_start_solo_game {level, card_set_id}
// answers true for an unlocked level and then starts a solo battle against the stand-in opponent
// (game mode 5) playing the level's AI deck (kLeaderCardTag, kOtherCardTag). When it ends (Battle.cs calls SoloGameOver) the server pushes
// mission_notify_earn_exp_and_reward before the base info: a win gives the level's faction its exp,
// unlocks the next level, makes the level's reward claimable until it is claimed and brings 20 dust
// (reward, no cards); a loss earns 0 and no reward. mission_earn_mission_reward {level} pays a
// claimable level's CurChapterReward items (1 copper, 2 gold, 3 dust, 4 stone) once; any other claim
// answers false. A new account gets a starter deck.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Mission
    {
        public const long ModeSolo = (long)GameConst.GameMode.kMatchmakingSolo;
        public const long WinDust = 20;

        private class Level
        {
            public long Id, Chapter, Exp;
            public List<long[]> Rewards = new List<long[]>();
            public List<CardDef> Leaders = new List<CardDef>(), Units = new List<CardDef>();
        }

        private static Dictionary<long, Level> _levels;
        private static long _maxExp;
        private static readonly ConditionalWeakTable<Player, Level> _playing = new ConditionalWeakTable<Player, Level>();

        /// <summary>
        /// Each chapter's first level (the lowest id of its chapter).
        /// </summary>
        public static List<long> StartLevels()
        {
            Dictionary<long, long> first = new Dictionary<long, long>();
            foreach (Level l in Levels.Values)
            {
                if (!first.ContainsKey(l.Chapter) || l.Id < first[l.Chapter])
                    first[l.Chapter] = l.Id;
            }
            return new List<long>(first.Values);
        }

        public static long MaxExp
        {
            get { return Levels != null ? _maxExp : 0; }
        }

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.mission_start_solo_game>(OnStartSoloGame);
            Handlers.Add<Protocol.c2s.mission_earn_mission_reward>(OnEarnReward);
        }

        private static SprotoTypeBase OnStartSoloGame(Connection connection, SprotoTypeBase request)
        {
            C2S.mission_start_solo_game.request req = (C2S.mission_start_solo_game.request)request;
            Player player = connection.Player;
            Level level;
            bool ok = Levels.TryGetValue(req.level, out level) && level.Chapter != 0 && player.UnlockedLevels.Contains(req.level);
            if (ok)
            {
                _playing.AddOrUpdate(player, level);
                // After the reply, so the client has opened its waiting panel.
                Task.Delay(100).ContinueWith(_ => Battle.Start(connection, null, (int)ModeSolo, req.card_set_id));
            }
            return new C2S.mission_start_solo_game.response { result = ok };
        }

        private static SprotoTypeBase OnEarnReward(Connection connection, SprotoTypeBase request)
        {
            C2S.mission_earn_mission_reward.request req = (C2S.mission_earn_mission_reward.request)request;
            Player player = connection.Player;
            C2S.mission_earn_mission_reward.response rsp = new C2S.mission_earn_mission_reward.response { result = false };
            Level level;
            if (!Levels.TryGetValue(req.level, out level) || !player.RewardableLevels.Remove(req.level))
                return rsp;
            player.RewardedLevels.Add(req.level);
            C2S.mission_earn_mission_reward.response.mission_level_info info = new C2S.mission_earn_mission_reward.response.mission_level_info
            {
                card_package = new List<C2S.card_package_num_info>(),
            };
            foreach (long[] item in level.Rewards)
            {
                switch (item[0])
                {
                    case 1: info.reward_copper += item[1]; player.Copper += item[1]; break;
                    case 2: info.reward_gold += item[1]; player.Gold += item[1]; break;
                    case 3: info.reward_dust += item[1]; player.Dust += item[1]; break;
                    case 4: info.reward_stone += item[1]; player.Stone += item[1]; break;
                }
            }
            rsp.result = true;
            rsp.reward_level = info;
            Login.PushBaseInfo(connection);
            return rsp;
        }

        /// <summary>
        /// Battle.cs, for the stand-in side of a solo battle: the level's own AI deck (its leader and
        /// other cards, as the deck preview shows them); false when the level has none.
        /// </summary>
        public static bool LevelDeck(Player player, out List<CardDef> units, out List<CardDef> leaders)
        {
            Level level;
            units = leaders = null;
            if (player == null || !_playing.TryGetValue(player, out level) || level.Leaders.Count == 0 || level.Units.Count == 0)
                return false;
            units = new List<CardDef>(level.Units);
            leaders = new List<CardDef>(level.Leaders);
            return true;
        }

        /// <summary>
        /// Battle.cs, at the end of a solo battle, before the base info goes out.
        /// </summary>
        public static void SoloGameOver(Connection connection, bool won)
        {
            Player player = connection.Player;
            Level level;
            S2C.mission_notify_earn_exp_and_reward.request push = new S2C.mission_notify_earn_exp_and_reward.request { earn_exp = 0 };
            if (won && _playing.TryGetValue(player, out level) && level.Chapter >= 1 && level.Chapter <= 3)
            {
                // SingleModeChapter 1 Shu, 2 Wei, 3 Wu -> CardFaction 3, 1, 2
                int faction = new[] { 3, 1, 2 }[level.Chapter - 1];
                long before = player.FactionExp[faction - 1];
                player.FactionExp[faction - 1] = System.Math.Min(MaxExp, before + level.Exp);
                push.earn_exp = player.FactionExp[faction - 1] - before;
                if (Levels.ContainsKey(level.Id + 1) && !player.UnlockedLevels.Contains(level.Id + 1))
                    player.UnlockedLevels.Add(level.Id + 1);
                if (!player.RewardableLevels.Contains(level.Id) && !player.RewardedLevels.Contains(level.Id))
                    player.RewardableLevels.Add(level.Id);
                player.Dust += WinDust;
                push.reward = new S2C.mission_notify_earn_exp_and_reward.request.faction_exp_reward_item
                {
                    dust = WinDust,
                    card_list = new List<S2C.card_num_list_info>(),
                };
            }
            _playing.Remove(player);
            connection.Push<Protocol.s2c.mission_notify_earn_exp_and_reward>(push);
        }

        /// <summary>
        /// A new account's deck (Players.cs): the tutorial battle and the solo levels need a selected
        /// deck. Its first 3 owned leaders and its other cards, highest power rank first, within the
        /// copy and gold/silver limits, up to the minimum deck size.
        /// </summary>
        public static S2C.system_card_set StarterDeck(Player player)
        {
            S2C.system_card_set deck = new S2C.system_card_set
            {
                card_set_id = 1,
                card_set_name = "Starter",
                leader = new List<S2C.card_num_list_info>(),
                other = new List<S2C.card_num_list_info>(),
            };
            long total = 0;
            long[] byRank = new long[4];
            foreach (KeyValuePair<long, long> card in player.Cards.OrderBy(c => BattleCards.Get(c.Key) != null ? BattleCards.Get(c.Key).Rank : 3))
            {
                CardDef def = BattleCards.Get(card.Key);
                if (def == null || (def.Type == BattleCards.TypeLeader && deck.leader.Count >= 3))
                    continue;
                if (def.Type == BattleCards.TypeLeader)
                {
                    deck.leader.Add(new S2C.card_num_list_info { card_tag = card.Key, num = 1 });
                    continue;
                }
                GameConst.CardPowerRank rank = (GameConst.CardPowerRank)def.Rank;
                long room = rank == GameConst.CardPowerRank.kGold ? GameConst.MAX_GOLD_CARD_LIMIT - byRank[1]
                    : rank == GameConst.CardPowerRank.kSilver ? GameConst.MAX_SILVER_CARD_LIMIT - byRank[2] : long.MaxValue;
                long num = Math.Min(Math.Min(card.Value, GameConst.GetCardDuplicateLimit(rank)), Math.Min(room, GameConst.MIN_DECK_CARD_LIMIT - total));
                if (num <= 0 || def.Rank < 1 || def.Rank > 3)
                    continue;
                deck.other.Add(new S2C.card_num_list_info { card_tag = card.Key, num = num });
                total += num;
                byRank[def.Rank] += num;
            }
            deck.default_leader = deck.leader.Count > 0 ? deck.leader[0].card_tag : 0;
            deck.card_set_avilable = deck.leader.Count == 3 && total >= GameConst.MIN_DECK_CARD_LIMIT;
            return deck;
        }

        private static Dictionary<long, Level> Levels
        {
            get
            {
                if (_levels != null)
                    return _levels;
                Dictionary<long, Level> levels = new Dictionary<long, Level>();
                string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", "basedataconfig", "BaseDataConfig.asset"));
                using (JsonDocument doc = JsonDocument.Parse(path != null ? File.ReadAllText(path) : "{}"))
                {
                    JsonElement root = doc.RootElement, section, array;
                    if (root.TryGetProperty("SingleModeConfig", out section) && section.TryGetProperty("SingleModeConfigArray", out array))
                    {
                        foreach (JsonElement e in array.EnumerateArray())
                        {
                            Level l = new Level { Id = Long(e, "kServerID"), Chapter = Long(e, "kChapter"), Exp = Long(e, "CurShuLian") };
                            foreach (JsonElement tag in e.GetProperty("kLeaderCardTag").EnumerateArray())
                                l.Leaders.Add(BattleCards.Get(tag.GetInt64()));
                            foreach (JsonElement tag in e.GetProperty("kOtherCardTag").EnumerateArray())
                                l.Units.Add(BattleCards.Get(tag.GetInt64()));
                            l.Leaders.RemoveAll(d => d == null);
                            l.Units.RemoveAll(d => d == null || !d.IsUnit);
                            if (e.TryGetProperty("CurChapterReward", out section))
                            {
                                foreach (JsonElement r in section.EnumerateArray())
                                    l.Rewards.Add(new[] { Long(r, "ItemID"), Long(r, "ItemCount") });
                            }
                            levels[l.Id] = l;
                        }
                    }
                    if (root.TryGetProperty("SingleModeFactionConfig", out section) && section.TryGetProperty("SingleModeFactionConfigArray", out array))
                    {
                        foreach (JsonElement faction in array.EnumerateArray())
                        {
                            foreach (JsonElement item in faction.GetProperty("CurFactionItems").EnumerateArray())
                                _maxExp = System.Math.Max(_maxExp, Long(item, "curMaxExp"));
                        }
                    }
                }
                _levels = levels;
                return _levels;
            }
        }

        private static long Long(JsonElement e, string name)
        {
            JsonElement value;
            return e.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt64() : 0;
        }
    }
}
