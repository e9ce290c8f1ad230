// Stand-in for the game server (not rebuilt): the home hub's rename, daily sign-in and daily card
// reward. Rename answers 1 (success, then the base info with the new name), -2 (taken by another
// player) or -5 (empty or a refused word). Sign-in grants one of the wheel's copper/dust entries
// (mult_num 1) and lowers sign_reward_count. A daily flip draws one of the player's own card tags
// into the pool slot, spends the cost and pushes the base info before the reply.
using System;
using System.Collections.Generic;
using Sproto;
using C2S = SprotoType.c2s;

namespace GameServer
{
    public static class Hub
    {
        public const long NameSuccess = 1;
        public const long NameDuplicate = -2;
        public const long NameSensitive = -5;
        public const long DailyCardCost = 20;

        private static readonly string[] RefusedWords = { "admin", "gm", "系统" };

        /// <summary>
        /// {item id, count} pairs of the sign-in wheel (BaseDataConfig SiginRewardConfig) that
        /// reward_info can carry: 1 copper, 3 dust.
        /// </summary>
        private static readonly long[][] SignRewards =
        {
            new long[] { 1, 100 }, new long[] { 3, 50 }, new long[] { 1, 200 }, new long[] { 3, 100 }, new long[] { 1, 500 },
        };

        private static readonly Random Dice = new Random();

        public static void Register()
        {
            Handlers.Add<Protocol.c2s.system_update_player_name>(OnUpdateName);
            Handlers.Add<Protocol.c2s.system_earn_sign_reward>(OnEarnSignReward);
            Handlers.Add<Protocol.c2s.task_earn_daily_card_reward>(OnEarnDailyCard);
        }

        private static SprotoTypeBase OnUpdateName(Connection connection, SprotoTypeBase request)
        {
            string name = (((C2S.system_update_player_name.request)request).player_name ?? string.Empty).Trim();
            C2S.system_update_player_name.response rsp = new C2S.system_update_player_name.response();
            if (name.Length == 0 || Array.Exists(RefusedWords, w => name.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                rsp.result = NameSensitive;
                return rsp;
            }
            foreach (Player other in connection.Server.Players.All())
            {
                if (other != connection.Player && other.Name == name)
                {
                    rsp.result = NameDuplicate;
                    return rsp;
                }
            }
            connection.Player.Name = name;
            Login.PushBaseInfo(connection);
            rsp.result = NameSuccess;
            return rsp;
        }

        private static SprotoTypeBase OnEarnSignReward(Connection connection, SprotoTypeBase request)
        {
            Player player = connection.Player;
            C2S.system_earn_sign_reward.response rsp = new C2S.system_earn_sign_reward.response();
            rsp.result = player.SignRewardCount > 0;
            if (!rsp.result)
                return rsp;

            long[] reward = SignRewards[Dice.Next(SignRewards.Length)];
            rsp.mult_num = 1;
            rsp.finial_reward = new C2S.reward_info { card_package = new List<C2S.card_package_num_info>() };
            if (reward[0] == 1)
            {
                rsp.finial_reward.copper = reward[1];
                player.Copper += reward[1];
            }
            else
            {
                rsp.finial_reward.dust = reward[1];
                player.Dust += reward[1];
            }
            player.SignRewardCount--;
            Login.PushBaseInfo(connection);
            return rsp;
        }

        private static SprotoTypeBase OnEarnDailyCard(Connection connection, SprotoTypeBase request)
        {
            Player player = connection.Player;
            int slot = (int)((C2S.task_earn_daily_card_reward.request)request).position - 1;
            C2S.task_earn_daily_card_reward.response rsp = new C2S.task_earn_daily_card_reward.response();
            if (slot < 0 || slot >= player.DailyCardPool.Count || player.DailyCardPool[slot] != 0
                || player.DailyAvailablePoint < DailyCardCost || player.Cards.Count == 0)
            {
                rsp.result = -1;
                return rsp;
            }

            List<long> tags = new List<long>(player.Cards.Keys);
            long tag = tags[Dice.Next(tags.Count)];
            player.Cards[tag]++;
            player.DailyCardPool[slot] = tag;
            player.DailyAvailablePoint -= DailyCardCost;
            // The client keeps the slot face down while the pool refresh arrives, then flips it
            // on the reply, so the base info goes out first.
            Login.PushBaseInfo(connection);
            connection.Flush();
            rsp.result = 1;
            rsp.reward_card_tag = tag;
            return rsp;
        }
    }
}
