/*
 * Pairs a guide trigger event type with the UnityEvent that GuideElement invokes when that event
 * arrives and its parameters match.
 */
using System;
using UnityEngine.Events;

[Serializable]
public class GuideTriggerEventWidget
{
    [UnityEngine.Tooltip("接收的事件类型")]
    public String GuideTriggerEventTypeStr;
    public GuideTriggerEventType GuideTriggerEventTypeIns;
    public UnityEvent GuideTriggerEventIns;
}
