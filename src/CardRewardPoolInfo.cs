using Sproto;

/// <summary>
/// 神装寻访池信息
/// </summary>
public struct CardRewardPoolInfo
{
    /// <summary>
    /// 标签（草船借箭等）
    /// </summary>
    public int CardTag;
    
    /// <summary>
    /// 战斗处是否曾经获得过
    /// </summary>
    public bool Earned;

    public CardRewardPoolInfo(SprotoType.s2c.system_notify_last_card_reward_pool.request.last_card_info info)
    {
        // The server's card tag is narrowed to int.
        CardTag = (int) info.card_tag;
        Earned = info.earn;
    }
}
