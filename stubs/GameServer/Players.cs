// Stand-in for the game server (not rebuilt): players kept in memory, keyed by account, and the
// player_base_info the client gets after login and after each change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using BaseInfo = SprotoType.s2c.system_notify_player_base_info.request;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public class Player
    {
        public long Id;
        public string Account;
        public string Name = string.Empty;
        public bool IsNew = true;
        public long Copper = 1000;
        public long Gold = 100;
        public long Dust = 1000;
        public long Stone;
        public long CardFragment = 40;
        public long GameExp;
        public long RankedMark;
        public long RankedHighestMark;
        public long RankedEnergy = 10;
        public long RankedMaxEnergy = 10;
        public bool InBattle;
        /// <summary>Shop.cs: package type -> count, the pending 3-choose-1 pool, VIP end (unix s), day of the last VIP reward.</summary>
        public SortedDictionary<long, long> Packages = new SortedDictionary<long, long> { { Shop.PackNormal, 2 } };
        public List<long> SelectingCards = new List<long>();
        public long VipEndTime;
        public long VipRewardDay;
        /// <summary>Sign-ins left, daily points to spend and the daily card pool (0 = not drawn), Hub.cs.</summary>
        public long SignRewardCount = 1;
        public long DailyAvailablePoint = 60;
        public List<long> DailyCardPool = new List<long> { 0, 0, 0 };
        /// <summary>card tag -> count</summary>
        public SortedDictionary<long, long> Cards = new SortedDictionary<long, long>();
        public List<S2C.system_card_set> Decks = new List<S2C.system_card_set>();
        public List<S2C.system_notify_player_mail_box.request.mail_item> Mails = new List<S2C.system_notify_player_mail_box.request.mail_item>();
        /// <summary>Single mode (Mission.cs): unlocked, claimable and claimed levels, exp of factions 1-3.</summary>
        public List<long> UnlockedLevels = Mission.StartLevels();
        public List<long> RewardableLevels = new List<long>();
        public List<long> RewardedLevels = new List<long>();
        public long[] FactionExp = new long[3];
        /// <summary>Guide (Guide.cs) and faction war loyal points (FactionWar.cs).</summary>
        public bool GuideEnable = true;
        public bool GuideAllFinished = true;
        public long GuideIndex;
        public long GuideBattleLevel;
        public long LoyalPoint = FactionWar.StartLoyalPoint;

        /// <summary>
        /// Every field set, every list present (possibly empty).
        /// </summary>
        public BaseInfo.player_base_info BuildBaseInfo()
        {
            BaseInfo.player_base_info info = new BaseInfo.player_base_info();
            info.name = Name;
            info.player_id = Id;
            info.personal_card_set = new List<S2C.system_card_set>(Decks);
            info.package_selecting_card = new List<long>(SelectingCards);
            info.card_package_num_list = new List<S2C.card_package_num_info>();
            foreach (KeyValuePair<long, long> package in Packages)
                info.card_package_num_list.Add(new S2C.card_package_num_info { package_type = package.Key, num = package.Value });
            info.copper = Copper;
            info.gold = Gold;
            info.avilable_card = new List<S2C.card_num_list_info>();
            foreach (KeyValuePair<long, long> card in Cards)
                info.avilable_card.Add(new S2C.card_num_list_info { card_tag = card.Key, num = card.Value });
            info.daily_task_level = 1;
            info.daily_task_point = 0;
            info.daily_avilable_task_point = DailyAvailablePoint;
            info.daily_task_max_point = 100;
            info.daily_next_card_reward_cost = 20;
            info.daily_card_reward_pool = new List<long>(DailyCardPool);
            info.dust = Dust;
            info.stone = Stone;
            info.sign_reward_count = SignRewardCount;
            info.sign_max_reward_count = 7;
            info.continuity_login_count = 1;
            info.player_title_id = 0;
            info.player_icon_id = 0;
            info.vip = VipEndTime > Login.Now() ? 1 : 0;
            info.vip_end_time = VipEndTime;
            info.unlock_mission_level = new List<long>(UnlockedLevels);
            info.rewardable_mission_level = new List<long>(RewardableLevels);
            info.matchmaking_ranked_mark = RankedMark;
            info.matchmaking_ranked_highest_mark = RankedHighestMark;
            info.matchmaking_ranked_max_energy = RankedMaxEnergy;
            info.matchmaking_ranked_energy = RankedEnergy;
            info.guide_enable = GuideEnable;
            info.guide_all_finished = GuideAllFinished;
            info.guide_current_index = GuideIndex;
            info.matchmaking_ranked_game_ranking = 0;
            info.mission_faction_exp = new List<BaseInfo.mission_exp_info>();
            for (long faction = 1; faction <= 3; faction++)
                info.mission_faction_exp.Add(new BaseInfo.mission_exp_info { faction = faction, exp = FactionExp[faction - 1] });
            info.mission_max_exp = Mission.MaxExp;
            info.mission_free_faction = 0;
            info.unlock_system = new List<long>();
            info.game_exp = GameExp;
            info.card_fragment = CardFragment;
            info.faction_war_faction = FactionWar.FactionOf(this);
            info.faction_war_loyalpoint = LoyalPoint;
            return info;
        }
    }

    public class Players
    {
        /// <summary>
        /// Used when Assets/StreamingAssets/config/cardconfig/CardConfig.bytes is missing.
        /// </summary>
        private static readonly long[] FallbackCardTags = { 1001, 1002, 1003, 1004, 1005, 1006 };

        private readonly object _lock = new object();
        private readonly Dictionary<string, Player> _byAccount = new Dictionary<string, Player>();
        private long _lastId = 10000;

        /// <summary>
        /// Every player of this server (the ranking table).
        /// </summary>
        public List<Player> All()
        {
            lock (_lock)
            {
                return new List<Player>(_byAccount.Values);
            }
        }

        /// <summary>
        /// The account's player; a new one (IsNew) with the starting cards when unknown.
        /// </summary>
        public Player FindOrCreate(string account)
        {
            lock (_lock)
            {
                Player player;
                if (_byAccount.TryGetValue(account, out player))
                    return player;
                player = new Player { Id = ++_lastId, Account = account };
                foreach (KeyValuePair<long, long> card in StartingCards())
                    player.Cards[card.Key] = card.Value;
                player.Decks.Add(Mission.StarterDeck(player));
                player.Mails.Add(new S2C.system_notify_player_mail_box.request.mail_item
                {
                    mail_id = 1,
                    recv_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                    mail_read = false,
                    mail_title = "Welcome",
                    mail_content = "Welcome to the game.",
                    mail_sender = "System",
                    mail_reward_item = new List<S2C.system_item_info> { new S2C.system_item_info { item_tag = 1, num = 100, outdate = 0 } },
                });
                _byAccount[account] = player;
                return player;
            }
        }

        /// <summary>
        /// Visible cards of the card config: up to 3 leaders (1 each) and the Wei and neutral others (3 each, enough for a 30-card deck).
        /// </summary>
        private static Dictionary<long, long> StartingCards()
        {
            Dictionary<long, long> cards = new Dictionary<long, long>();
            string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", "cardconfig", "CardConfig.bytes"));
            if (path != null)
            {
                try
                {
                    int leaders = 0, others = 0;
                    using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                    {
                        foreach (JsonProperty card in doc.RootElement.EnumerateObject())
                        {
                            long tag;
                            if (!long.TryParse(card.Name, out tag) || card.Value.ValueKind != JsonValueKind.Object)
                                continue;
                            JsonElement value;
                            if (card.Value.TryGetProperty("is_hidden", out value) && value.ValueKind == JsonValueKind.True)
                                continue;
                            int type = card.Value.TryGetProperty("card_type", out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
                            int faction = card.Value.TryGetProperty("card_faction", out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
                            if (type == 3 && leaders < 3)
                            {
                                cards[tag] = 1;
                                leaders++;
                            }
                            else if ((type == 1 || type == 2) && (faction == 1 || faction == 4))
                            {
                                cards[tag] = 3;
                                others++;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Info("card config unreadable ({0}): {1}", path, e.Message);
                }
            }
            if (cards.Count == 0)
            {
                foreach (long tag in FallbackCardTags)
                    cards[tag] = 2;
            }
            return cards;
        }
    }
}
