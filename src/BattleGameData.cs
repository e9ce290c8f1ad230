/*
 * Describes battle targeting as two small value types. One names a target as a side player ID plus
 * a battlefield row; it is built from or sent back to the network protocol messages, and two
 * targets are equal when both fields match. The other holds a min/max count of targets an attack
 * can affect.
 */
using System;
using SprotoType;
using UnityEngine;

/// <summary>
/// 用来表示一个玩家在战场中选定一个目标后具体指向的行数和玩家
/// </summary>
[Serializable]
public struct BattleFieldTargetInfo
{
    /// <summary>
    /// 对局双方的玩家ID
    /// </summary>
    public int SidePlayerID;
    
    /// <summary>
    /// 对应的战场位置
    /// </summary>
    public GameConst.BattleFieldType Field;

    public BattleFieldTargetInfo(s2c.gameplay_row_target_info info)
    {
        SidePlayerID = (int) info.side_id;
        // The row is cast to int before the enum, so its numeric value maps straight onto
        // BattleFieldType.
        Field = (GameConst.BattleFieldType) (int) info.row;
    }

    public BattleFieldTargetInfo(int playerId, GameConst.BattleFieldType fieldType)
    {
        SidePlayerID = playerId;
        Field = fieldType;
    }

    public c2s.gameplay_use_card.request.row_target ToReqArg()
    {
        return new c2s.gameplay_use_card.request.row_target()
        {
            side_id = SidePlayerID,
            row = (int) Field,
        };
    }

    public override string ToString()
    {
        return string.Format("[BattleFieldTargetInfo] SidePlayerID={0}, Field={1}", SidePlayerID, Field);
    }

    public BattleFieldTargetInfo Clone()
    {
        return new BattleFieldTargetInfo(SidePlayerID, Field);
    }

    /// <summary>
    /// A new value on each access, holding player 0 and the kUnknow field.
    /// </summary>
    public static BattleFieldTargetInfo Empty => new BattleFieldTargetInfo(0, GameConst.BattleFieldType.kUnknow);

    public static bool operator==(BattleFieldTargetInfo left, BattleFieldTargetInfo right)
    {
        // Both Field and SidePlayerID must match; != below is the exact negation.
        return left.Field == right.Field && left.SidePlayerID == right.SidePlayerID;
    }
    
    public static bool operator!=(BattleFieldTargetInfo left, BattleFieldTargetInfo right)
    {
        return left.Field != right.Field || left.SidePlayerID != right.SidePlayerID;
    }

    public override bool Equals(object obj)
    {
        // Null or any other type returns false before the unboxing cast.
        if(!(obj is BattleFieldTargetInfo))
            return false;
        
        return this == (BattleFieldTargetInfo) obj;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}

/// <summary>
/// 表示一次攻击可伤害到的玩家，用于（单体，列攻击，横扫的数据同步）
/// </summary>
public struct BattleActionLimit
{
    public int Min;     //最小效果数
    public int Max;     //最大效果数
    
    public BattleActionLimit(int min, int max)
    {
        this.Min = min;
        this.Max = max;
    }
}
