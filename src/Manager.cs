/// <summary>
/// 所有管理器的基类
/// Init runs InitEvent once per call, so a manager registers its handlers when it is initialised.
/// </summary>
public abstract class Manager : IManager
{
    protected Manager()
    {
    }

    //初始化
    public virtual IManager Init()
    {
        InitEvent();
        return this;
    }

    //注册事件
    protected virtual void InitEvent()
    {
    }

    //重置
    public virtual void Reset()
    {
    }
}
