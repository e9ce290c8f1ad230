using System;

public partial class DeviceNotifyManager
{
    // 推送提醒的时间点（小时）
    const int kEnergyFullRemindHour = 12;
    const int kRemindHour = 20;

    /// <summary>
    /// Works out whether a notification of msgType is to be scheduled, when it fires and its text.
    /// Nothing is scheduled before the player has logged in. The sign-in reminder fires tomorrow
    /// evening, the energy reminder tomorrow noon while ranked energy is below its maximum (it
    /// refills at the daily reset), and the login reminders after two days and after MaxDuration
    /// days.
    /// </summary>
    bool CheckSetNotifycation(NotifycationMsgType msgType, out DateTime date, out string content)
    {
        date = DateTime.Now;
        content = string.Empty;

        PlayerInfo playerInfo = InfoManager.Instance.CurPlayerInfo;
        if (!Kernel.Instance.IsPlayerLogined || null == playerInfo)
        {
            return false;
        }

        string key;
        switch (msgType)
        {
            case NotifycationMsgType.kEnergyFull:
                if (playerInfo.MatchmakingRankedEnergy >= playerInfo.MatchmakingRankedMaxEnergy)
                {
                    return false;
                }
                date = DateTime.Today.AddDays(1).AddHours(kEnergyFullRemindHour);
                key = LanguageConst.PUSH_DESC.PUSH_ENERGY_FULL;
                break;
            case NotifycationMsgType.kSignin:
                date = DateTime.Today.AddDays(1).AddHours(kRemindHour);
                key = LanguageConst.PUSH_DESC.PUSH_SIGN_DESC;
                break;
            case NotifycationMsgType.kLoginRemind_1:
                date = DateTime.Today.AddDays(2).AddHours(kRemindHour);
                key = LanguageConst.PUSH_DESC.PUSH_LOGININ_DESC;
                break;
            case NotifycationMsgType.kLoginRemind_2:
                date = DateTime.Today.AddDays(MaxDuration).AddHours(kRemindHour);
                key = LanguageConst.PUSH_DESC.PUSH_LOGININ_DESC;
                break;
            default:
                return false;
        }

        content = GameMsgManager.GetMsg(LanguageConst.PUSH_DESC.NAME, key);
        return true;
    }
}
