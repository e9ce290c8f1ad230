/*
 * Records battle server messages into a JSON replay and plays such replays back.
 * BattleRecordGenerator subscribes to a fixed set of gameplay messages and appends each one, with
 * its base64-encoded payload, to a JSON writer as one action object. BattleRecordData parses that
 * JSON into an array of BattleRecordActionData. BattleRecordPlayer re-dispatches those actions as
 * incoming server messages, either step by step through PlayNext or automatically each frame,
 * waiting between actions for the time recorded for the previous one.
 */
using System;

using UnityEngine;

/// <summary>
/// One replayed message. Each field is read from an action object built by
/// BattleRecordGenerator.WriteRecordBody.
/// </summary>
public struct BattleRecordActionData
{
    public int ActionIndex;
    public string ProtocolName;
    public int ProtocolTag;
    public Sproto.SprotoTypeBase ProtocolData;
    public float ActionTime;

    /// <summary>
    /// Missing keys fall back to 0, an empty string or 0f, so a sparse object still yields a value
    /// instead of throwing.
    /// </summary>
    public BattleRecordActionData(LitJson.JsonData rawData)
    {
        ActionIndex = Util.GetJsonData(rawData, "action_index", 0);
        ProtocolName = Util.GetJsonData(rawData, "protocol_name", string.Empty);
        ProtocolTag = Util.GetJsonData(rawData, "protocol_tag", 0);

        // An empty payload means the recorded message had no proto object, and ProtocolData stays
        // null. Otherwise the bytes are rebuilt into a typed object by looking up ProtocolTag, so
        // the tag must be read before this point.
        var base64 = Util.GetJsonData(rawData, "protocol_data", string.Empty);
        if (string.IsNullOrEmpty(base64))
            ProtocolData = null;
        else
        {
            byte[] bytes = Convert.FromBase64String(base64);
            ProtocolData = Protocol.Instance.Protocol.GenRequest(ProtocolTag, bytes, 0);
        }

        ActionTime = Util.GetJsonData(rawData, "action_time", 0f);
    }

    /// <summary>
    /// A default-constructed action has a null name and reports false, so the out-of-range result
    /// of BattleRecordData.GetAction is never played.
    /// </summary>
    public bool IsAvailable { get { return !string.IsNullOrEmpty(ProtocolName); } }

}

