// Stand-in for the game server (not rebuilt): login, heartbeat and clock. After system_login /
// system_token_login the server replies {result = 1 (the shared success code), in_battle} and
// pushes heartbeat (then every 10 s), the player's base info, mail box, friend info, the ticker's
// notice (SystemMessages), last card reward pool, payments, shop prices and items, and for a new
// account system_require_player_name.
using System;
using System.Collections.Generic;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Login
    {
        public const long ResultSuccess = 1;

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.system_login>(OnLogin);
            Handlers.Add<Protocol.c2s.system_token_login>(OnTokenLogin);
            Handlers.Add<Protocol.c2s.sync_time>(OnSyncTime);
            Handlers.Add<Protocol.c2s.ack_hb>((connection, request) => null);
        }

        private static SprotoTypeBase OnLogin(Connection connection, SprotoTypeBase request)
        {
            C2S.system_login.request req = (C2S.system_login.request)request;
            Player player = Enter(connection, FirstNonEmpty(req.account_id, req.uid, req.device_identify, "guest"));
            C2S.system_login.response rsp = new C2S.system_login.response();
            rsp.result = ResultSuccess;
            rsp.in_battle = player.InBattle;
            return rsp;
        }

        private static SprotoTypeBase OnTokenLogin(Connection connection, SprotoTypeBase request)
        {
            C2S.system_token_login.request req = (C2S.system_token_login.request)request;
            Player player = Enter(connection, FirstNonEmpty(req.token, req.device_identify, "guest"));
            C2S.system_token_login.response rsp = new C2S.system_token_login.response();
            rsp.result = ResultSuccess;
            rsp.in_battle = player.InBattle;
            return rsp;
        }

        /// <summary>
        /// logic_time is in hundredths of a second since the unix epoch; local_time is echoed.
        /// </summary>
        private static SprotoTypeBase OnSyncTime(Connection connection, SprotoTypeBase request)
        {
            C2S.sync_time.request req = (C2S.sync_time.request)request;
            C2S.sync_time.response rsp = new C2S.sync_time.response();
            rsp.logic_time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 10;
            rsp.local_time = req.local_time;
            return rsp;
        }

        /// <summary>
        /// Finds or creates the account's player and queues the login pushes (sent after the reply).
        /// </summary>
        private static Player Enter(Connection connection, string account)
        {
            Player player = connection.Server.Players.FindOrCreate(account);
            connection.Player = player;
            Log.Info("login {0} -> player {1}{2}", account, player.Id, player.IsNew ? " (new)" : string.Empty);

            connection.StartHeartbeat();
            PushBaseInfo(connection);
            PushMailBox(connection);

            Relation.Enter(connection);
            SystemMessages.Enter(connection);

            S2C.system_notify_last_card_reward_pool.request pool = new S2C.system_notify_last_card_reward_pool.request();
            pool.daily_card_reward_pool = new List<S2C.system_notify_last_card_reward_pool.request.last_card_info>();
            connection.Push<Protocol.s2c.system_notify_last_card_reward_pool>(pool);

            connection.Push<Protocol.s2c.system_notify_player_avilable_payment>(Payment.Offers());
            connection.Push<Protocol.s2c.shop_notify_card_package_price>(new S2C.shop_notify_card_package_price.request
            {
                card_package_copper_price = 100,
                card_package_gold_price = 10,
                discount_list = new List<S2C.shop_notify_card_package_price.request.discount_item>(),
            });
            connection.Push<Protocol.s2c.shop_notify_shop_normal_item_info>(Shop.ShopItems());
            Shop.Enter(connection);

            if (player.IsNew)
                connection.Push<Protocol.s2c.system_require_player_name>(null);
            player.IsNew = false;
            return player;
        }

        public static void PushBaseInfo(Connection connection)
        {
            S2C.system_notify_player_base_info.request push = new S2C.system_notify_player_base_info.request();
            push.base_info = connection.Player.BuildBaseInfo();
            connection.Push<Protocol.s2c.system_notify_player_base_info>(push);
        }

        public static void PushMailBox(Connection connection)
        {
            S2C.system_notify_player_mail_box.request push = new S2C.system_notify_player_mail_box.request();
            push.mail_box = new List<S2C.system_notify_player_mail_box.request.mail_item>(connection.Player.Mails);
            connection.Push<Protocol.s2c.system_notify_player_mail_box>(push);
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private static string FirstNonEmpty(params string[] values)
        {
            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(value))
                    return value;
            }
            return string.Empty;
        }
    }
}
