using System;

/// <summary>
/// Extra condition an element attaches to a guide event. Each instance serves exactly one event
/// type, and what Enable means is left to each subclass.
/// </summary>
public abstract class GuideElementExtraParams
{
    public Boolean Enable;

    /// <summary>
    /// 获取支持的指引事件的事件类型(此处只能指定一种)
    /// </summary>
    /// <returns></returns>
    public abstract GuideTriggerEventType GetEventType();

    /// <summary>
    /// 检查附加参数是否匹配
    /// </summary>
    /// <param name="args"></param>
    /// <returns></returns>
    public abstract Boolean CheckParamsMatch(object[] args);
}
