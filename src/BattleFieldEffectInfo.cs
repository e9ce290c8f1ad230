using System;
using SprotoType;
using static SprotoType.s2c;

/// <summary>
/// 对战分路效果信息.
/// </summary>
public struct BattleFieldEffectInfo
{
    /// <summary>
    /// 领袖对分路的效果.
    /// </summary>
    public string FieldEffectTag;

    /// <summary>
    /// 领袖牌的ID.
    /// </summary>
    public int FieldCardTarg;

    /// <summary>
    /// 分路所属的玩家ID.
    /// </summary>
    public int SidePlayerID;

    /// <summary>
    /// 分路所在的位置.
    /// </summary>
    public GameConst.BattleFieldType FieldType;

    /// <summary>
    /// 分路信息.
    /// </summary>
    public BattleFieldTargetInfo FieldTargetInfo;

    /// <summary>
    /// 是否有效.
    /// </summary>
    /// <value><c>true</c> if this instance is available; otherwise, <c>false</c>.</value>
    public bool IsAvailable
    {
        get
        {
            // An effect with no tag counts as no effect; the constructor that takes only a row
            // sets the tag to null for this reason.
            return !String.IsNullOrEmpty(FieldEffectTag);
        }
    }

    public BattleFieldEffectInfo(gameplay_field_effect info)
    {
        FieldEffectTag = info.field_effect_tag;
        FieldCardTarg = (int)info.field_card_tag;
        SidePlayerID = (int)info.field_side_id;
        FieldType = (GameConst.BattleFieldType)info.field_row;
        FieldTargetInfo = new BattleFieldTargetInfo(SidePlayerID, FieldType);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BattleFieldEffectInfo"/> struct. 只是简单的做个信息初始化.
    /// </summary>
    /// <param name="fieldInfo">Field info.</param>
    public BattleFieldEffectInfo(BattleFieldTargetInfo fieldInfo)
    {
        // Only the row is known here; the zero tag and null effect make IsAvailable false.
        FieldCardTarg = 0;
        FieldEffectTag = null;
        SidePlayerID = fieldInfo.SidePlayerID;
        FieldType = fieldInfo.Field;
        FieldTargetInfo = fieldInfo;
    }
}
