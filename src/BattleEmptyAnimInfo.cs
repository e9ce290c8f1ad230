/*
 * An animation-queue item with no tween: its done state is set from outside through SetDone, or
 * automatically after a delay when built with a non-negative autoDoneDelay. It blocks the queue by
 * default and takes a sequential ID from a static counter. Play runs the optional play action,
 * logging rather than propagating any exception so the auto-done step is still scheduled, and
 * SetDone(true) fires the optional done action.
 */
using System;

public class BattleEmptyAnimInfo : IQueueble
{
    #region private members
    private bool _isPlaying;
    private bool _isDone;
    private bool _isBlockAnim;

    //播放执行的回调.
    private Action<object> _playAction;
    //完成执行的回调.
    private Action<object> _doneAction;

    //回调的参数.
    private object _userData;
    private object _doneUserData;

    //唯一ID.
    private static int kBattleEmptyAnimInfoIndexer = 0;
    #endregion

    /// <summary>
    /// 唯一ID.
    /// </summary>
    public int ID { get; private set; }

    #region IQueueble implementation

    public bool IsPlaying()
    {
        return _isPlaying;
    }

    public bool IsDone()
    {
        return _isDone;
    }

    public bool IsBlockQueue()
    {
        return _isBlockAnim;
    }

    public void Play()
    {
        _isPlaying = true;
        if (_playAction != null)
        {
            try
            {
                _playAction.Invoke(_userData);
            }
            catch (Exception e)
            {
                DYLogger.LogError(e);
            }
        }
        if (_autoDoneDelay >= 0f)
        {
            Loom.QueueOnMainThreadWithDely(() =>
            {
                SetDone(true, false);
            }, _autoDoneDelay);
        }
    }

    /// <summary>
    /// Sets the play action.
    /// 如果有Action，则不会在Complete后自动设置Done状态.
    /// Action可以使用预先End方法按动画流程进度进行出队操作.
    /// </summary>
    public void SetPlayAction(Action<object> action, object userData)
    {
        _playAction = action;
        _userData = userData;
    }

    public void SetDoneAction(Action<object> action, object userData)
    {
        _doneAction = action;
        _doneUserData = userData;
    }

    /// <summary>
    /// For example SetDone(true) clears playing, marks done and runs the done action;
    /// SetDone(false) marks not done and playing again; the auto-done path passes false so playing
    /// stays true. The done action runs on every call with true.
    /// </summary>
    public void SetDone(bool value, bool resetPlayingStat)
    {
        _isDone = value;
        if (resetPlayingStat) _isPlaying = !value;
        if (value && _doneAction != null)
        {
            _doneAction.Invoke(_doneUserData);
        }
    }

    public void SetDone(bool value = true)
    {
        SetDone(value, true);
    }

    /// <summary>
    /// 设置是否阻塞队列.
    /// </summary>
    public void SetBlockQueue(bool value)
    {
        _isBlockAnim = value;
    }

    public void OnDequeue()
    {

    }

    #endregion

    /// <summary>
    /// Constructor.
    /// </summary>
    public BattleEmptyAnimInfo()
    {
        _isDone = false;
        _isPlaying = false;
        SetBlockQueue(true);
        // Post-increment: the first instance gets ID 0, the next 1.
        ID = kBattleEmptyAnimInfoIndexer++;
    }

    /// <summary>
    /// -1 turns auto-done off; any value of zero or more, including zero, enables it in Play.
    /// </summary>
    protected float _autoDoneDelay = -1f;
    public BattleEmptyAnimInfo(float autoDoneDelay) : this()
    {
        _autoDoneDelay = autoDoneDelay;
    }
}
