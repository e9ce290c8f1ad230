/// <summary>
/// 改名结果（system_update_player_name的result）
/// Codes follow the server's shared result codes: 1 success, negative values errors (-5 is the
/// sensitive-name code also used for deck names).
/// </summary>
public enum PlayerNameStatus
{
    Sensitive = -5,     //名字含敏感词
    Duplicate = -2,     //名字重复
    Success = 1,        //成功
}

/// <summary>
/// 服务器错误码（relation_*的result）
/// 1 is success; -1 and -4 are the codes RelationManager already handles (already friends, no
/// such player online).
/// </summary>
public enum enumErrorCode
{
    ERROR_CODE_SUCCESS = 1,
    ERROR_CODE_ALREADY_BE_FRIEND = -1,
    ERROR_CODE_SEARCH_TARGET_NOT_ONLINE = -3,
    ERROR_CODE_NOT_FIND_ONLINE_PLAYER = -4,
}

/// <summary>
/// 卡包类型（shop_open_card_package的package_type）
/// </summary>
public enum ECardPackageType
{
    ECPT_NormalPackage = GameConst.PACKAGE_RANDON_PACKAGE_TAG_NORMAL,   //普通卡包
    ECPT_BigPackage = GameConst.PACKAGE_RANDON_PACKAGE_TAG_VIP,         //大卡包（vip礼包）
    ECPT_Climb_Advanced = 4,    //天梯进阶卡包
    ECPT_Climb_Senior = 5,      //天梯高级卡包
    ECPT_Climb_Elite = 6,       //天梯精英卡包
}

/// <summary>
/// 战斗背景音乐ID, passed to BattleAudioController.PlayBGM(int turnCount): turns below 3 play a
/// random battle track.
/// </summary>
public static class BattleBGMID
{
    public const int Default = 0;       //默认战斗BGM（随机）
}

/// <summary>
/// 战斗音频类型, the same turn-count key as BattleBGMID.
/// </summary>
public static class AudioClipType
{
    public const int kBattleBG1 = 1;    //战斗背景音乐1（随机战斗BGM）
}
