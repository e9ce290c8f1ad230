using System;
using UnityEngine;

/// <summary>
/// A queued Show(show, args) of one panel, played by UIManager's UI queue. It waits for its delay
/// and for CheckShowNow (when set) to return true, then calls Show. A blocking show keeps the
/// queue waiting until the panel hides again; a hide or a non-blocking show lets it go on at once.
/// </summary>
public class UIQueueData : IQueueble
{
    /// <summary>
    /// Polled every frame once the delay has passed; the panel is shown only when it returns true.
    /// </summary>
    public Func<bool> CheckShowNow;

    private BaseUI _ui;
    private bool _show;
    private float _delay;
    private bool _blockQueue;
    private object[] _args;

    private bool _isPlaying;
    private bool _isShowed;
    private float _playTime;

    public UIQueueData(BaseUI ui, bool show, float delay, bool blockQueue, object[] args)
    {
        _ui = ui;
        _show = show;
        _delay = delay;
        _blockQueue = blockQueue;
        _args = null != args ? args : new object[0];
    }

    public BaseUI UI
    {
        get { return _ui; }
    }

    #region IQueueble implementation

    public bool IsPlaying()
    {
        return _isPlaying;
    }

    public bool IsDone()
    {
        // A destroyed panel (for example after a scene change) no longer holds the queue.
        if (null == _ui)
        {
            return true;
        }
        if (!_isShowed)
        {
            if (Time.time - _playTime < _delay)
            {
                return false;
            }
            if (null != CheckShowNow && !CheckShowNow())
            {
                return false;
            }
            _isShowed = true;
            _ui.Show(_show, _args);
        }
        return !_show || !_blockQueue || !_ui.IsShowing;
    }

    /// <summary>
    /// Every entry blocks until it has shown, so panels come up in queue order.
    /// </summary>
    public bool IsBlockQueue()
    {
        return !_isShowed || _blockQueue;
    }

    public void SetBlockQueue(bool value)
    {
        _blockQueue = value;
    }

    public void Play()
    {
        _isPlaying = true;
        _playTime = Time.time;
    }

    public void OnDequeue()
    {
    }

    #endregion
}
