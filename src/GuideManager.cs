/*
 * Drives the new-player guide. It mirrors the guide progress flags from the player info, runs
 * scripted guide battles by replaying bundled battle records step by step, and routes guide
 * trigger events to registered handlers. StartGuideBattle loads a record, starts it paused and
 * advances one action. While that record plays, PlayActionInGuide builds synthetic replies to
 * client RPCs locally and then fires a trigger event named after the protocol type. Setters change
 * the local value and send it to the server without waiting for a reply. When the record finishes,
 * the reached level is stored and Reset reloads the flags from the player info.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Sproto;
using UnityEngine;

/// <summary>
/// 新手引导管理器
/// </summary>
public class GuideManager : Manager
{
    private static GuideManager _instance;
    /// <summary>
    /// Handlers keyed by trigger event type. A removed handler leaves a null slot, which
    /// DispatchGuideTriggerEvent prunes on its next pass over that list.
    /// </summary>
    private Dictionary<GuideTriggerEventType, List<GuideTriggerDelegate>> _guideTriggerEventDic = new Dictionary<GuideTriggerEventType, List<GuideTriggerDelegate>>();
    /// <summary>
    /// 当前新手引导开关，如果此值为false，则主线新手引导不再工作
    /// </summary>
    private bool _isGuideEnable = true;
    /// <summary>
    /// 标识指引是否已经走过一次
    /// </summary>
    private bool _isGuideAllFinished;
    /// <summary>
    /// 指引步骤进度
    /// </summary>
    private int _curGuideIndex;
    /// <summary>
    /// 标识是否正处于新手引导战斗中
    /// </summary>
    private bool _isGuideBattleActive;
    /// <summary>
    /// 标识角色达到的最高新手引导关卡
    /// </summary>
    private GuideConst.GuideBattleLevel _reachedGuideBattleLevel;

    /// <summary>
    /// 每个战斗录像步骤的额外触发参数列表
    /// </summary>
    private Dictionary<int, List<GuideElementExtraParams>> _guideBattleActionStepExtraParamDic;

    /// <summary>
    /// 当前激活的关卡
    /// </summary>
    public GuideConst.GuideBattleLevel CurActiveGuideBattleLevel { get; private set; }

    private GuideManager()
    {
    }

    public static GuideManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GuideManager();
            }

            return _instance;
        }
    }

    public bool IsGuideEnable
    {
        // The guide counts as enabled while a guide battle is playing, even if the player turned
        // the main guide off.
        get { return _isGuideEnable || IsGuideBattleActive; }
    }

    public bool IsGuideAllFinished
    {
        get { return _isGuideAllFinished; }
    }

    public int CurGuideIndex
    {
        get { return _curGuideIndex; }
    }

    public bool IsGuideBattleActive
    {
        // The local flag alone stays set until Reset, so the record manager must also report that
        // playback has begun.
        get { return _isGuideBattleActive && BattleRecordMgr.Instance.IsBeginPlay; }
    }

    public GuideConst.GuideBattleLevel ReachedGuideBattleLevel
    {
        get { return _reachedGuideBattleLevel; }
    }
    
    public int CurBattleRecordActionIndex
    {
        // Reads 0 whenever no guide battle is active.
        get { return IsGuideBattleActive ? BattleRecordMgr.Instance.PlayingRecordActionIndex : 0; }
    }

    /// <summary>
    /// Copies the enable flag, the all-finished flag and the step index from the current player
    /// info. If no player info exists, it logs and leaves the previous values in place.
    /// </summary>
    private void InitConfig()
    {
        PlayerInfo playerInfo = InfoManager.Instance.CurPlayerInfo;
        if (playerInfo == null)
        {
            DYLogger.LogError("GuideManager.InitConfig Fail, get player info err");
            return;
        }

        _isGuideEnable = playerInfo.GuideEnable;
        _isGuideAllFinished = playerInfo.GuideAllFinished;
        _curGuideIndex = playerInfo.GuideIndex;
    }

    public override IManager Init()
    {
        return base.Init();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        // A finished record ends the guide battle, and every player base info notification reloads
        // the flags.
        EventDispatcher.Instance.RegistEvent(EventEnum.BATTLE_RECORD_FINISH_PLAYING, OnFinishPlayingRecord);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnUpdatePlayerProfile);

        //Trigger Event
        AddGuideTriggerEvent(GuideTriggerEventType.kNotifyRewardGuideCardSet, OnNotifyRewardGuideCardSet);
    }

    public override void Reset()
    {
        base.Reset();
        // Because InitConfig runs here, Reset both clears the battle state and resyncs the flags
        // from the player info.
        InitConfig();
        _isGuideBattleActive = false;
        CurActiveGuideBattleLevel = GuideConst.GuideBattleLevel.kNone;
    }

    public bool StartGuideBattle(GuideConst.GuideBattleLevel level)
    {
        // kNone has no record, so it is rejected before any asset lookup.
        if (level == GuideConst.GuideBattleLevel.kNone)
        {
            return false;
        }

        if (level == GuideConst.GuideBattleLevel.kLevel1)
        {
            InfoManager.Instance.SetSingLevel1NameChanged(true);
        }

        BattleRecordData battleRecordData = GetGuideRecordData(level);
        if (StartBattleRecord(battleRecordData))
        {
            // The flag must be set before PauseBattleRecord, which does nothing unless
            // IsGuideBattleActive is true. The record starts with autoplay, is paused at once, and
            // is then stepped to its first action.
            _isGuideBattleActive = true;
            CurActiveGuideBattleLevel = level;
            PauseBattleRecord();
            PlayNextAction();
            DYLogger.Log("StartGuideBattle " + _isGuideBattleActive + " " + CurActiveGuideBattleLevel);
            return true;
        }
        else
        {
            DYLogger.LogError("StartGuideBattle fail");
            return false;
        }
    }

    /// <summary>
    /// Formats GuideBattleLevelRecordFileNamePattern with the level's integer value to name the
    /// record asset, then reads it from the guide config bundle. If the asset is not a TextAsset,
    /// the as-cast gives null and reading text throws; that exception is logged and, like empty
    /// text, leads to a null result.
    /// </summary>
    private BattleRecordData GetGuideRecordData(GuideConst.GuideBattleLevel level)
    {
        string configFileContent = string.Empty;
        try
        {
            UnityEngine.Object loadedAsset = ResourceManager.Instance.GetLoadedAsset("config/guideconfig",
                string.Format(GuideConst.GuideBattleLevelRecordFileNamePattern, (int) level));
            TextAsset binData = loadedAsset as TextAsset;
            configFileContent = binData.text;
        }
        catch (System.Exception ex)
        {
            DYLogger.LogError(ex);
        }

        if (string.IsNullOrEmpty(configFileContent))
        {
            DYLogger.LogError("GetGuideRecordData fail " + level);
            return null;
        }
        return new BattleRecordData(configFileContent);
    }

    /// <summary>
    /// 设置是否使用新手指引
    /// </summary>
    /// <param name="value"></param>
    public void SetGuideEnable(bool value)
    {
        // The server is told without a callback, and the local flag changes whatever the reply
        // turns out to be.
        RpcSetGuideEnable(value);
        _isGuideEnable = value;
    }

    /// <summary>
    /// 设置指引激活状态，如果value为true表示已经指引过一次
    /// </summary>
    /// <param name="value"></param>
    public void SetGuideAllFinished(bool value)
    {
        RpcSetGuideAllFinished(value);
        _isGuideAllFinished = value;
    }

    public void SetGuideIndex(int index, bool force = false)
    {
        // Progress only moves forward: a lower index is refused unless force is set, while an
        // equal index is accepted and resent. For example, with the current index at 5,
        // SetGuideIndex(3) is logged and ignored, but SetGuideIndex(3, true) rewinds it to 3.
        if (_curGuideIndex > index && !force)
        {
            DYLogger.LogErrorFormat("SetGuideIndex fail! current index={0}, set index={1}", _curGuideIndex, index);
            return;
        }
        
        DYLogger.Log("SetGuideIndex="+index);
        RpcSetGuideIndex(index);
        _curGuideIndex = index;
    }

    public void SetGuidePlayerLevel()
    {
        // Uses the active level. Outside a guide battle that level is kNone, so the call does
        // nothing.
        SetGuidePlayerLevel(CurActiveGuideBattleLevel);
    }

    public void SetGuidePlayerLevel(GuideConst.GuideBattleLevel level)
    {
        if (level == GuideConst.GuideBattleLevel.kNone)
        {
            return;
        }
        // Levels compare by enum value, and only a strictly higher level is stored and sent.
        // Replaying level 2 after reaching level 3 therefore changes nothing.
        if (level <= _reachedGuideBattleLevel)
        {
            DYLogger.LogFormat("SetGuidePlayerLevel cancel, set {0}, get reached {1}", level, _reachedGuideBattleLevel);
            return;
        }
        RpcSetGuideBattleLevel(level);
        _reachedGuideBattleLevel = level;
    }

    public bool GetGuideTagFinished(string guideTag)
    {
        if (string.IsNullOrEmpty(guideTag))
        {
            return false;
        }
        // A tag counts as finished only when Util returns the string "1" for it; an unset tag
        // reads as the default "0".
        return Util.GetString(guideTag, "0") == "1";
    }

    public void SetGuideTagFinished(string guideTag)
    {
        if (string.IsNullOrEmpty(guideTag))
        {
            return;
        }
        DYLogger.Log("SetGuideTagFinished guideTag=" +guideTag);
        // Stores "1" under the tag so that GetGuideTagFinished reports it finished.
        Util.SetString(guideTag, "1");
    }

    //战斗录像操作

    private bool StartBattleRecord(BattleRecordData battleRecord)
    {
        if (battleRecord == null)
        {
            return false;
        }

        // Autoplay is switched on before the record starts, and StartGuideBattle pauses it right
        // afterwards.
        BattleRecordMgr.Instance.SetBattleRecordAutoPlay(true);
        BattleRecordMgr.Instance.StartPlayBattleRecord(battleRecord);
        return true;
    }

    public void PauseBattleRecord()
    {
        if (IsGuideBattleActive)
        {
            BattleRecordMgr.Instance.PlayBattleRecord(false);
        }
        else
        {
            DYLogger.LogError("no active battle record found!");
        }
    }

    public void PlayBattleRecord()
    {
        if (IsGuideBattleActive)
        {
            BattleRecordMgr.Instance.PlayBattleRecord(true);
        }
        else
        {
            DYLogger.LogError("no action battle record found");
        }
    }

    /// <summary>
    /// 播放下一个指引步骤
    /// </summary>
    public bool PlayNextAction()
    {
        // Steps the record manager to its next action and passes its success flag back to the
        // caller.
        return BattleRecordMgr.Instance.PlayNextBattleRecord();
    }


    //指引rpc相关处理
    public bool PlayActionInGuide<T>(RpcRspHandler onResponse)
    {
        // Passing null here makes args itself null rather than an empty array.
        return PlayActionInGuide<T>(onResponse, null);
    }

    /// <summary>
    /// Returns false outside a guide battle. Otherwise, when onResponse is given, it builds a reply
    /// locally: a card use succeeds only if the current action's extra params accept args, a leader
    /// selection always succeeds, and any other protocol gets its nested response type found by
    /// reflection with result set to true. The reply is delivered on the main thread after a 0.1
    /// delay. A trigger event named after T is then dispatched.
    /// </summary>
    public bool PlayActionInGuide<T>(RpcRspHandler onResponse, params object[] args)
    {
        if (!IsGuideBattleActive)
        {
            return false;
        }
        bool bIsInGuideAction = true;

        if (bIsInGuideAction && onResponse != null)
        {
            Sproto.SprotoTypeBase rsp = null;
            if (typeof(T) == typeof(Protocol.c2s.gameplay_use_card))
            {
                SprotoType.c2s.gameplay_use_card.response result = new SprotoType.c2s.gameplay_use_card.response();

                result.result = CheckGuideTriggerEventParamMatch(GuideTriggerEventType.kOnCardUse, args, BattleRecordMgr.Instance.PlayingRecordActionIndex);

                rsp = result;
            }
            else if (typeof(T) == typeof(Protocol.c2s.gameplay_select_leader))
            {
                SprotoType.c2s.gameplay_select_leader.response result =
                    new SprotoType.c2s.gameplay_select_leader.response();
                result.result = true;

                rsp = result;
            }
            else
            {
                try
                {
                    Type t = Assembly.GetExecutingAssembly()
                        .GetType(string.Format("SprotoType.c2s+{0}+response", typeof(T).Name));
                    object obj = Assembly.GetExecutingAssembly().CreateInstance(t.FullName);
                    PropertyInfo proInfo = t.GetProperty("result");
                    proInfo.SetValue(obj, true, null);
                    rsp = obj as Sproto.SprotoTypeBase;
                }
                catch (Exception e)
                {
                    DYLogger.LogWarningFormat("PlayActionInGuide Warning! create rsp data fail, {0}", e);
                }
            }

            Loom.QueueOnMainThreadWithDely(() => { onResponse(rsp); }, 0.1f);
        }

        // Dispatch happens even without onResponse. A type name that is not a
        // GuideTriggerEventType member is dropped by the string overload.
        DispatchGuideTriggerEvent(typeof(T).Name);
        return bIsInGuideAction;
    }

    /// <summary>
    /// Ignored while the guide is disabled, so a handler offered at that time is never added. A
    /// second registration of the same handler for one event is logged and skipped.
    /// </summary>
    public void AddGuideTriggerEvent(GuideTriggerEventType eventType, GuideTriggerDelegate handle)
    {
        if (!IsGuideEnable)
        {
            return;
        }

        List<GuideTriggerDelegate> delegateList;
        if (!_guideTriggerEventDic.TryGetValue(eventType, out delegateList))
        {
            delegateList = new List<GuideTriggerDelegate>();
            _guideTriggerEventDic.Add(eventType, delegateList);
        }

        if (!delegateList.Contains(handle))
        {
            delegateList.Add(handle);
        }
        else
        {
            DYLogger.LogError("AddGuideTriggerEvent fail! " + eventType);
        }
    }

    public void RemoveGuideTriggerEvent(GuideTriggerEventType eventType, GuideTriggerDelegate handle)
    {
        List<GuideTriggerDelegate> delegateList;
        if (_guideTriggerEventDic.TryGetValue(eventType, out delegateList))
        {
            // Slots are nulled instead of removed so that indices stay stable if this runs during
            // a dispatch over the same list.
            for (int i = delegateList.Count - 1; i >= 0; --i)
            {
                if (delegateList[i] == null)
                {
                    continue;
                }

                if (delegateList[i] == handle)
                {
                    delegateList[i] = null;
                }
            }
        }
    }

    public void DispatchGuideTriggerEvent(GuideTriggerEventType eventType, params object[] args)
    {
        if (!IsGuideEnable)
        {
            return;
        }

        List<GuideTriggerDelegate> delegateList;
        if (_guideTriggerEventDic.TryGetValue(eventType, out delegateList))
        {
            if (delegateList == null)
            {
                return;
            }
            // Walking backwards lets RemoveAt drop null slots without skipping entries, and
            // handlers run in reverse order of registration. A handler that throws is logged, and
            // the remaining handlers still run.
            for (int i = delegateList.Count - 1; i >= 0; --i)
            {
                if (delegateList[i] == null)
                {
                    delegateList.RemoveAt(i);
                    continue;
                }

                try
                {
                    delegateList[i](eventType, args);
                }
                catch (System.Exception E)
                {
                    Debug.LogException(E);
                }
            }
        }
    }

    public void DispatchGuideTriggerEvent(string cmd, params object[] args)
    {
        if (!IsGuideEnable)
        {
            return;
        }

        object parsedPara = null;
        try
        {
            // Enum.Parse throws for a name that matches no member. The empty catch leaves
            // parsedPara null, so such commands are silently dropped.
            parsedPara = Enum.Parse(typeof (GuideTriggerEventType), cmd);
        }
        catch
        {
        }

        if (parsedPara != null)
        {
            Instance.DispatchGuideTriggerEvent((GuideTriggerEventType)parsedPara, args);
        }
    }

    public void RegisteBattleActionStepExtraParams(int actionIndex, List<GuideElementExtraParams> extraParams)
    {
        if (_guideBattleActionStepExtraParamDic == null)
        {
            // The dictionary is created on first registration, so readers must allow for it being
            // null.
            _guideBattleActionStepExtraParamDic = new Dictionary<int, List<GuideElementExtraParams>>();
        }

        if (_guideBattleActionStepExtraParamDic.ContainsKey(actionIndex))
        {
            // Registering an index again replaces its previous list rather than merging into it.
            _guideBattleActionStepExtraParamDic[actionIndex] = extraParams;
        }
        else
        {
            _guideBattleActionStepExtraParamDic.Add(actionIndex, extraParams);
        }
    }

    /// <summary>
    /// Returns true when no enabled element of eventType exists. Otherwise the scan runs from the
    /// end and returns true as soon as one enabled element accepts args; it returns false only when
    /// every enabled one rejects them. For example, with [A rejects, B accepts], B is checked first
    /// and the result is true. If an element throws, the error is logged and the last computed
    /// value is returned.
    /// </summary>
    public bool CheckGuideTriggerEventParamMatch(GuideTriggerEventType eventType, object[] args, List<GuideElementExtraParams> extraParams)
    {
        bool match = true;
        if (extraParams != null && extraParams.Count > 0)
        {
            try
            {
                for (int j = extraParams.Count - 1; j >= 0; --j)
                {
                    GuideElementExtraParams element = extraParams[j];
                    if (element == null)
                    {
                        continue;
                    }

                    if (element.GetEventType() == eventType)
                    {
                        if (!element.Enable)
                        {
                            continue;
                        }

                        match = element.CheckParamsMatch(args);
                        if (match)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DYLogger.LogErrorFormat("CheckGuideTriggerEventParamMatch fail, get param error. event={0}\nerr={1}\n{2} ", eventType, e.Message, e.StackTrace);
            }
        }

        return match;
    }

    public bool CheckGuideTriggerEventParamMatch(GuideTriggerEventType eventType, object[] args, int actionIndex)
    {
        List<GuideElementExtraParams> extraParams;
        if (_guideBattleActionStepExtraParamDic != null && _guideBattleActionStepExtraParamDic.TryGetValue(actionIndex, out extraParams))
        {
            return CheckGuideTriggerEventParamMatch(eventType, args, extraParams);
        }

        // An action index with no registered params places no restriction on the event.
        return true;
    }

    #region network utility

    private void RpcSetGuideEnable(bool enable)
    {
        var req = new SprotoType.c2s.guide_set_guide_enable.request();
        req.guide_enable = enable;
        // These RPCs are sent with no callback, so server rejections never reach local state.
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.guide_set_guide_enable>(req, null);
    }

    private void RpcSetGuideAllFinished(bool finished)
    {
        SprotoType.c2s.guide_set_guide_all_finished.request req = new SprotoType.c2s.guide_set_guide_all_finished.request();
        req.guide_all_finished = finished;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.guide_set_guide_all_finished>(req, null);
    }

    private void RpcSetGuideIndex(int index)
    {
        SprotoType.c2s.guide_set_guide_index.request req = new SprotoType.c2s.guide_set_guide_index.request();
        req.guide_index = index;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.guide_set_guide_index>(req, null);
    }

    private void RpcSetGuideBattleLevel(GuideConst.GuideBattleLevel level)
    {
        SprotoType.c2s.guide_set_guild_battle_level.request req = new SprotoType.c2s.guide_set_guild_battle_level.request();
        req.guide_battle_level = (int) level;
        NetworkManager.Instance.SendRpcMsg<Protocol.c2s.guide_set_guild_battle_level>(req, null);
    }
    #endregion

    #region callback
    private object OnFinishPlayingRecord(string eventName, params object[] args)
    {
        // SetGuidePlayerLevel must run before Reset, because Reset sets CurActiveGuideBattleLevel
        // to kNone and the level to record would be lost.
        SetGuidePlayerLevel();
        Reset();
        return null;
    }

    private void OnNotifyRewardGuideCardSet(GuideTriggerEventType eventType, params object[] args)
    {
        GuideTriggerEventType eventType2 = GuideTriggerEventType.kOnRewardGuideCardSetFail;
        // Maps the player's MissionFreeFaction to the matching faction event; any other faction
        // keeps the fail event. The chosen event is dispatched with no arguments.
        switch (InfoManager.Instance.CurPlayerInfo.MissionFreeFaction)
        {
            case GameConst.CardFaction.kWei:
                eventType2 = GuideTriggerEventType.kOnRewardGuideCardSetWei;
                break;
            case GameConst.CardFaction.kShu:
                eventType2 = GuideTriggerEventType.kOnRewardGuideCardSetShu;
                break;
            case GameConst.CardFaction.kWu:
                eventType2 = GuideTriggerEventType.kOnRewardGuideCardSetWu;
                break;
        }
        GuideManager.Instance.DispatchGuideTriggerEvent(eventType2);
    }

    private object OnUpdatePlayerProfile(string eventName, params object[] args)
    {
        // Rereads the guide flags whenever the server pushes new base info for the player.
        InitConfig();
        return null;
    }
    #endregion
}
