using System;
using UnityEngine;

/// <summary>
/// 排位赛能量计算逻辑类
/// </summary>
public class RankEnergyMag
{
    /// <summary>
    /// Lazily created on first access to RankEnergyMsg; not thread-safe, so it is meant for
    /// main-thread use.
    /// </summary>
    private static RankEnergyMag _rankEnergyMag;

    public static RankEnergyMag RankEnergyMsg
    {
        get
        {
            if (_rankEnergyMag == null)
            {
                _rankEnergyMag = new RankEnergyMag();
            }

            return _rankEnergyMag;
        }
    }

    public int PowerValue;

    public RankEnergyMag()
    {
    }

    /// <summary>
    /// 计算能量
    /// </summary>
    public void DealPower()
    {
        // No stored recovery time means a first run, so energy starts at the maximum and the
        // recovery time is set to now.
        if (!PlayerPrefs.HasKey("powerMonth"))
        {
            NoteRecoverDate(System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute);
            PowerValue = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
        }
        else
        {
            // The year is the latest that keeps the stored time within a full recovery from now.
            // powerSec is never written by NoteRecoverDate, so it reads as 0.
            DateTime restoreTime = ResolveRecoverDate(PlayerPrefs.GetInt("powerMonth"), PlayerPrefs.GetInt("powerDay"), PlayerPrefs.GetInt("powerHour"), PlayerPrefs.GetInt("powerMinute"), PlayerPrefs.GetInt("powerSec"));
            // Once the stored recovery time has passed, energy counts as fully recovered.
            if(DateTime.Compare(System.DateTime.Now, restoreTime) >= 0)
            {
                NoteRecoverDate(System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute);
                PowerValue = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
            }
            else
            {
                DateTime curDate = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
                bool isFindValidData = false;
                int i = 1;
                // Search limit in minutes. Each energy point takes 120 minutes, so with a maximum
                // of 10 the limit is 1200.
                int maxMinutes = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy * 120;
                // Steps forward one minute at a time until now plus i minutes reaches the recovery
                // time. i ends as the minutes left, capped at the limit.
                while (!isFindValidData)
                {
                    if (DateTime.Compare(curDate.AddMinutes(i), restoreTime) >= 0)
                    {
                        isFindValidData = true;
                    }
                    else
                    {
                        i++;
                    }

                    if (i == maxMinutes)
                    {
                        isFindValidData = true;
                    }
                }

                // Reaching the limit means the recovery time is at least a full refill away, so no
                // energy has come back yet.
                if (i == maxMinutes)
                {
                    PowerValue = 0;
                }
                else
                {
                    // Minutes already recovered, divided by 120 per point. For example, with a
                    // maximum of 10 and 250 minutes left: (1200 - 250) / 120 = 7.
                    int savedMinutes = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy * 120 - i;
                    PowerValue = savedMinutes / 120;
                }

            }

        }

    }

    /// <summary>
    /// 消耗能量
    /// </summary>
    public bool CostPower()
    {
        // A non-positive maximum or no energy left blocks spending.
        if (InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy <= 0)
        {
            return false;
        }

        if (PowerValue <= 0)
        {
            return false;
        }

        if (PowerValue == InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy)
        {
            PowerValue --;
        }
        else
        {
            PowerValue --;
        }
        DealSaveData();
        return true;
    }

    /// <summary>
    /// 增加能量
    /// </summary>
    public void AddPower(int val)
    {
        PowerValue += val;

        // Clamps to the maximum, so adding more than the missing energy is capped.
        if (PowerValue >= InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy)
        {
            PowerValue = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy;
        }
        DealSaveData();
    }

    public void RefreshTimeBySceond()
    {
        
    }

    /// <summary>
    /// 处理恢复时间存储
    /// </summary>
    private void DealSaveData()
    {
        // Each missing point adds 120 minutes. For example, 3 missing gives 360 minutes until full.
        int remainMinutes = (InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy - PowerValue) * 120;
        if (remainMinutes <= 0)
        {
            NoteRecoverDate(System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute);
        }
        else
        {
            DateTime addedDate = System.DateTime.Now.AddMinutes(remainMinutes);
            NoteRecoverDate(addedDate.Month, addedDate.Day, addedDate.Hour, addedDate.Minute);
        }

    }
    /// <summary>
    /// A stored time lies at most a full recovery after it was written, so a date later than that
    /// from now belongs to the year before.
    /// </summary>
    private static DateTime ResolveRecoverDate(int month, int day, int hour, int minute, int second)
    {
        DateTime latest = System.DateTime.Now.AddMinutes(InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMaxEnergy * 120);
        for (int year = latest.Year; year >= latest.Year - 1; year--)
        {
            if (day <= DateTime.DaysInMonth(year, month) && new DateTime(year, month, day, hour, minute, second) <= latest)
            {
                return new DateTime(year, month, day, hour, minute, second);
            }
        }
        // Only a 29 February of an earlier year is left, which has long passed.
        return DateTime.MinValue;
    }

    /// <summary>
    /// Only month, day, hour and minute are stored. The year is rebuilt from the clock when the
    /// value is read.
    /// </summary>
    private void NoteRecoverDate(int month, int day, int hour, int minute)
    {
        PlayerPrefs.SetInt("powerMonth", month);
        PlayerPrefs.SetInt("powerDay", day);
        PlayerPrefs.SetInt("powerHour", hour);
        PlayerPrefs.SetInt("powerMinute", minute);
    }
}
