/*
 * Singleton manager holding the logged-in player's profile and the per-login flags for the
 * sign-in, daily-reward, VIP and naming prompts. Handlers registered in InitEvent fill this state
 * from server pushes: base info rebuilds the PlayerInfo and feeds deck data to DeckManager, while
 * other messages replace the card-reward pool or the sorted payment list, or raise prompt flags.
 * UI code reads the flags through properties, changes them through the Set methods, and sends
 * requests through the RPC methods, which pass each response to the caller's handler. Reset
 * restores the login-scope flags, and the first base-info message after it compares today's date
 * with stored flags to decide which panels pop up.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;

public class InfoManager : Manager
{
	/// <summary>
	/// Created lazily by Instance on first access; the private constructor leaves Instance as the
	/// only way to get one.
	/// </summary>
	private static InfoManager _instance;

        private InfoManager()
        {
        }

        public static InfoManager Instance
        {
            get
            {
                if (_instance == null)
				{
					_instance = new InfoManager();
				}
                
                return _instance;
            }
        }

		//玩家数据
		private PlayerInfo _playerInfo;

		//相关玩家ID，根据当前是否在战斗中返回战斗时的ID
		public int PlayerID
		{
			get
			{
				// During a battle (BattleManager has a current battle) the battle-side ID is
				// returned. Otherwise the account ID comes from CurPlayerInfo, which is null until
				// the first base-info notification arrives.
				if (BattleManager.Instance.CurBattleInfo != null)
                {
                    return BattleManager.Instance.BattlePlayerIDSelf;
                }
                else
                {
					return OriginPlayerID;
                }
			}
		}
		public int OriginPlayerID
		{
			get
			{
				return CurPlayerInfo.PlayerID;
			}
		}

		//玩家信息
		public PlayerInfo CurPlayerInfo
		{
			get { return _playerInfo; }
		}

		//是否自动弹出登陆奖励界面
		private bool _autoShowDailyRewardPanel = true;
		public bool AutoShowDailyRewardPanel
		{
			get { return _autoShowDailyRewardPanel; }
		}

		private bool _hasShowDailyRewardPanel = false;
		public bool HasShowDailyRewardPanel
		{
			get { return _hasShowDailyRewardPanel; }
		}

		//是否自动弹出签到界面
		public bool AutoShowSignPanel
		{
			// True when the player has at least one sign-in reward to collect. Like
			// OriginPlayerID, it needs base info to have arrived.
			get { return CurPlayerInfo.SigninRewardCount > 0; }
		}
		//是否弹出签到界面时带有登录动画
		private bool _showSigninPanelLoginAnim = true;
		public bool ShowSigninPanelLoginAnim
		{
			get { return _showSigninPanelLoginAnim; }
		}
		//当前是否处于签到界面
		private bool _isInSiginSta = false;
		public bool IsInSiginSta
		{
			get { return _isInSiginSta; }
		}
		//是否需要玩家选卡
		private bool _siginHasRequireSltCard = false;
		public bool SiginHasRequireSltCard
		{
			get {return _siginHasRequireSltCard;}
		}

		//是否需要跳过战斗结束界面，即在结束面板上一个界面关闭时，判断是否需要顺序跳转
		private bool _judgeNextSta = false;
		public bool JudgeNextSta
		{
			get {return _judgeNextSta;}
		}

		//不同阶段每日任务领取卡片列表（新增）
		public List<CardRewardPoolInfo> LastDailyCardRewardPoolInfo { get; private set; }

		//玩家可用充值概要信息，在获得玩家基础信息后更新（新增）
        public List<PaymentInfo> PlayerAvilablePaymentList { get; private set; }

		//玩家是否需要输入名称
		private bool _requirePlayerName = false;
		public bool RequirePlayerName
		{
			get {return _requirePlayerName;}
		}

		//玩家VIP是否自动弹出奖励界面
		private bool _autoShowVipDailyReward = true;
		public bool AutoShowVipDailyReward
		{
			get 
			{ 
				return _autoShowVipDailyReward; 
			}	
			set
			{
				_autoShowVipDailyReward = value;
			}	
		}

		//玩家是否提示领取奖励
		private bool _notifyVipDailyReward = false;
        public bool NotifyVipDailyReward
        {
            get { return _notifyVipDailyReward; }
        }

		//玩家是否有修改过单人对战第一关的名字
		private bool _singLevel1NameChanged = false;
        public bool SingLevel1NameChanged
        {
            get { return _singLevel1NameChanged; }
        }

		//玩家上一个单人对战关卡数据
		private BaseDataConfig.SingleModeConfigData.keyValueData _prevSingleModeData;
		public BaseDataConfig.SingleModeConfigData.keyValueData PrevSingleModeData
		{
			get {return _prevSingleModeData;}
		}

		//每日游戏奖励列表对象
		private List<SystemItemInfo> _dailyRewardInfoList = new List<SystemItemInfo>();

		//每日游戏奖励列表
        public List<SystemItemInfo> DailyRewardInfoList
        {
            get { return _dailyRewardInfoList; }
        }

		//开始战斗时的游戏模式
		public GameConst.GameMode BeginGameMode { get; private set; }

		//当前的时间
		private DateTime _curDataTime = new DateTime();
		public DateTime CurDataTime
		{
			get { return _curDataTime; }
		}

		//玩家的签到信息
       private Dictionary<int, int> _siginRewardCount = new Dictionary<int, int>();
        public Dictionary<int, int> SiginRewardCount
        {
            get { return _siginRewardCount; }
        }

        public override IManager Init()
        {
            IManager mgr = base.Init();

            return mgr;
        }

        protected override void InitEvent()
        {
            base.InitEvent();

            // Five server-pushed messages are routed to the private handlers below. Each handler
            // stores data or sets a flag that UI code reads later through the properties.
            NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_player_base_info>(RPCSystemNotifyPlayerBaseInfo);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_last_card_reward_pool>(RPCSystemNotifyLastCardRewardPool);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_require_player_name>(RPCSystemRequirePlayerName);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_vip_daily_reward>(RPCSystemNotifyVipDailyReward);
			NetworkManager.Instance.AddRpcHandler<Protocol.s2c.system_notify_player_avilable_payment>(RPCSystemNotifyPlayerAvilablePayment);
        }

		public void UpdatePlayerStat(string stat, int statStartTime)
		{
			// Calls made before the first base-info notification are dropped, since there is no
			// PlayerInfo to update yet.
			if (_playerInfo == null)
				return;

			_playerInfo.UpdateStat(stat, statStartTime);
		}

		//重置上一次的卡片奖励信息
		public void ResetLastCardRewardPoolInfo()
		{
			LastDailyCardRewardPoolInfo = null;
		}

		//设置玩家是否自动弹出登陆奖励界面
		public void SetAutoShowDailyRewardPanel(bool value)
		{
			_autoShowDailyRewardPanel = value;
		}

		public void SetHasShowDailyRewardPanel(bool hasShow)
		{
			_hasShowDailyRewardPanel = hasShow;	
		}

		//设置签到界面是否带有登录动画效果
		public void SetShowSigninPanelLoginAnim(bool value)
		{
			_showSigninPanelLoginAnim = value;
		}

		//设置是否在签到界面
		public void SetIsInSiginSta(bool value)
		{
			_isInSiginSta = value;
		}

		//设置是否需要玩家选卡
		public void SetSiginHasRequSltCard(bool value)
		{
			_siginHasRequireSltCard = value;
		}

		//设置是否需要跳过战斗结束界面，即在结束面板上一个界面关闭时，判断是否需要顺序跳转
		public void SetJudgePanelNuxtShowSta(bool va)
		{
			_judgeNextSta = va;
		}

		//设置玩家是否需要输入名称
		public void SetRequirePlayerName(bool value)
		{
			_requirePlayerName = value;
		}

		//设置VIP奖励领取提示
		public void SetNotifyVipReward(bool value)
		{
			_notifyVipDailyReward = value;	
		}

		//设置修改第一关名字的状态
		public void SetSingLevel1NameChanged(bool vale)
		{
			_singLevel1NameChanged = vale;
		}

		//设置上一个单人对战关卡数据
		public void SetPrevSingleModeData(BaseDataConfig.SingleModeConfigData.keyValueData data)
		{
			_prevSingleModeData = data;
		}

		public void SetBeginGameMode(GameConst.GameMode gameMode)
		{
			BeginGameMode = gameMode;
		}

		public void SetCurDataTime(DateTime time)
		{
			_curDataTime = time;
		}

		//--------------------外部接口 获取信息

		//获取玩家的充值信息
		public PaymentInfo GetPaymentInfoData(int paymentId)
		{
			// Linear search that returns the first entry whose payment_id matches. It returns null
			// when the list has not been received yet or when no entry matches.
			PaymentInfo info = null;
		
			if(PlayerAvilablePaymentList != null)
			{
				for(int i = 0;i < PlayerAvilablePaymentList.Count;i ++)
				{
					if(PlayerAvilablePaymentList[i].payment_id == paymentId)
					{
						info = PlayerAvilablePaymentList[i];
						break;
					}
				}
			}

			return info;
		}

		//根据游戏战斗模式和是否胜利更新每日游戏奖励信息列表
		public void UpdateDailyRewardInfo(BattleGameCompleteInfo info)
		{
			// The list is cleared first, so it only holds the rewards of the latest completed
			// battle. A NormalScoreBattle leaves it empty.
			ClearDailyRewardInfo();

			if (info.CompleteGameMode != GameConst.GameMode.NormalScoreBattle)
			{
				// Only positive amounts become entries, in the fixed order copper, gold, dust,
				// stone. For example, copper 50, gold 0, dust 10 and stone 0 yield two items:
				// copper, then dust.
				if (info.RewardCopper > 0)
				{
					_dailyRewardInfoList.Add(new SystemItemInfo((int)GameConst.MoneyType.kCopper, info.RewardCopper));
				}

				if (info.RewardGold > 0)
				{
					_dailyRewardInfoList.Add(new SystemItemInfo((int)GameConst.MoneyType.kGold, info.RewardGold));
				}

				if (info.RewardDust > 0)
				{
					_dailyRewardInfoList.Add(new SystemItemInfo((int)GameConst.MoneyType.CardDust, info.RewardDust));
				}

				if (info.RewardStone > 0)
				{
					_dailyRewardInfoList.Add(new SystemItemInfo((int)GameConst.MoneyType.CardStone, info.RewardStone));
				}
			}
		}

		//清空每日游戏数据
        public void ClearDailyRewardInfo()
        {
            _dailyRewardInfoList.Clear();
        }

		//添加当前模块的签到
		public void AddSiginRewardCount(int index)
		{
			// Counts calls per index: the first call for index 3 stores 1 and a second makes it 2.
			// The dictionary is emptied by Reset and on the first login of a new day.
			if(_siginRewardCount.ContainsKey(index))
			{
				_siginRewardCount[index] ++;
			}
			else
			{
				_siginRewardCount.Add(index,1);
			}
		}

		//判断是否需要玩家等级锁定
		public bool IsLockedByPlayerLevel(GameConst.LockableTag tag)
		{
			return IsLockedByPlayerLevel(tag, true);
		}

		//判断是否需要玩家等级锁定，是否显示对话框
		public bool IsLockedByPlayerLevel(GameConst.LockableTag tag, bool showTip)
		{
			BaseDataConfig.LockableInfoConfig info;
			// Tags with no lockable config are never locked. Otherwise, player level 4 against
			// UnlockPlayerLevel 5 is locked and, when showTip is set, a dialog quotes level 5;
			// level 5 or higher is unlocked.
			if (BaseDataConfig.Ins.PlayerInfoConfigData.TryGetLockable(tag, out info))
			{
				bool isLocked = CurPlayerInfo.PlayerLevel < info.UnlockPlayerLevel;
				if (isLocked && showTip)
				{
					UIManager.Instance.ShowDialogTips("main_scene", "player_mode_unlock_desc", info.UnlockPlayerLevel);
				}
				return isLocked;
			}
			
			return false;
		}

		//有关服务器请求------------------

		//领取每日卡片奖励
		public void RPCTaskEarnDailyCardReward(int posIndex,RpcRspHandler onResponse)
		{
			SprotoType.c2s.task_earn_daily_card_reward.request req = new SprotoType.c2s.task_earn_daily_card_reward.request();
			// The caller's index is 0-based while the request field is 1-based, so slot 0 is sent
			// as position 1.
			req.position = posIndex + 1;

			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.task_earn_daily_card_reward>(req, onResponse);
		}

		//获取签到奖励
		public void RPCSystemEarnSignReward(RpcRspHandler onResponse)
		{
			// This request has no fields, so a null body is sent.
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_earn_sign_reward>(null, onResponse);
		}

		//更新玩家姓名
		public void RPCSystemUpdatePlayerName(string name,RpcRspHandler onResponse)
		{
			SprotoType.c2s.system_update_player_name.request req = new SprotoType.c2s.system_update_player_name.request();
			req.player_name = name;

			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_update_player_name>(req, onResponse);
		}

		//发起充值
		public void RPCPaymentStart(string paymentChannel,string paymentPlatform,int paymentId,RpcRspHandler onResponse)
		{
			SprotoType.c2s.payment_request_start.request req = new SprotoType.c2s.payment_request_start.request();
			req.payment_channel = paymentChannel;
			req.payment_platform = paymentPlatform;
			req.payment_id = paymentId;

			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.payment_request_start>(req, onResponse);
		}

		//充值查询
		public void RPCFetchPaymentStatus(string payment_no,RpcRspHandler onResponse)
		{
			SprotoType.c2s.fetch_payment_request_status.request req =  new SprotoType.c2s.fetch_payment_request_status.request();
			req.payment_no = payment_no;
			
			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.fetch_payment_request_status>(req,onResponse);
		}

		//完成充值
		public void RPCClientCompleteOrder(string payment_no,string infomation,RpcRspHandler onResponse)
		{
			SprotoType.c2s.client_complete_order.request req = new SprotoType.c2s.client_complete_order.request();
			req.payment_no = payment_no;
			req.information = infomation;

			NetworkManager.Instance.SendRpcMsg<Protocol.c2s.client_complete_order>(req,onResponse);
		}


		//接收的服务器信息-----------

		//更新玩家基础信息
		private void RPCSystemNotifyPlayerBaseInfo(Sproto.SprotoTypeBase args)
        {
			var req  = args as SprotoType.s2c.system_notify_player_base_info.request;

            // Each notification replaces the PlayerInfo object outright, so anything still holding
            // the previous CurPlayerInfo keeps the old object.
            _playerInfo = new PlayerInfo(req.base_info);

            // The deck set and available cards in the same message go to DeckManager, so deck data
            // is refreshed every time base info arrives.
            DeckManager.Instance.UpdateDeckSet(req.base_info.personal_card_set);
            DeckManager.Instance.UpdateAvailableCard(req.base_info.avilable_card);

            // Only the first notification after Reset, or after startup, runs the daily sign-in
            // and reward checks; OnFirstUpdatePlayerBaseInfo then clears the flag.
            if (_isFirstUpdatePlayerBaseInfo)
            {
                OnFirstUpdatePlayerBaseInfo();
            }
        }
		
		//跟新最近一次领取的每日任务信息
		private void RPCSystemNotifyLastCardRewardPool(Sproto.SprotoTypeBase args)
		{
			var req = args as SprotoType.s2c.system_notify_last_card_reward_pool.request;

			// A message without a pool sets the list to null rather than to an empty list, so
			// readers must check for null. ResetLastCardRewardPoolInfo does the same from the
			// client side.
			if (req.HasDaily_card_reward_pool)
			{
				LastDailyCardRewardPoolInfo = new List<CardRewardPoolInfo>(req.daily_card_reward_pool.Count);
				for (int i = 0, imax = req.daily_card_reward_pool.Count; i < imax; i++)
				{
					LastDailyCardRewardPoolInfo.Add(new CardRewardPoolInfo(req.daily_card_reward_pool[i]));
				}
			}
			else
			{
				LastDailyCardRewardPoolInfo = null;
			}

			// Every pool message, with or without data, marks the daily reward panel as not yet
			// shown.
			SetHasShowDailyRewardPanel(false);
		}

		//玩家需要修改名称
		private void RPCSystemRequirePlayerName(Sproto.SprotoTypeBase args)
		{
			// This flag is only ever raised here; SetRequirePlayerName clears it, just as
			// SetNotifyVipReward clears the VIP flag raised below.
			_requirePlayerName = true;
		}

		//玩家VIP奖励提示
		private void RPCSystemNotifyVipDailyReward(Sproto.SprotoTypeBase args)
		{
			_notifyVipDailyReward = true;
		}

		//更新玩家可用充值概要信息
		private void RPCSystemNotifyPlayerAvilablePayment(Sproto.SprotoTypeBase args)
		{
			var req = args as SprotoType.s2c.system_notify_player_avilable_payment.request;

			// Unlike the card pool, a missing list becomes an empty list, so
			// PlayerAvilablePaymentList is non-null from the first notification on.
			if (req.HasAvailable_payment)
			{
				PlayerAvilablePaymentList = new List<PaymentInfo>(req.available_payment.Count);
				for (int i = 0; i < req.available_payment.Count; i++)
				{
					PaymentInfo info = new PaymentInfo(req.available_payment[i]);
					PlayerAvilablePaymentList.Add(info);
				}
			}
			else
			{
				PlayerAvilablePaymentList = new List<PaymentInfo>(0);
			}

			// Favour entries go last and other types follow their enum order. For example,
			// [Favour, X, Y], where Y's type compares below X's, sorts to [Y, X, Favour]. Equal
			// types compare as 0, and List.Sort is unstable, so the server order among them may
			// not be kept.
			PlayerAvilablePaymentList.Sort(delegate(PaymentInfo x, PaymentInfo y)
			{
				if (x.payment_type == y.payment_type)
				{
					return 0;
				}
				else if (x.payment_type == GameConst.PaymentType.Favour)
				{
					return 1;
				}
				else if (y.payment_type == GameConst.PaymentType.Favour)
				{
					return -1;
				}
				else
				{
					return x.payment_type.CompareTo(y.payment_type);
				}

			});
		}
		//----------

		public override void Reset()
        {
            base.Reset();

			//在重置登录状态后，设置对话框是否自动弹出的登陆状态
			_autoShowDailyRewardPanel = true;

			//在重置登录状态后，设置签到是否带有登陆动画
			_showSigninPanelLoginAnim = true;

			//在登陆状态重置后，设置签到信息为false
			_isInSiginSta = false;
			_siginHasRequireSltCard = false;

			//在登陆状态重置后，设置判断状态为false
			_judgeNextSta = false;

			//重置是否有显示历史奖励状态
			_hasShowDailyRewardPanel = false;

            // Setting this flag makes the next base-info notification count as the first again, so
            // the date checks rerun after a re-login.
            _isFirstUpdatePlayerBaseInfo = true;

			//重置修改单人模式第一关名称状态
			_singLevel1NameChanged = false;

			//清空玩家签到信息数据
			_siginRewardCount.Clear();
        }

		//----------Private Functions

		private bool _isFirstUpdatePlayerBaseInfo = true;
		private void OnFirstUpdatePlayerBaseInfo()
		{
			//判断是否弹出签到界面
			UpdateAutoShowSigninPanelStat();

			//在第一次登录更新时，需要比较每日奖励界面的登陆状态
			UpdateAutoShowDailyRewardPanelStat();

			_isFirstUpdatePlayerBaseInfo = false;
		}

		//更新是否弹出签到界面
		private void UpdateAutoShowSigninPanelStat()
		{
			string lastShowFlag = Util.GetString("first_login_signin", string.Empty);
			string curShowFlag = Util.GetUnixDateTime(Kernel.Instance.LogicTime).ToShortDateString();

			// Compares the date string saved at the last first-login with today's short date from
			// Kernel.Instance.LogicTime. An empty saved value (nothing stored yet) always differs,
			// so the first run plays the login animation.
			_showSigninPanelLoginAnim = lastShowFlag != curShowFlag;

			// A new day also empties the per-index sign-in counts kept by AddSiginRewardCount.
			if (lastShowFlag != curShowFlag)
			{
				//同时重置签到奖励信息
				_siginRewardCount.Clear();
			}

			// Saving today's date means later logins on the same day match the stored value, skip
			// the animation and keep the counts.
			Util.SetString("first_login_signin", curShowFlag);
		}

		//在第一次登录更新时，需要比较每日奖励界面的登陆状态
		private void UpdateAutoShowDailyRewardPanelStat()
		{
			string lastShowFlag = Util.GetString("first_login_daily_reward", string.Empty);
			string curShowFlag = Util.GetUnixDateTime(Kernel.Instance.LogicTime).ToShortDateString();
			// The two flags are always opposites. On the first login of a day the panel pops up
			// automatically and counts as not yet shown; on later logins that day it is not
			// auto-shown and counts as already shown.
			_autoShowDailyRewardPanel = lastShowFlag != curShowFlag;
			_hasShowDailyRewardPanel = lastShowFlag == curShowFlag;
			Util.SetString("first_login_daily_reward", curShowFlag);
		}
}
