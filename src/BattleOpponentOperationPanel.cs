/*
 * Panel shown while the opponent handles an event. A gameplay response event shows it unless the
 * event's PlayerID is the local battle player, and a finish-operation event hides it. UpdatePanel
 * is overridden empty, so the base tip text, EventInfo and Interactable are never set through it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Protocol.s2c;


public class BattleOpponentOperationPanel : BattleOperationPanel
{
    public List<string> ShowPanelEvents;

    public BattleOpponentOperationPanel()
    {
        ShowPanelEvents = new List<string>() {
            "event_select_card",
            "event_select_row",
        };
    }

    public override void Init()
    {
        base.Init();

        // Unregisters the handlers, then registers them again after base.Init.
        RemoveEvent();
        InitEvent();
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        EventDispatcher.Instance.RegistEvent<gameplay_response_to_event>(OnResponseToEvent);
        EventDispatcher.Instance.RegistEvent<gameplay_finish_operation>(OnGameplayFinishOperation);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<gameplay_response_to_event>(OnResponseToEvent);
        EventDispatcher.Instance.RemoveEvent<gameplay_finish_operation>(OnGameplayFinishOperation);
    }

    public override void UpdatePanel(BattleEventInfo eventInfo)
    {

    }

    private object OnResponseToEvent(string eventName, params object[] args)
    {
        var eventInfo = BattleManager.Instance.CurBattleInfo.EventInfo;
        // Events owned by the local player are left to the local panels.
        if (eventInfo.PlayerID == BattleManager.Instance.BattlePlayerIDSelf)
            return null;
        UpdatePanel(eventInfo);
        Show(true);
        return null;
    }

    private object OnGameplayFinishOperation(string eventName, params object[] args)
    {
        Show(false);
        return null;
    }
}