/// <summary>
/// Parsed replay: the id of the recording player and the ordered actions.
/// </summary>
public class BattleRecordData
{
    /// <summary>
    /// A parse failure is logged, not thrown. RecordActionArray then stays null if the failure came
    /// before allocation. If it came in the loop, the array keeps its full length with default
    /// entries after the failing action.
    /// </summary>
    public BattleRecordData(string rawRecordData)
    {
        try
        {
            var recordJsonObject = LitJson.JsonMapper.ToObject(rawRecordData);
            RecordPlayerID = Util.GetJsonData(recordJsonObject, "record_player_id", 0);

            var recordJsonArray = recordJsonObject["record_data"];
            int count = recordJsonArray.Count;
            RecordActionArray = new BattleRecordActionData[count];

            for (int i = 0; i < count; i++)
            {
                var actionData = new BattleRecordActionData(recordJsonArray[i]);
                RecordActionArray[i] = actionData;
            }

        }
        catch (Exception ex)
        {
            DYLogger.LogErrorFormat("parse battleRecordData fail! {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public int RecordPlayerID { get; private set; }

    public BattleRecordActionData[] RecordActionArray { get; private set; }

    /// <summary>
    /// Returns 0 instead of throwing when parsing never allocated the array.
    /// </summary>
    public int RecordActionCount { get { return RecordActionArray != null ? RecordActionArray.Length : 0; } }

    /// <summary>
    /// An index at or past the end, or a missing array, returns a default action whose IsAvailable
    /// is false.
    /// </summary>
    public BattleRecordActionData GetAction(int index)
    {
        if (RecordActionArray != null && index < RecordActionArray.Length)
            return RecordActionArray[index];

        return default(BattleRecordActionData);
    }
}

/// <summary>
/// Writes the replay JSON incrementally. Each action object is left open until the next message or
/// the tail arrives, because its action_time is only known then.
/// </summary>
public class BattleRecordGenerator
{

    /// <summary>
    /// Set between BeginRecordBattleData and Reset; IsRecording also requires the writer to exist.
    /// </summary>
    private bool _isStartRecord = false;
    private LitJson.JsonWriter _cachedRecordWriter = null;
    /// <summary>
    /// Time of the last action boundary; starts at the moment recording began.
    /// </summary>
    private float _cachedActionTime = 0;
    /// <summary>
    /// Count of actions written so far. A nonzero value means an action object is still open and
    /// must be closed before another starts.
    /// </summary>
    private int _cachedActionIndex = 0;

    public BattleRecordGenerator()
    {
    }

    public bool IsRecording { get { return _isStartRecord && null != _cachedRecordWriter; } }

    /// <summary>
    /// Every message type is routed to the same callback, which records it under the event name.
    /// RemoveBattleEvent has to list the same types for Reset to unsubscribe all of them.
    /// </summary>
    private void AddBattleEvent()
    {
        //初始化
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_startup>(OnBattleEventCallback);

        //初始化牌组
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_require_confirm_init_card>(OnBattleEventCallback);

        //规划牌
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_require_select_leader>(OnBattleEventCallback);

        //自由走位
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_finish_operation>(OnBattleEventCallback); //a -> s

        //正常待机
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_standby_complete>(OnBattleEventCallback); //a -> s

        //更新魔法
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(OnBattleEventCallback); //s -> a

        //设置目标
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnBattleEventCallback); //s -> a
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_notify_autopassed>(OnBattleEventCallback); //s -> a(skip_idle)
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gamplay_update_process_area>(OnBattleEventCallback); //s -> a(skip_idle)
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(OnBattleEventCallback); // S -> a(对话单位回应)

        //游戏结束
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_game_complete>(OnBattleEventCallback);

        //断开连接
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_player_surrender>(OnBattleEventCallback);

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_gamestart>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_draw_card>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_startturn>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_endturn>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_use_card>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_move_card>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_power_change>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_change_fieldeffect>(OnBattleEventCallback);

        //表现延时
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_notify_show_time_start>(OnBattleEventCallback);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_notify_show_time_end>(OnBattleEventCallback);

        //卡牌动作
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_card_preform>(OnBattleEventCallback);
    }

    private void RemoveBattleEvent()
    {
        //初始化
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_startup>(OnBattleEventCallback);

        //初始化牌组
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_require_confirm_init_card>(OnBattleEventCallback);

        //规划牌
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_require_select_leader>(OnBattleEventCallback);

        //自由走位
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_finish_operation>(OnBattleEventCallback); //a -> s

        //正常待机
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_standby_complete>(OnBattleEventCallback); //a -> s

        //更新魔法
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(OnBattleEventCallback); //s -> a

        //设置目标
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnBattleEventCallback); //s -> a
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_notify_autopassed>(OnBattleEventCallback); //s -> a(skip_idle)
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gamplay_update_process_area>(OnBattleEventCallback); //s -> a(skip_idle)
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(OnBattleEventCallback); // S -> a(对话单位回应)

        //游戏结束
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_game_complete>(OnBattleEventCallback);

        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_player_surrender>(OnBattleEventCallback);

        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_gamestart>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_draw_card>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_startturn>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_endturn>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_use_card>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_move_card>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_power_change>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_change_fieldeffect>(OnBattleEventCallback);

        //表现延时
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_notify_show_time_start>(OnBattleEventCallback);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_notify_show_time_end>(OnBattleEventCallback);

        //卡牌动作
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_card_preform>(OnBattleEventCallback);
    }

    /// <summary>
    /// Reset runs first so the handlers are not subscribed twice and any unfinished writer is
    /// dropped before a new one is created.
    /// </summary>
    public void BeginRecordBattleData()
    {
        Reset();

        _isStartRecord = true;
        _cachedActionTime = Time.time;
        _cachedActionIndex = 0;
        _cachedRecordWriter = new LitJson.JsonWriter();

        AddBattleEvent();
        WriteRecordHeader();
    }

    /// <summary>
    /// Does nothing unless recording is active. Otherwise it closes the open JSON, hands the text
    /// to SaveRecordData, then unsubscribes and drops the writer.
    /// </summary>
    public void FinishRecordBattleData()
    {
        if (!IsRecording)
            return;

        WriteRecordTail();
        SaveRecordData();

        Reset();
    }

    /// <summary>
    /// Leaves _cachedActionIndex alone; BeginRecordBattleData sets it back to 0 before the next
    /// recording.
    /// </summary>
    public void Reset()
    {
        RemoveBattleEvent();
        _isStartRecord = false;
        _cachedRecordWriter = null;
    }

    #region 写入OperationRecord

    /// <summary>
    /// Opens the root object and the record_data array. Both stay open until WriteRecordTail closes
    /// them.
    /// </summary>
    private void WriteRecordHeader()
    {
        _cachedRecordWriter.WriteObjectStart();
        _cachedRecordWriter.WritePropertyName("record_player_id");
        _cachedRecordWriter.Write(InfoManager.Instance.PlayerID);
        _cachedRecordWriter.WritePropertyName("record_data");
        _cachedRecordWriter.WriteArrayStart();
    }

    /// <summary>
    /// Example: recording starts at t=0 and messages arrive at t=2, 5 and 6. Action 0 gets
    /// action_time 5, measured from the start. Action 1 gets 1. Action 2 gets its time from
    /// WriteRecordTail.
    /// </summary>
    private void WriteRecordBody(string protocolName, Sproto.SprotoTypeBase protocolData)
    {
        try
        {
            // The name must match a nested type under Protocol.s2c or this throws. The exception
            // is caught and logged, and the message is skipped before anything is written.
            Type type = Type.GetType("Protocol", true).GetNestedType("s2c").GetNestedType(protocolName);
            int protocolTag = Protocol.Instance.Protocol[type];

            // Closes the previous action with the time elapsed since the last boundary, then moves
            // the boundary to now.
            if (_cachedActionIndex > 0)
            {
                _cachedRecordWriter.WritePropertyName("action_time");
                _cachedRecordWriter.Write(Time.time - _cachedActionTime);
                _cachedActionTime = Time.time;
                _cachedRecordWriter.WriteObjectEnd();
            }

            _cachedRecordWriter.WriteObjectStart();
            _cachedRecordWriter.WritePropertyName("action_index");
            _cachedRecordWriter.Write(_cachedActionIndex);
            _cachedRecordWriter.WritePropertyName("protocol_name");
            _cachedRecordWriter.Write(protocolName);
            _cachedRecordWriter.WritePropertyName("protocol_tag");
            _cachedRecordWriter.Write(protocolTag);

            // A null payload is stored as an empty string, which replays as a null ProtocolData.
            string strProtoData = protocolData != null ? Convert.ToBase64String(protocolData.encode()) : string.Empty;
            _cachedRecordWriter.WritePropertyName("protocol_data");
            _cachedRecordWriter.Write(strProtoData);

            // Only reached on success, so a skipped message leaves no gap in action_index.
            _cachedActionIndex++;
        }
        catch (Exception exception)
        {
            DYLogger.LogErrorFormat("WriteRecordBody fail at {0}\n expotion\n{1}\n stackTrace\n{2}", protocolName, exception.Message, exception.StackTrace);
        }
    }

    /// <summary>
    /// The last action gets the time from its message to the end of recording. With no actions
    /// written, only the empty array and the root are closed.
    /// </summary>
    private void WriteRecordTail()
    {
        if (_cachedActionIndex > 0)
        {
            _cachedRecordWriter.WritePropertyName("action_time");
            _cachedRecordWriter.Write(Time.time - _cachedActionTime);
            _cachedActionTime = Time.time;
            _cachedRecordWriter.WriteObjectEnd();
        }

        _cachedRecordWriter.WriteArrayEnd();
        _cachedRecordWriter.WriteObjectEnd();
    }

    /// <summary>
    /// Output currently goes only to the error log as text.
    /// </summary>
    private void SaveRecordData()
    {
        DYLogger.LogError("SaveRecordData data:\n" + _cachedRecordWriter.ToString());
    }
    #endregion

    #region 战斗事件
    /// <summary>
    /// The event name becomes the recorded protocol name.
    /// </summary>
    private object OnBattleEventCallback(string eventName, params object[] args)
    {
        // Anything other than a proto object in the first argument is recorded as having no
        // payload.
        var protoData = args[0] as Sproto.SprotoTypeBase;
        WriteRecordBody(eventName, protoData);
        return null;
    }
    #endregion
}

/// <summary>
/// Replays a BattleRecordData. _isBeginPlay marks a loaded record and _isPlaying means not paused.
/// Automatic advance needs both of these plus _isAutoPlay.
/// </summary>
public class BattleRecordPlayer
{
    private bool _isPlaying = false;
    private bool _isBeginPlay = false;
    private bool _isAutoPlay = false;
    private BattleRecordData _playingRecordData = null;
    /// <summary>
    /// Time the current action was played. The next action is due once _playingAction.ActionTime
    /// has passed since then.
    /// </summary>
    private float _cachedPlayRecordTime = 0;
    private int _nextRecordActionIndex = 0;
    /// <summary>
    /// The action played last. It starts as the default, whose ActionTime is 0, so the first
    /// auto-played action is due at once.
    /// </summary>
    private BattleRecordActionData _playingAction;

