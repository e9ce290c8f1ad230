/*
 * Converts the server's game-complete request into a struct holding the winners, game mode, start
 * time, per-turn power totals and daily rewards. Power stats are nested by turn number and then
 * player ID; if building them throws, the partial result is dropped for an empty dictionary and
 * the error is logged, so the rest of the struct still fills. Rewards are zero when the message
 * has no daily reward section.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SprotoType;
using static SprotoType.s2c;

/// <summary>
/// 对战结束信息.
/// </summary>
public struct BattleGameCompleteInfo
{
    /// <summary>
    /// 获胜玩家列表.
    /// </summary>
    public List<int> WinnerList;

    /// <summary>
    /// 当前面度的模式.
    /// </summary>
    public GameConst.GameMode CompleteGameMode;

    /// <summary>
    /// 对局开始的时间戳.
    /// </summary>
    public int StartGameTimeStamp;

    /// <summary>
    /// 每局的点数统计.
    /// </summary>
    public Dictionary<int, Dictionary<int, int>> GamePowerStatsDic;

    public int RewardProcess;

    public int RewardCopper;

    public int RewardGold;

    public int RewardDust;

    public int RewardStone;

    public BattleGameCompleteInfo(gameplay_game_complete.request info)
    {
        WinnerList = Util.ConvertList(info.winner_list);
        var tmpGameInfo = info.game_info;
        CompleteGameMode = (GameConst.GameMode)(int)tmpGameInfo.game_mode;
        StartGameTimeStamp = (int)tmpGameInfo.start_game_time;
        try
        {
            // Shape is turn count, then player ID, then power; for example two turns of two
            // players give {1: {101: 12, 102: 9}, 2: {101: 20, 102: 18}}.
            GamePowerStatsDic = new Dictionary<int, Dictionary<int, int>>(tmpGameInfo.turn_power_recode.Count);
            {
                Dictionary<int, int> turnRecode;
                int m;
                for (int i = 0, max = tmpGameInfo.turn_power_recode.Count; i < max; i++)
                {
                    m = tmpGameInfo.turn_power_recode[i].power_recode.Count;
                    turnRecode = new Dictionary<int, int>(m);
                    for (int j = 0; j < m; j++)
                    {
                        // A repeated player ID within one turn, or a repeated turn count, makes
                        // Add throw and sends control to the catch.
                        turnRecode.Add((int)tmpGameInfo.turn_power_recode[i].power_recode[j].player_id,
                            (int)tmpGameInfo.turn_power_recode[i].power_recode[j].power);
                    }
                    GamePowerStatsDic.Add((int)tmpGameInfo.turn_power_recode[i].turn_count,
                        turnRecode);
                }
            }
        }
        catch (Exception e)
        {
            GamePowerStatsDic = new Dictionary<int, Dictionary<int, int>>();
            DYLogger.LogError(e);
        }

        if (info.HasDaily_reward_list)
        {
            var tmpReward = info.daily_reward_list;
            RewardProcess = (int)tmpReward.reward_process;
            RewardCopper = (int)tmpReward.reward_copper;
            RewardGold = (int)tmpReward.reward_gold;
            RewardDust = (int)tmpReward.reward_dust;
            RewardStone = (int)tmpReward.reward_stone;
        }
        else
        {
            RewardProcess = RewardCopper = RewardGold = RewardDust = RewardStone = 0;
        }

    }
}
