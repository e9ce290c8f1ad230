// Stand-in for the game server (not rebuilt): the shop. Shop items are bought with game money
// (copper or gold, price x num within the item's min/max count): items 1-3 give normal card packs
// (type 1), item 4 gives 30 days of VIP per unit, item 5 one ranked energy per unit. Opening a held
// pack takes one, pushes the opened cards (none for the VIP pack, type 3) and a 3-choose-1 pool of
// top-rank cards, which stays pending (re-pushed at login) until a card of it is chosen. A VIP is
// given one VIP pack a day (system_notify_vip_daily_reward), at login or when VIP is bought. The
// fragment draws cost BaseDataConfig's DrawOrangeMin (any card) / DrawOrangeMax (a top-rank card).
// Cards come from Assets/StreamingAssets/config/cardconfig/CardConfig.bytes (visible cards only).
// Register() also registers the recharge orders (Payment.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Shop
    {
        public const long PackNormal = GameConst.PACKAGE_RANDON_PACKAGE_TAG_NORMAL;
        public const long PackVip = GameConst.PACKAGE_RANDON_PACKAGE_TAG_VIP;
        public const long VipItemId = 4;
        public const long EnergyItemId = 5;
        public const long VipDaysPerUnit = 30;
        public const int OpenedCardCount = 4;
        public const int SelectPoolSize = 3;

        private class Card
        {
            public long Tag;
            public long Faction;
            public long CollectionRank;
        }

        private static List<Card> _cards;
        private static long _drawMin = -1, _drawMax = -1;

        /// <summary>
        /// {shop item id, item tag, item count, copper price, gold price}
        /// </summary>
        private static readonly long[][] Items =
        {
            new long[] { 1, GameConst.ITEM_CARD_PACKAGE_NORMAL, 1, 100, 10 },
            new long[] { 2, GameConst.ITEM_CARD_PACKAGE_NORMAL, 10, 1000, 100 },
            new long[] { 3, GameConst.ITEM_CARD_PACKAGE_NORMAL, 50, 5000, 500 },
            new long[] { VipItemId, GameConst.ITEM_CARD_PACKAGE_VIP, 1, 0, 30 },
            new long[] { EnergyItemId, 0, 1, 10, 0 },
        };

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.shop_buy_normal_item>(OnBuyNormalItem);
            Handlers.Add<Protocol.c2s.shop_open_card_package>(OnOpenCardPackage);
            Handlers.Add<Protocol.c2s.shop_select_package_card>(OnSelectPackageCard);
            Handlers.Add<Protocol.c2s.shop_random_card_with_card_fragment>((connection, request) => Draw(connection, false));
            Handlers.Add<Protocol.c2s.shop_random_rank4_card_with_card_fragment>((connection, request) => Draw(connection, true));
            Payment.Register();
        }

        /// <summary>
        /// The shop items pushed at login (shop_notify_shop_normal_item_info).
        /// </summary>
        public static S2C.shop_notify_shop_normal_item_info.request ShopItems()
        {
            S2C.shop_notify_shop_normal_item_info.request push = new S2C.shop_notify_shop_normal_item_info.request();
            push.info = new List<S2C.shop_notify_shop_normal_item_info.request.shop_item_info>();
            foreach (long[] item in Items)
            {
                push.info.Add(new S2C.shop_notify_shop_normal_item_info.request.shop_item_info
                {
                    shop_item_id = item[0],
                    max_buy_count = 99,
                    min_buy_count = 1,
                    copper_price = item[3],
                    gold_price = item[4],
                    start_time = 0,
                    end_time = 0,
                    item_content = item[1] > 0
                        ? new List<S2C.system_item_info> { new S2C.system_item_info { item_tag = item[1], num = item[2], outdate = 0 } }
                        : new List<S2C.system_item_info>(),
                    discount = 100,
                });
            }
            return push;
        }

        /// <summary>
        /// At login, after the shop pushes: a pending 3-choose-1 pool again, and the VIP daily reward
        /// when due.
        /// </summary>
        public static void Enter(Connection connection)
        {
            if (connection.Player.SelectingCards.Count > 0)
                PushSelection(connection);
            GiveVipDailyReward(connection);
        }

        private static SprotoTypeBase OnBuyNormalItem(Connection connection, SprotoTypeBase request)
        {
            C2S.shop_buy_normal_item.request req = (C2S.shop_buy_normal_item.request)request;
            C2S.shop_buy_normal_item.response rsp = new C2S.shop_buy_normal_item.response { result = (long)GameConst.ShopResult.kUnknow };
            Player player = connection.Player;
            S2C.shop_notify_shop_normal_item_info.request.shop_item_info item = ShopItems().info.Find(i => i.shop_item_id == req.shop_item_id);
            if (player == null || item == null || req.num < item.min_buy_count || req.num > item.max_buy_count)
                return rsp;
            bool copper = req.money_type == (long)GameConst.MoneyType.kCopper;
            if (!copper && req.money_type != (long)GameConst.MoneyType.kGold)
                return rsp;
            long price = (copper ? item.copper_price : item.gold_price) * req.num;
            if (price <= 0 || price > (copper ? player.Copper : player.Gold))
                return rsp;

            if (copper)
                player.Copper -= price;
            else
                player.Gold -= price;
            if (item.shop_item_id == VipItemId)
                player.VipEndTime = Math.Max(player.VipEndTime, Login.Now()) + VipDaysPerUnit * 86400 * req.num;
            else if (item.shop_item_id == EnergyItemId)
                player.RankedEnergy += req.num;
            else
                AddPackages(player, PackNormal, item.item_content[0].num * req.num);
            Log.Info("player {0} bought shop item {1} x{2} for {3} {4}", player.Id, item.shop_item_id, req.num, price, copper ? "copper" : "gold");
            rsp.result = (long)GameConst.ShopResult.kSucceed;
            Login.PushBaseInfo(connection);
            if (item.shop_item_id == VipItemId)
                GiveVipDailyReward(connection);
            return rsp;
        }

        private static SprotoTypeBase OnOpenCardPackage(Connection connection, SprotoTypeBase request)
        {
            C2S.shop_open_card_package.request req = (C2S.shop_open_card_package.request)request;
            C2S.shop_open_card_package.response rsp = new C2S.shop_open_card_package.response();
            Player player = connection.Player;
            long held;
            if (player == null || !player.Packages.TryGetValue(req.package_type, out held) || held <= 0)
                return rsp;
            if (player.SelectingCards.Count > 0)
            {
                // One pool at a time: the pending choice comes back instead of a new pack.
                PushSelection(connection);
                return rsp;
            }

            List<Card> cards = Cards();
            AddPackages(player, req.package_type, -1);
            List<long> opened = new List<long>();
            if (req.package_type != PackVip)
            {
                long faction = FactionOf(req.package_type);
                List<Card> from = cards.Where(c => faction == 0 || c.Faction == faction).ToList();
                for (int i = 0; i < OpenedCardCount; i++)
                {
                    long tag = from[Random.Shared.Next(from.Count)].Tag;
                    opened.Add(tag);
                    AddCard(player, tag);
                }
            }
            long topRank = cards.Min(c => c.CollectionRank);
            player.SelectingCards = cards.Where(c => c.CollectionRank == topRank).OrderBy(c => Random.Shared.Next())
                .Take(SelectPoolSize).Select(c => c.Tag).ToList();
            Log.Info("player {0} opened pack type {1}: {2}, choose one of {3}", player.Id, req.package_type,
                string.Join(",", opened), string.Join(",", player.SelectingCards));

            rsp.result = true;
            Login.PushBaseInfo(connection);
            connection.Push<Protocol.s2c.shop_notify_open_package_card>(new S2C.shop_notify_open_package_card.request { card_list = opened });
            SystemMessages.CardsDrawn(connection, opened);
            PushSelection(connection);
            return rsp;
        }

        private static SprotoTypeBase OnSelectPackageCard(Connection connection, SprotoTypeBase request)
        {
            C2S.shop_select_package_card.request req = (C2S.shop_select_package_card.request)request;
            C2S.shop_select_package_card.response rsp = new C2S.shop_select_package_card.response();
            Player player = connection.Player;
            if (player == null || !player.SelectingCards.Contains(req.select_card_tag))
                return rsp;
            AddCard(player, req.select_card_tag);
            player.SelectingCards = new List<long>();
            Log.Info("player {0} chose card {1}", player.Id, req.select_card_tag);
            rsp.result = true;
            Login.PushBaseInfo(connection);
            return rsp;
        }

        /// <summary>
        /// rank4: the DrawOrangeMax draw of a top-rank card; else the DrawOrangeMin draw of any card.
        /// </summary>
        private static SprotoTypeBase Draw(Connection connection, bool rank4)
        {
            Player player = connection.Player;
            ReadDrawCosts();
            long cost = rank4 ? _drawMax : _drawMin;
            if (player == null || player.CardFragment < cost)
                return new C2S.shop_random_card_with_card_fragment.response { result = false };
            List<Card> cards = Cards();
            long topRank = cards.Min(c => c.CollectionRank);
            List<Card> from = rank4 ? cards.Where(c => c.CollectionRank == topRank).ToList() : cards;
            long tag = from[Random.Shared.Next(from.Count)].Tag;
            player.CardFragment -= cost;
            AddCard(player, tag);
            Log.Info("player {0} drew card {1} for {2} fragments", player.Id, tag, cost);
            Login.PushBaseInfo(connection);
            SystemMessages.CardsDrawn(connection, new[] { tag });
            if (rank4)
                return new C2S.shop_random_rank4_card_with_card_fragment.response { result = true, card_tag = tag };
            return new C2S.shop_random_card_with_card_fragment.response { result = true, card_tag = tag };
        }

        /// <summary>
        /// A VIP not yet rewarded today (UTC day) gets one VIP pack and the reward push.
        /// </summary>
        private static void GiveVipDailyReward(Connection connection)
        {
            Player player = connection.Player;
            long now = Login.Now();
            if (player.VipEndTime <= now || player.VipRewardDay == now / 86400)
                return;
            player.VipRewardDay = now / 86400;
            AddPackages(player, PackVip, 1);
            Log.Info("player {0} VIP daily reward: one VIP pack", player.Id);
            Login.PushBaseInfo(connection);
            connection.Push<Protocol.s2c.system_notify_vip_daily_reward>(null);
        }

        private static void PushSelection(Connection connection)
        {
            connection.Push<Protocol.s2c.shop_require_select_package_card>(new S2C.shop_require_select_package_card.request
            {
                card_list = new List<long>(connection.Player.SelectingCards),
            });
        }

        private static void AddPackages(Player player, long type, long num)
        {
            long held;
            player.Packages.TryGetValue(type, out held);
            if (held + num > 0)
                player.Packages[type] = held + num;
            else
                player.Packages.Remove(type);
        }

        private static void AddCard(Player player, long tag)
        {
            long num;
            player.Cards.TryGetValue(tag, out num);
            player.Cards[tag] = num + 1;
        }

        /// <summary>
        /// Pack types 5, 6, 4 hold cards of Wei, Shu, Wu; the others any faction (0).
        /// </summary>
        private static long FactionOf(long packageType)
        {
            switch (packageType)
            {
                case GameConst.CARD_RANDOM_PACKAGE_TAG_WEI:
                    return (long)GameConst.CardFaction.kWei;
                case GameConst.CARD_RANDOM_PACKAGE_TAG_SHU:
                    return (long)GameConst.CardFaction.kShu;
                case GameConst.CARD_RANDOM_PACKAGE_TAG_WU:
                    return (long)GameConst.CardFaction.kWu;
                default:
                    return 0;
            }
        }

        private static List<Card> Cards()
        {
            if (_cards != null)
                return _cards;
            List<Card> cards = new List<Card>();
            string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", "cardconfig", "CardConfig.bytes"));
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                foreach (JsonProperty card in doc.RootElement.EnumerateObject())
                {
                    long tag;
                    JsonElement value;
                    if (!long.TryParse(card.Name, out tag) || card.Value.ValueKind != JsonValueKind.Object
                        || (card.Value.TryGetProperty("is_hidden", out value) && value.ValueKind == JsonValueKind.True))
                        continue;
                    cards.Add(new Card
                    {
                        Tag = tag,
                        Faction = card.Value.TryGetProperty("card_faction", out value) ? value.GetInt64() : 0,
                        CollectionRank = card.Value.TryGetProperty("collection_rank", out value) ? value.GetInt64() : 0,
                    });
                }
            }
            _cards = cards;
            return _cards;
        }

        private static void ReadDrawCosts()
        {
            if (_drawMin >= 0)
                return;
            string path = GameServerHost.FindUp(Path.Combine("Assets", "StreamingAssets", "config", "basedataconfig", "BaseDataConfig.asset"));
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                _drawMax = doc.RootElement.GetProperty("DrawOrangeMax").GetInt64();
                _drawMin = doc.RootElement.GetProperty("DrawOrangeMin").GetInt64();
            }
        }
    }
}