    public BattleRecordPlayer()
    {
    }

    public bool IsPlaying { get { return _isPlaying && null != _playingRecordData; } }

    public bool IsBeginPlay { get { return _isBeginPlay; } }

    public bool IsAutoPlay { get { return _isAutoPlay; } }

    /// <summary>
    /// Reads through the loaded record, so it needs a record loaded.
    /// </summary>
    public int RecordPlayerID { get { return _playingRecordData.RecordPlayerID; } }

    /// <summary>
    /// -1 until the first PlayNext plays an action.
    /// </summary>
    public int CurRecordActionIndex { get { return _nextRecordActionIndex - 1; } }

    public BattleRecordData PlayingRecordData { get { return _playingRecordData; } }

    /// <summary>
    /// Update is driven each frame through Loom. The scene-load handler ends playback when the
    /// player leaves the battle scene.
    /// </summary>
    public void Init()
    {
        //注册战斗更新
        Loom.Instance.RegisterUpdate(this.Update);

        InitEvent();
    }

    private void InitEvent()
    {
        // Removing first keeps repeated Init calls from subscribing the handler twice.
        RemoveEvent();
        EventDispatcher.Instance.RegistEvent((int)EventID.LOAD_SCENE_FINISH, OnFinishLoadScene);
    }

    private void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent((int)EventID.LOAD_SCENE_FINISH, OnFinishLoadScene);
    }

