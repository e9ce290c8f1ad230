/// <summary>
/// 事件ID定义
/// Event ids are dispatched through EventDispatcher as ints. Ids already used as literals keep
/// their values: 10001 application quit, 10004 language changed, 10008 scene load finished,
/// 11001 quit round, 11002 surrender, 11003 card selection changed, 11012-11015 battle panel
/// notifications, 12001 hand cards synced to the center.
/// </summary>
public enum EventID
{
    TOTAL_LOAD_BUNDLE_NUM = 10006,      //加载场景需要的bundle总数, args: int
    DISPATCH_LOAD_SCENE_AWAKE = 10007,  //场景Awake回调派发完成
    LOAD_SCENE_FINISH = 10008,          //场景加载完成, args: Scene
    FinishPlayingRecord = 10009,        //战斗录像播放结束
}

/// <summary>
/// 事件ID（int常量形式）
/// </summary>
public static class EventEnum
{
    public const int BATTLE_RECORD_FINISH_PLAYING = (int)EventID.FinishPlayingRecord;
}

/// <summary>
/// 战斗场景事件（旧2D战斗）
/// </summary>
public enum EEvent
{
    BATTLE_QUIT_ROUND = 11001,                  //放弃本轮
    BATTLE_SURRENDER = 11002,                   //投降
    BATTLE_SELECT_CARD_STATE_UPDATE = 11003,    //选牌状态变化, args: card info, bool selected
}

/// <summary>
/// 战斗场景事件
/// </summary>
public enum BattleSceneEventType
{
    QuitRound = (int)EEvent.BATTLE_QUIT_ROUND,  //放弃本轮
    ExitBattleScene = 11004,                    //离开战斗场景
}

/// <summary>
/// 通用战斗事件
/// </summary>
public enum ComEvent
{
    HideRoundArrow = 11005,     //隐藏回合箭头
}

/// <summary>
/// 推送事件
/// </summary>
public enum PushEventDefine
{
    NotifyShakeCam = 11006,     //震屏
}

/// <summary>
/// 战斗内事件ID（int常量，可直接作为EventDispatcher的key）
/// </summary>
public static class GameEventConst
{
    public const int kNotifySyncCardPos = 12002;                    //同步卡牌位置
    public const int kNotifyTweenMoveCardComplete = 12003;          //卡牌移动动画完成, args: BattleTweenMoveCard
    public const int kNotifyUpdateHandCards = 12004;                //刷新手牌, args: bool toCenter
    public const int kNotifyUpdateLeaderCards = 12005;              //刷新英雄牌
    public const int kNotifyPlayLeaderCardEffect = 12006;           //播放英雄牌效果, args: int card id
    public const int kOnCardBeginDrag = 12007;                      //卡牌开始拖动, args: BattleCard3D
    public const int kOnCardEndDrag = 12008;                        //卡牌结束拖动, args: BattleCard3D
    public const int kNotifyFinishMatchmakingWaitingPanel = 12009;  //匹配等待界面结束
    public const int kOnApplicationFocus = 12010;                   //程序焦点变化, args: bool focus
}
