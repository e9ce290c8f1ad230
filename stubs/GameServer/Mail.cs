// Stand-in for the game server (not rebuilt): the mail box. Reading an unread mail marks it read
// and grants its reward (item 1 copper, 2 gold), answered with the reward list; removing deletes
// the listed mails that are read. Both push the mail box again (reading also the base info).
using System.Collections.Generic;
using Sproto;
using C2S = SprotoType.c2s;
using S2C = SprotoType.s2c;

namespace GameServer
{
    public static class Mail
    {
        public static void Register()
        {
            Handlers.Add<Protocol.c2s.system_read_player_mail>(OnRead);
            Handlers.Add<Protocol.c2s.system_remove_mail>(OnRemove);
        }

        private static SprotoTypeBase OnRead(Connection connection, SprotoTypeBase request)
        {
            C2S.system_read_player_mail.request req = (C2S.system_read_player_mail.request)request;
            C2S.system_read_player_mail.response rsp = new C2S.system_read_player_mail.response();
            rsp.reward_list = new List<C2S.system_read_player_mail.response.mail_item_info>();
            Player player = connection.Player;
            S2C.system_notify_player_mail_box.request.mail_item mail = player.Mails.Find(m => m.mail_id == req.mail_id);
            rsp.result = mail != null && !mail.mail_read;
            if (!rsp.result)
                return rsp;

            mail.mail_read = true;
            foreach (S2C.system_item_info item in mail.mail_reward_item)
            {
                rsp.reward_list.Add(new C2S.system_read_player_mail.response.mail_item_info { item_tag = item.item_tag, num = item.num });
                if (item.item_tag == (long)GameConst.MoneyType.kCopper)
                    player.Copper += item.num;
                else if (item.item_tag == (long)GameConst.MoneyType.kGold)
                    player.Gold += item.num;
            }
            Login.PushBaseInfo(connection);
            Login.PushMailBox(connection);
            return rsp;
        }

        private static SprotoTypeBase OnRemove(Connection connection, SprotoTypeBase request)
        {
            C2S.system_remove_mail.request req = (C2S.system_remove_mail.request)request;
            int removed = connection.Player.Mails.RemoveAll(m => m.mail_read && req.mail_id_list.Contains(m.mail_id));
            Login.PushMailBox(connection);
            return new C2S.system_remove_mail.response { result = removed > 0 };
        }
    }
}
