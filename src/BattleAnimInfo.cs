/*
 * Wraps one DOTween sequence as an item of an animation queue, exposing playing, done and blocking
 * flags through IQueueble. The constructor subscribes OnTweenComplete to the sequence's completion
 * event; Play starts the sequence, reveals a hidden BattleCard3D carried as its UsedData, then
 * runs the optional play action. When the sequence completes, the completion callback runs, the
 * handler unsubscribes, the sequence's Target is cleared and IsDone turns true.
 */
using System;   //include for Action.

public class BattleAnimInfo : IQueueble
{

    #region private members
    //播放的状态.
    private bool _isPlaying;

    //播放的状态.
    private bool _isDone;

    //播放是否会阻塞整个动画队列.
    private bool _isBlockAnim;

    //动画的控制对象.
    private DOTweenSequence _tweenWidget;

    //播放完成后的回调.
    private Action _completeCallback;

    //播放执行的回调.
    private Action<object> _playAction;

    //回调的参数.
    private object _playArg;

    #endregion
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
        _tweenWidget.Play();
        // Show(true) is called only for a card that is not yet showing.
        if (_tweenWidget.UsedData != null && _tweenWidget.UsedData is BattleCard3D)
        {
            BattleCard3D card3D = _tweenWidget.UsedData as BattleCard3D;
            if (null != card3D && !card3D.IsShowing)
            {
                //show the card
                card3D.Show(true);
            }
        }
        // The play action runs after the tween has been started, receiving the userData given to
        // SetPlayAction.
        if (_playAction != null)
        {
            _playAction.Invoke(_playArg);
        }
    }

    public void OnDequeue()
    {

    }

    #endregion
    #region public functions

    /// <summary>
    /// 动画对象.
    /// </summary>
    /// <value>The tween widget.</value>
    public DOTweenSequence TweenWidget
    {
        get { return _tweenWidget; }
    }

    /// <summary>
    /// Sets the play action.
    /// 如果有Action，则不会在Complete后自动设置Done状态，需要调用业务自己去设置Done状态.
    /// </summary>
    public void SetPlayAction(Action<object> action, object userData)
    {
        _playAction = action;
        _playArg = userData;
    }

    /// <summary>
    /// 设置是否阻塞队列.
    /// </summary>
    public void SetBlockQueue(bool value)
    {
        _isBlockAnim = value;
    }

    /// <summary>
    /// 构造方法.
    /// </summary>
    /// <param name="tweenWidget">播放负责的动画对象.</param>
    /// <param name="completeCallback">Complete回调.</param>
    /// <param name="blockAnim">是否要阻塞整个动画.</param>
    public BattleAnimInfo(DOTweenSequence tweenWidget, Action completeCallback, bool blockAnim)
    {
        //设置播放状态为未播放.
        _isPlaying = false;
        //设置Done状态为未完成
        _isDone = false;

        //设置动画阻塞状态.
        SetBlockQueue(blockAnim);

        _tweenWidget = tweenWidget;
        _completeCallback = completeCallback;

        // Subscribing here ties completion to this item; since the handler removes itself it runs
        // once, and until the sequence completes IsDone stays false.
        tweenWidget.OnDoTweenCommpleteAction += OnTweenComplete;
    }

    #endregion
    #region private functions

    private void OnTweenComplete(DOTweenSequence tween)
    {
        if (_completeCallback != null)
        {
            _completeCallback.Invoke();
        }
        // Unsubscribing means a later completion of the same sequence does not run this item's
        // callback again.
        _tweenWidget.OnDoTweenCommpleteAction -= OnTweenComplete;
        _tweenWidget.Target = null;
        _isDone = true;
    }

    #endregion
}
