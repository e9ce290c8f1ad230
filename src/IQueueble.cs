/// <summary>
/// 队列数据: one entry an IQueueLooper plays in turn. Play starts it, IsDone ends it, and while a
/// blocking entry is not done the entries behind it wait.
/// </summary>
public interface IQueueble
{
    bool IsPlaying();
    bool IsDone();
    bool IsBlockQueue();
    void SetBlockQueue(bool value);
    void Play();
    void OnDequeue();
}
