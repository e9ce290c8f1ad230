/*
 * Declares shared enums, two serializable effect structs, pointer-event delegates and interfaces
 * for battle, UI, payment, networking, SDK and queue code. The structs nest: a
 * BattleSpecificEventEffect holds arrays of BattleSpecificCardEffect, and each of those names a
 * BattleEffectName. Most enums take implicit values from declaration order, so their first member
 * is the default value of any field of that type. AddCardPos and SingleModeChapter instead start
 * at -1, which places their none member below the first real one. The interfaces hold no state and
 * only list the calls an implementing class must offer.
 */
using System;
using System.Collections.Generic;

public enum BattleAreaType
{
    kHand,
    kBattleField,
}

/// <summary>
/// None is -1, so Left, Right and Normal take 0, 1 and 2, and a default AddCardPos field therefore
/// holds Left, not None.
/// </summary>
public enum AddCardPos
{
    None = -1,//不存在的位置
    Left,//左边
    Right,//右边
    Normal,//从前端
}
/// <summary>
/// The Serializable attribute lets Unity store it in serialized fields; a default instance has
/// CardTag 0, EffectName kUnknow and BlockAnim false.
/// </summary>
[System.Serializable]
public struct BattleSpecificCardEffect
{
    public int CardTag;                 //卡牌类型
    public BattleEffectName EffectName; //特效名
    public bool BlockAnim;              //是否屏蔽动画
}
/// <summary>
/// A default instance has a null EventTag and null arrays, so code reading it must check for null
/// before iterating the effect lists.
/// </summary>
[System.Serializable]
public struct BattleSpecificEventEffect
{
    public string EventTag;                                 //对战表中的事件标签（出发、攻击）
    public BattleSpecificCardEffect[] ChannelCardEffects;   //影响到自己卡牌的特效（发起者）
    public BattleSpecificCardEffect[] TargetCardEffects;    //影响到己方卡牌列表中的一张特效（目标）
}
/// <summary>
/// These are pointer callback signatures. OnHoverDelegate and OnPressDelegate put a bool ahead of
/// the event data, OnScrollPullDelegete puts a Vector4, and the two widget delegates take a
/// GameObject instead of event data.
/// </summary>
public delegate void OnBeginDragDelegate(UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnClickDelegate(UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnDragDelegate(UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnEndDragDelegate(UnityEngine.EventSystems.PointerEventData enentData);
public delegate void OnGlobalDragDelegate(UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnHoverDelegate(bool hover, UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnOtherUIWidgetClickDelegate(UnityEngine.GameObject selectedGameObject);
public delegate void OnOtherUIWidgetDragDelegate(UnityEngine.GameObject selectedGameObject, UnityEngine.Vector2 delta);
public delegate void OnPressDelegate(bool press, UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnScrollDelegate(UnityEngine.EventSystems.PointerEventData eventData);
public delegate void OnScrollPullDelegete(UnityEngine.Vector4 delta, UnityEngine.EventSystems.PointerEventData eventData);
        /// <summary>
        /// Unknow is 0, so a status that was never assigned reads as Unknow.
        /// </summary>
        public enum PlayerStatusEnum
        {
            Unknow,         // 未知，查询玩家状态时获取不到对应玩家状态则会设为此状态
            Afk,            // 离座（无网络连接等）
            Online,         // 在线
            Preparing,      // 游戏中
            Playing,        // 游戏中（已弃用）
        }

public enum LanguageType
{
    //简体中文
    CHS,
    CHT,
    JAP
}

public enum Gender
{
    UNKNOW,
    MALE,          //男性
    FEMALE         //女性
}

public enum Scene
{
    None,
    StartScene,
    LoadingScene,
    LoginScene,
    MainScene,
    BattleScene3D
}


    public enum CampType
    {
        kSelf,
        kEnemy,
    }//阵营类型

    public enum CallbackStatus
    {
        kSuccess,
        kFail,
        kCancel
    }

    /// <summary>
    /// Values follow declaration order from kUnknow at 0. Unity stores serialized enum fields such
    /// as BattleSpecificCardEffect.EffectName by number, so inserting a member mid-list would shift
    /// every later value and change which effect stored data refers to.
    /// </summary>
    public enum BattleEffectName
    {
        kUnknow,
        //  具体特效
        kPowerIncrease, // 战力增加特效，参数：当前操作的卡牌IDx
        kPowerReduce,   // 战力减少特效，参数：当前操作的卡牌IDx

        kWeatherFog,    // 雾天，参数：当前操作的卡牌IDx
        kWeatherRain,   // 雨天，参数：当前操作的卡牌IDx
        kWeatherFrost,  // 霜冻，参数：当前操作的卡牌IDx
        
        kDisappear,     // 单张卡牌消失，参数：当前操作的卡牌IDx
        kAppear,        // 单张卡牌出现(至前台战区，从牌堆或墓地中打出的卡，非从手牌中打出的卡)，参数：当前操作的卡牌IDx

        kAttackWave,    // 攻击波，参数：attacker, target
        kAttackLighting,// 攻击闪电，参数：attacker, target

        kPowerReset,    // 战力重置

        kFadeSmoke,     // 烟雾，参数null

        kFullBuff,      // 全体buff效果，参数null
        kFullDebuff,    // 全体debuff效果，参数null

        kUnderAttack,   // 受击

        kPowerRankChange, // 战力位置改变

        kTriggerEffect, // 触发特效

        kUseStratageCard,//使用金棋牌
        kAmbushCard, //伏击牌
        kDu, //毒箭
        kResilience, //坚韧
        kSpy, //侦察
        kWeatherresist, //防霜冻
        kSheild, //盾
        kLock, //禁用
        kRelegate, //调离
        kDestroyCard, //摧毁（荆棘）
        kBannishCard,//流放
        kTargetArrow,//箭头
        kEmptyEffect, //空白特效
        kStartRound, //第一个开始动作
        kOrderFirst, //先手
        kPass, //跳过
        kLeaderCardEffect,//主公牌技能动画
        kDestroyHuoShaoLianYing,//摧毁火烧连营效果
        kDestroyPrevAssassinate,//摧毁之前的刺杀卡
        kPowerIncreaseEx,// 战力增加特效(与kPowerIncrease 不同的是不用修改数值) ps:召唤伏兵的特效使用
        kCardZLJHuangGai,//给诸葛亮牌添加黄盖牌
        kDestroyZLJHuangGai,//摧毁诸葛亮牌的黄盖牌
        kTriggerEffectInvalid,//触发效果无效
        kLeaderCardEffect_new,//  主公牌技能动画 - 新
        kCardDiscard,//弃牌
        kAppearFromDeck,//从牌堆中出现
        kAppearFromCemetery,//从墓地中出现
        kLeaderCardEffect_passive,//主公牌技能动画(被动) - 新
        kStartRound_enemy, // 开始回合(对方) 和 kStartRound 做区分的 
        kAppearLeaderCard,//出现主公
        kAttackFireBall,//攻击动画
        kUnderAttackFireBall,
        kAttackArrow,
        kUnderAttackArrow,
        kAttackField,
        kFadeSmoke_lordCard,
        kWeatherFogClear,
        kWeatherRainClear,
        kWeatherFrostClear,
        kWeatherRainClearEnemy,
        kWeatherRainEnemy,
        kAttackPoison,
        kUnderAttackPoison,
        kStartRoundMark,//海鲜卡 开始回合判定效果
        kStartRoundMarkEnemy,//海鲜卡 开始回合判定效果(敌)
        kResilienceAndWeatherresist,//同时播放两个能力
        kCardTimeCountDown, //卡牌倒计时
        kGoldUnitCardUse, //金卡对战卡使用效果
        kGoldStraCardUse, //金卡计谋卡使用效果
        kWeatherSunDay,//晴天
        kImprovedEffect,//金卡上场效果
        kDeployEffect,//卡牌上场效果
    }//特效名称

    public enum BattleCardAnimStat
    {
        kUnknow,
        kHand,      // 手牌缩略态
        kLargeInHand,    //手牌展示大图态
        kLargeInHandEnemy,//手牌展示大图态(对方)
        kBattleField,  // 出战防御态
        kLargeInBattleField,    //出战展示大图
    }//卡牌动画状态
    public enum MatchMode
    {
        none,
        normol,
		rank,
    }//比赛模式

    public enum PaymentChannelType
    {
        none,
        iap,
        googleiap,
        selvavio,//大鱼支付
    }//支付方式

    /// <summary>
    /// kNone is -1, so kNewBie is 0 and is the value of a default field.
    /// </summary>
    public enum SingleModeChapter
    {
        kNone = -1,
        kNewBie,//新手教程
        kShu, //蜀国 
        kWei, //魏国 
        kWu,  //吴国
    }

public enum BlockAllAnimKey
{
    kRoundResult,//回合结果
    kWaitShowTime,//预备回合时间
}
public enum PaymentPlatform
{
    all,
    ios,
    android,
}//支付平台

public enum PaymentStatus
{
    START,
    SUCCESS,//支付成功
    SIGNERROR,//支付签名错误
    CLOSE,//支付关闭
    WAIT_BUYER_PAY //等待苹果的支付验证
}//支付状态
/// <summary>
/// The numbers are not the names: (int)StarMaxNum.three is 0 and (int)StarMaxNum.five is 2.
/// </summary>
public enum StarMaxNum
{
    three,
    four,
    five,
}
/// <summary>
/// Internal, so it is visible only inside its own assembly.
/// </summary>
internal enum SliderVector
{
    None,
    Left,
    Right
}
namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// These enums are declared in UnityEngine.UI.Extensions, unlike the global enums above, so
    /// code using them needs that namespace in scope.
    /// </summary>
    public enum GradientDir
    {
        Vertical,
        Horizontal,
        DiagonalLeftToRight,
        DiagonalRightToLeft,
    }

    public enum GradientMode
    {
        Global,
        Local,
    }
}
//模块管理层
public interface IManager
{
    //初始化
    IManager Init();

    //清楚
    void Reset();
}
/// <summary>
/// Callers select cards and fields through this interface and read the selections back.
/// CheckCardSelected looks a card up by its int ID, while SelectCard and UnSelectCard take the full
/// BattleCardInfo.
/// </summary>
public interface IBattleSceneController
{
    //将选中的卡牌列表返回IBattleScene
    List<BattleCardInfo> GetSelectedCardList();
    //将选中的卡场位置列表返回IBattleScene
    List<BattleFieldTargetInfo> GetSelectedFieldList();

    List<BattleCardInfo> GetSelectedCardForTargetList();

    //将选中的卡牌信息记录并传到IBattleScene
    void SelectCard(BattleCardInfo cardInfo);

    //selectCard用于自动选牌
    void SelectCard(BattleCardInfo cardInfo, bool processAction);

    //取消卡牌选择
    void UnSelectCard(BattleCardInfo cardInfo);

    //清除所有选择
    void ClearSelection();

    //判断某卡牌是否已被选中
    bool CheckCardSelected(int cardID);

    //确认本次动作（打出卡牌）
    bool ConfirmBattleAction();

    //重选
    void BattleContinue();

    //强退
    void ExitGame();
}


/// <summary>
/// Groups SDK lifecycle calls with payment; DoPay takes the price as an int, followed by the info,
/// description and name strings.
/// </summary>
public interface ISelvavioSDK
{
    //初始化
    void Init();

    //初始化sdk
    void InitSDK();

    //sdk 登陆方法
    void Login();

    //退出登陆
    void Logout();

    //退出游戏
    void Exit();

    //大鱼支付
    void DoPay(int itemPrice, string itemInfo, string itemDes, string itemName);
}
//释放接口
public interface IReleasable
{
	void Release();
}
//网络
public delegate void SocketConnected(bool connected);
/// <summary>
/// Offers a blocking connect (ConnectSync returning bool) and a callback connect (ConnectAsync with
/// an Action&lt;bool&gt;). Read and Write address the buffer by offset and size, while Send takes
/// only a size.
/// </summary>
public interface INetSocket
{
    bool IsConnected();
    bool ConnectSync(string host, int port);
    void ConnectAsync(string host, int port, Action<bool> onConnent);
    void Disconnect();
    void ResetClient();
    bool CanRead();
    int  Read(byte[] buffer, int offset, int size);
    void Write(byte[] buffer, int offset, int size);
    int  Send(byte[] buffer, int size);

    /// <summary>
    /// Follows the .NET asynchronous pattern: the IAsyncResult from BeginReceive, or the one handed
    /// to its callback, is passed to EndReceive to get the int result.
    /// </summary>
    IAsyncResult BeginReceive(byte[] buffer, int pos, int size, AsyncCallback callback);
    int  EndReceive(IAsyncResult ar);
}
//队列轮询
public interface IQueueLooper
{
    IQueueble Peek();
    IQueueble Dequeue(IQueueble data);
    /// <summary>
    /// Both overloads take the insert flag; the list overload queues several items in one call.
    /// </summary>
    void Enqueue(IQueueble data, bool insert);
    void Enqueue(List<IQueueble> data, bool insert);
    bool UpdateLooper(); 
}
//微信SDK
public interface IWXShareSDK
{
    //Iphone机应用加载的时候调用微信函数
    void IosLancherGetWXParam();

    //给微信注册ID
    void RegisterIDToWX(string ID);

    //分享文本到好友会话
    void ShareMessageToSession(string msg);

    //分享文本到微信朋友圈
    void ShareMessageToTimeLine(string msg);

    //分享图片到微信好友会话
    void ShareImageToSession(string tittle, string desc, string imagePath);

    //分享图片到微信朋友圈
    void ShareImageToTimeline(string tittle, string desc, string imagePath);

    //邀请微信好友从微信会话推送
    void InviteWXFriendFromSession(string tittle, string desc, string info);
}
