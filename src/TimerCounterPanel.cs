/*
 * A countdown display. SetCountTime sets the remaining seconds. Each frame, Update lowers an
 * interval timer, and when the timer runs out it takes UpdateTimeGap off the duration and redraws
 * the formatted time. The panel hides itself when the count reaches zero, and the close button
 * hides it too.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerCounterPanel : BaseUI
{
    #region public properties
    public Text TextLeftTime;
    public int UpdateTimeGap = 1;
    public Button BtnClose;
    #endregion

    #region private parameters
    /// <summary>
    /// Seconds until the next decrement. Its starting value of 0 makes the first call decrement at
    /// once.
    /// </summary>
    float _cachedUpdateTime = 0;
    int _cachedDuration = 0;
    #endregion

    #region public methods
    public void SetCountTime(int duration)
    {
        _cachedDuration = duration;
        TextLeftTime.text = Util.GetFormatTime(_cachedDuration);
    }

    /// <summary>
    /// The counter runs once right away on showing, so a fresh count loses one step immediately.
    /// For example, SetCountTime(3) then Show(true) shows 2.
    /// </summary>
    public override void Show(bool show)
    {
        if (show)
        {
            UpdateCounter();
        }

        base.Show(show);
    }
    #endregion

    #region protected methods
    protected override void InitEvent()
    {
        base.InitEvent();
        BtnClose.onClick.AddListener(OnBtnClose);
    }
    #endregion

    #region private methods
    /// <summary>
    /// The duration is clamped at 0 and the panel hides at 0. Once it reaches 0 the condition
    /// fails, and further calls only lower the interval timer.
    /// </summary>
    void UpdateCounter()
    {
        _cachedUpdateTime -= Time.deltaTime;
        if (_cachedUpdateTime < 0 && _cachedDuration > 0)
        {
            _cachedDuration -= UpdateTimeGap;
            if (_cachedDuration < 0)
            {
                _cachedDuration = 0;
            }
            TextLeftTime.text = Util.GetFormatTime(_cachedDuration);
            if (_cachedDuration == 0)
            {
                Show(false);
            }
            // The interval restarts after the decrement. Frames with a large delta do not catch up
            // on missed steps.
            _cachedUpdateTime = UpdateTimeGap;
        }
    }
    #endregion

    #region monobehaviour methods
    void Update()
    {
        UpdateCounter();
    }
    #endregion

    #region event handlers
    void OnBtnClose()
    {
        Show(false);
    }
    #endregion
}