    /// <summary>
    /// Unpauses but does not turn on auto play. Actions only advance through PlayNext or after
    /// SetAutoPlay(true).
    /// </summary>
    public void PlayBattleRecord(BattleRecordData recordData)
    {
        if (null == recordData)
        {
            DYLogger.LogError("PlayBattleRecord fail, get null data");
            return;
        }

        Reset();
        _playingRecordData = recordData;
        _isBeginPlay = true;

        Play(true);
    }

    /// <summary>
    /// Pauses or resumes; it only has an effect after a record has been loaded.
    /// </summary>
    public void Play(bool play)
    {
        if (!IsBeginPlay)
        {
            DYLogger.LogError("Play record fail, record is not playing");
            return;
        }

        _isPlaying = play;
    }

    public void SetAutoPlay(bool value)
    {
        _isAutoPlay = value;
    }

    /// <summary>
    /// Returns false when nothing is loaded or the record is exhausted. Exhausting the record also
    /// finishes playback. Otherwise it consumes one action and returns true, even when that action
    /// was unavailable and nothing was dispatched.
    /// </summary>
    public bool PlayNext()
    {
        if (!IsBeginPlay)
        {
            DYLogger.LogError("PlayNext fail, record is not begin");
            return false;
        }

        // This logs the action played previously, not the one about to play.
        DYLogger.Log("PlayNext: " + _playingAction.ProtocolName + " " + _playingAction.ActionIndex);

        if (_nextRecordActionIndex >= _playingRecordData.RecordActionCount)
        {
            FinishPlayingRecord();
            return false;
        }

        var playActionData = GetRecordAction();
        if (playActionData.IsAvailable)
        {
            PlayRecordAction(playActionData);
        }

        //cache--
        _playingAction = playActionData;
        // The wait for the next action starts from here, and it uses this action's recorded time.
        _cachedPlayRecordTime = Time.time;
        _nextRecordActionIndex++;
        return true;
    }

