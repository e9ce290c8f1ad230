// Stand-in for the game server (not rebuilt): recharge orders. payment_request_start opens an order
// for an offered payment id; the stand-in billing takes no money, so an order is never paid: its
// status stays "START", client_complete_order is refused and nothing is ever credited.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Payment
    {
        /// <summary>payment no -> player id</summary>
        private static readonly ConcurrentDictionary<string, long> _orders = new ConcurrentDictionary<string, long>();

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.payment_request_start>(OnStart);
            Handlers.Add<Protocol.c2s.fetch_payment_request_status>(OnFetchStatus);
            Handlers.Add<Protocol.c2s.client_complete_order>(OnCompleteOrder);
        }

        /// <summary>
        /// The offers pushed at login (system_notify_player_avilable_payment), paid through the
        /// "selvavio" channel.
        /// </summary>
        public static S2C.system_notify_player_avilable_payment.request Offers()
        {
            S2C.system_notify_player_avilable_payment.request push = new S2C.system_notify_player_avilable_payment.request();
            push.available_payment = new List<S2C.system_notify_player_avilable_payment.request.payment_info>();
            long[][] offers = { new long[] { 1, 6, 60, 3 }, new long[] { 2, 30, 300, 2 }, new long[] { 3, 98, 1000, 1 } };
            foreach (long[] offer in offers)
            {
                push.available_payment.Add(new S2C.system_notify_player_avilable_payment.request.payment_info
                {
                    payment_id = offer[0],
                    fee = offer[1].ToString(),
                    produce_id = new List<S2C.system_notify_player_avilable_payment.request.payment_produce_id>
                    {
                        new S2C.system_notify_player_avilable_payment.request.payment_produce_id { channel = "selvavio", produce_id = "gold_" + offer[2] },
                    },
                    icon_id = "item_2",
                    avilable_channel = new List<string> { "selvavio" },
                    avilable_platform = new List<string> { "android" },
                    avilable_client_channel = new List<string> { "selvavio" },
                    subject = "payment_" + offer[0],
                    body = "payment_" + offer[0],
                    max_count = 0,
                    payment_reward = new List<S2C.system_item_info>
                    {
                        new S2C.system_item_info { item_tag = GameConst.ITEM_MONEY_GOLD, num = offer[2], outdate = 0 },
                    },
                    payment_type = offer[3],
                });
            }
            return push;
        }

        private static SprotoTypeBase OnStart(Connection connection, SprotoTypeBase request)
        {
            C2S.payment_request_start.request req = (C2S.payment_request_start.request)request;
            C2S.payment_request_start.response rsp = new C2S.payment_request_start.response();
            if (connection.Player == null || Offers().available_payment.Find(p => p.payment_id == req.payment_id) == null)
                return rsp;
            string paymentNo = Guid.NewGuid().ToString("N");
            _orders[paymentNo] = connection.Player.Id;
            Log.Info("player {0} opened order {1} for payment {2} ({3}), unpaid", connection.Player.Id, paymentNo, req.payment_id, req.payment_channel);
            rsp.result = true;
            rsp.payment_no = paymentNo;
            rsp.payment_info = "order=" + paymentNo + "&payment_id=" + req.payment_id;
            return rsp;
        }

        private static SprotoTypeBase OnFetchStatus(Connection connection, SprotoTypeBase request)
        {
            C2S.fetch_payment_request_status.request req = (C2S.fetch_payment_request_status.request)request;
            C2S.fetch_payment_request_status.response rsp = new C2S.fetch_payment_request_status.response();
            long playerId;
            if (connection.Player == null || req.payment_no == null || !_orders.TryGetValue(req.payment_no, out playerId) || playerId != connection.Player.Id)
                return rsp;
            rsp.result = true;
            rsp.status = PaymentStatus.START.ToString();
            return rsp;
        }

        /// <summary>
        /// A client's word (a store receipt) does not pay an order: refused, nothing credited.
        /// </summary>
        private static SprotoTypeBase OnCompleteOrder(Connection connection, SprotoTypeBase request)
        {
            C2S.client_complete_order.request req = (C2S.client_complete_order.request)request;
            Log.Info("order {0} not paid, nothing credited", req.payment_no);
            return new C2S.client_complete_order.response { result = false };
        }
    }
}
