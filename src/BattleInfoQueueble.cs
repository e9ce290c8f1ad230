/*
 * Wraps one server battle message as a queue item, so its change to BattleManager's battle info
 * and its event dispatch happen only when the queue plays it. Each typed constructor fills one
 * request field, and the parameterless constructor followed by Init<T> holds any other message
 * under its type name. Play applies each non-null field to CurBattleInfo and then dispatches the
 * matching event in a fixed order, so listeners read the updated info. The item reports done once
 * Play has been called and never blocks the queue.
 */
using UnityEngine;

public class BattleInfoQueueble : IQueueble
{
    public SprotoType.s2c.gameplay_update_profile.request Profile;
    public SprotoType.s2c.gamplay_update_process_area.request ProcessAreaProfile;
    public SprotoType.s2c.gameplay_finish_operation.request FinishOperation;
    public SprotoType.s2c.gameplay_enter_idle.request EnterIdle;
    public SprotoType.s2c.gameplay_response_to_event.request ResponseToEvent;
    public SprotoType.s2c.gameplay_game_complete.request CompleteInfo;
    public SprotoType.s2c.gameplay_log_startround.request StartRoundInfo;

    /// <summary>
    /// Used only for messages stored through Init&lt;T&gt;; _protocolStr is the event name they are
    /// dispatched under.
    /// </summary>
    Sproto.SprotoTypeBase _args;
    string _protocolStr;

    bool _isDone = false; // 是否已经完成
    bool _isPlaying = false; // 正在播放

    public BattleInfoQueueble(SprotoType.s2c.gameplay_update_profile.request profile)
    {
        Profile = profile;
    }

    public BattleInfoQueueble(SprotoType.s2c.gamplay_update_process_area.request processAreaProfile)
    {
        ProcessAreaProfile = processAreaProfile;
    }

    public BattleInfoQueueble(SprotoType.s2c.gameplay_finish_operation.request finishOperation)
    {
        FinishOperation = finishOperation;
    }

    public BattleInfoQueueble(SprotoType.s2c.gameplay_enter_idle.request enterIdle)
    {
        EnterIdle = enterIdle;
    }

    public BattleInfoQueueble(SprotoType.s2c.gameplay_response_to_event.request responseToEvent)
    {
        ResponseToEvent = responseToEvent;
    }

    public BattleInfoQueueble(SprotoType.s2c.gameplay_game_complete.request completeInfo)
    {
        CompleteInfo = completeInfo;
    }

    public BattleInfoQueueble(SprotoType.s2c.gameplay_log_startround.request startRoundInfo)
    {
        StartRoundInfo = startRoundInfo;
    }

    public BattleInfoQueueble()
    {
        _args = null;
        _protocolStr = null;
    }

    public void Init<T>(Sproto.SprotoTypeBase args)
    {
        // The name of T becomes the event name in Play; for gameplay_log_endround it also fires
        // the guide trigger.
        _protocolStr = typeof(T).Name;
        _args = args;
    }

    public bool IsPlaying()
    {
        return _isPlaying;
    }

    public bool IsDone()
    {
        return _isDone;
    }

    // 是否阻塞队列
    public bool IsBlockQueue()
    {
        // Returns false in every case; SetBlockQueue ignores its argument.
        return false;
    }

    // 设置是否阻塞队列
    public void SetBlockQueue(bool value)
    {

    }

    public void Play()
    {
        // Done before dispatching, so a listener that throws cannot hold up the battle queue.
        _isDone = true;
        _isPlaying = true;
        // Fields are checked in this order, and each update to the battle info comes before its
        // dispatch; an item built by a typed constructor has just one field set.
        if (null != Profile)
        {
            BattleManager.Instance.CurBattleInfo.UpdatePlayerInfo(Profile);
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gameplay_update_profile>(null, Profile);
        }
        if (null != ProcessAreaProfile)
        {
            BattleManager.Instance.CurBattleInfo.UpdateProcessAreaCardInfo(ProcessAreaProfile.process_area);
            BattleManager.Instance.CurBattleInfo.UpdateBattleFieldInfo(ProcessAreaProfile.field_effect);
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gamplay_update_process_area>(null, ProcessAreaProfile);
        }
        if (null != FinishOperation)
        {
            BattleManager.Instance.CurBattleInfo.ClearEventInfo();
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gameplay_finish_operation>(null, FinishOperation);
        }
        if (null != StartRoundInfo)
        {
            BattleManager.Instance.CurBattleInfo.UpdateStartRound(StartRoundInfo);
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gameplay_log_startround>(null, StartRoundInfo);
        }
        if (null != EnterIdle)
        {
            BattleManager.Instance.CurBattleInfo.EnterIdle(EnterIdle);
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gameplay_enter_idle>(null, EnterIdle);
        }
        if (null != ResponseToEvent)
        {
            // 自己的事件响应时更新可用操作
            if (ResponseToEvent.player_id == InfoManager.Instance.PlayerID)
            {
                // Only the local player's responses change the available actions, while the event
                // info is updated for either player.
                BattleManager.Instance.CurBattleInfo.UpdateBattleAction(ResponseToEvent.avilable_action);
            }

            BattleManager.Instance.CurBattleInfo.UpdateEventInfo(ResponseToEvent);
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gameplay_response_to_event>(null, ResponseToEvent);
        }
        if (null != CompleteInfo)
        {
            BattleManager.Instance.UpdateGameCompleteInfo(CompleteInfo);
            EventDispatcher.Instance.DispatchEvent<Protocol.s2c.gameplay_game_complete>(null, CompleteInfo);
        }
        // Messages stored through Init<T> are dispatched by name with the stored args.
        if (!string.IsNullOrEmpty(_protocolStr))
        {
            EventDispatcher.Instance.DispatchEvent(_protocolStr, null, _args, null);

            if (_protocolStr == typeof(Protocol.s2c.gameplay_log_endround).Name)
            {
                GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.gameplay_log_endround);
            }
        }
    }

    public void OnDequeue()
    {

    }
}
