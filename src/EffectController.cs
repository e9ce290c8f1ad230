using UnityEngine;
using System;

/// <summary>
/// Serializable so Group and Priority can be set in the Inspector.
/// </summary>
[Serializable]
public class EffectPriority
{
    /// <summary>
    /// 组别，组别不同的，可以既同时显示，也可以相互不同时显示
    /// </summary>
    public int Group;
    /// <summary>
    /// 由高到低
    /// </summary>
    public int Priority;
}

public class EffectUnityEvent : UnityEngine.Events.UnityEvent<EffectElement>
{
}