    public void Reset()
    {
        _isBeginPlay = false;
        _isPlaying = false;
        _playingRecordData = null;
        _nextRecordActionIndex = 0;
        _playingAction = default(BattleRecordActionData);
    }

    /// <summary>
    /// The finish event is dispatched after Reset, so handlers already see IsBeginPlay and
    /// IsPlaying as false.
    /// </summary>
    private void FinishPlayingRecord()
    {
        Reset();

        DYLogger.Log("FinishPlayingRecord");
        EventDispatcher.Instance.DispatchEvent((int)EventID.FinishPlayingRecord);
    }

    private BattleRecordActionData GetRecordAction()
    {
        return GetRecordAction(_nextRecordActionIndex);
    }

    private BattleRecordActionData GetRecordAction(int index)
    {
        return _playingRecordData.GetAction(index);
    }


    #region 更新
    private void UpdatePlayNext()
    {
        // Example: an action with ActionTime 1.5 was played at t=10. Nothing happens until
        // Time.time reaches 11.5.
        if (Time.time - _cachedPlayRecordTime < _playingAction.ActionTime)
            return;

        if (IsAutoPlay)
        {
            PlayNext();
        }
    }

    #endregion

    /// <summary>
    /// Feeds the stored tag and payload into the network layer as if the server had sent them. The
    /// protocol name goes to the guide system as a trigger.
    /// </summary>
    private bool PlayRecordAction(BattleRecordActionData actionData)
    {
        if (actionData.IsAvailable)
        {
            NetworkManager.Instance.DispatchS2CRpcEvent(actionData.ProtocolTag, actionData.ProtocolData);
            GuideManager.Instance.DispatchGuideTriggerEvent(actionData.ProtocolName);
            return true;
        }

        return false;
    }

    private void Update()
    {
        if (!IsBeginPlay)
            return;

        if (!IsPlaying)
            return;

        UpdatePlayNext();
    }

    #region 事件
    /// <summary>
    /// Loading any scene other than BattleScene3D during unpaused playback ends it. A paused replay
    /// is left alone, and a bad argument is logged.
    /// </summary>
    private object OnFinishLoadScene(string eventName, params object[] args)
    {
        try
        {
            var whichScene = (Scene)args[0];
            if (whichScene != Scene.BattleScene3D && IsPlaying)
            {
                FinishPlayingRecord();
            }
        }
        catch (Exception e)
        {
            DYLogger.LogError(e);
        }

        return null;
    }

    
    #endregion
}
