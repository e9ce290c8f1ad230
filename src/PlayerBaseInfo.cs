/*
 * Keeps a player's ID, name, status and status start time, filled from the server records for
 * friend lists, friend requests and status updates. The fields are protected so PlayerInfo can set
 * them. Outside code reads them through getters and changes status only through UpdateStat.
 */
using UnityEngine;
using SprotoType;

public class PlayerBaseInfo
{
    /// <summary>
    /// Public and set by no constructor, so it starts at 0.
    /// </summary>
    public int UnreadMsgCount = 0;


    #region 玩家原本的辅助信息

    protected int _playerID = 0;
    
    public int PlayerID
    {
        get { return _playerID; }
    }

    protected string _playerName;

    public string PlayerName
    {
        get { return _playerName; }
    }


    protected int _statStartTime = 0;

    public int StatusStartTime
    {
        get { return _statStartTime; }
    }

    protected PlayerStatusEnum _playerStat = PlayerStatusEnum.Unknow;

    public PlayerStatusEnum PlayerStatus
    {
        get { return _playerStat; }
    }

    #endregion

    //玩家基本信息，包括状态，玩家ID玩家名等

    public PlayerBaseInfo()
    {
    }

    //添加好友时
    public PlayerBaseInfo(s2c.relation_add_new_friend.request.sync_info baseInfo)
    {
        _playerID = (int) baseInfo.player_id;
        _playerName = baseInfo.player_name;
        _statStartTime = (int) baseInfo.status_start_time;
        _playerStat = ParsePlayerStat(baseInfo.status);
    }

    public PlayerBaseInfo(s2c.relation_friend_req_info baseInfo)
    {
        _playerID = (int) baseInfo.player_id;
        _playerName = baseInfo.player_name;
        _statStartTime = (int) baseInfo.status_start_time;
        // A friend request record carries no status, so the status stays Unknow.
        _playerStat = PlayerStatusEnum.Unknow;
    }

    public PlayerBaseInfo(s2c.relation_init_friend_info.request.relation_friend_detail_info baseInfo)
    {
        _playerID = (int) baseInfo.player_id;
        _playerName = baseInfo.player_name;
        _statStartTime = (int) baseInfo.status_start_time;
        _playerStat = ParsePlayerStat(baseInfo.status);
    }

    //更新属性信息时
    public PlayerBaseInfo(s2c.relation_update_player_friend_status.request.sync_info baseInfo)
    {
        _playerID = (int) baseInfo.player_id;
        _playerName = baseInfo.player_name;
        _statStartTime = (int) baseInfo.status_start_time;
        _playerStat = ParsePlayerStat(baseInfo.status);
    }

    //更新玩家状态
    public void UpdateStat(string stat, int statStartTime)
    {
        // Status and its start time are replaced together.
        _playerStat = ParsePlayerStat(stat);
        _statStartTime = statStartTime;
    }

    /// <summary>
    /// Maps the server's status text to the enum; any other string, including null, gives Unknow.
    /// Matching is case-sensitive: "playing" gives Playing, but "Playing" gives Unknow.
    /// </summary>
    protected PlayerStatusEnum ParsePlayerStat(string stat)
    {
        PlayerStatusEnum s = PlayerStatusEnum.Unknow;
        switch (stat)
        {
            case "afk":
                s = PlayerStatusEnum.Afk;
                break;
            case "online":
                s = PlayerStatusEnum.Online;
                break;
            case "preparing":
                s = PlayerStatusEnum.Preparing;
                break;
            case "playing":
                s = PlayerStatusEnum.Playing;
                break;
        }

        return s;
    }
}
