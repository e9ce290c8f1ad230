/*
 * A queue item that is itself a queue looper over child items: it always blocks its own queue,
 * Play only sets the playing flag, and each IsDone poll runs the base UpdateLooper and reports its
 * result.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleGroupAnimInfo : BaseQueueLooper, IQueueble
{
    private bool CheckChildDone()
    {
        return UpdateLooper();
    }

    private bool _isPlaying;

    public BattleGroupAnimInfo(List<IQueueble> childAnims) : base(childAnims)
    {
        _isPlaying = false;
    }

    #region IQueueble implementation

    public bool IsPlaying()
    {
        return _isPlaying;
    }

    public bool IsDone()
    {
        return CheckChildDone();
    }

    public bool IsBlockQueue()
    {
        return true;
    }
    public void SetBlockQueue(bool value)
    {
        //由于第一个出队的子动画就会阻塞持有者队列，所以这里不用实现.
    }

    public void Play()
    {
        _isPlaying = true;
    }

    public void OnDequeue()
    {
        UnityEngine.Debug.LogError("OnDequeue " + GetHashCode());
    }

    #endregion
}
