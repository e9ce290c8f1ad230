/*
 * Base for battle operation panels. UpdatePanel shows the tip for the current event and records
 * whether the local player owns it. SelectCard forwards card selections to the controller only in
 * that case. Show loads the round's remaining time, and Update counts it down every frame,
 * refreshing the seconds text about once a second. Once below ShowSliderTimeout it reveals a
 * slider tweening to zero. The end-of-round event sets the time to -1, which stops the countdown
 * and hides the slider.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using static Protocol.s2c;

public class BattleOperationPanel : BaseUI
{
    public Text TextTip;
    public GameObject SliderLayoutGO; // 倒计时slider
    public Slider SliderTimer;
    public Text TextTimeout;

    /// <summary>
    /// Example: with 30, a round showing 45 s reveals the slider at the 30 s mark.
    /// </summary>
    public float ShowSliderTimeout = 30f; // 倒计时低于30s才显示slider

    protected IBattleSceneController Controller { get; set; }
    protected BattleEventInfo EventInfo { get; set; }
    protected bool Interactable;

    private float _cachedTimeout = 0f; // 服务器告知
    private float _cachedTimeoutGap = 1f; // 刷新间隔1s, 先设置1s让第一次就可以设置text
    private bool _showSlider = false;

    public virtual void Init(IBattleSceneController controller)
    {
        Controller = controller;

        Init();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent<gameplay_log_endround>(OnEndRound);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<gameplay_log_endround>(OnEndRound);
    }

    public override void Show(bool show)
    {
        base.Show(show);
        ShowSliderLayout(false);
        // The remaining time is truncated to whole seconds before counting starts.
        UpdateTimeout((int)BattleManager.Instance.CurBattleInfo.RoundLeftTime);
    }

    public virtual void UpdatePanel(BattleEventInfo eventInfo)
    {
        TextTip.text = GameMsgManager.Instance.GetBattleOperationTip(eventInfo.TipTag);
        EventInfo = eventInfo;
        // Only the player who owns the event can select cards through this panel.
        Interactable = (eventInfo.EventSource == BattleManager.Instance.BattlePlayerIDSelf);
    }

    public virtual void SelectCard(BattleCardInfo cardInfo, bool isSelect)
    {
        if (!Interactable) return;

        if (isSelect)
            Controller.SelectCard(cardInfo);
        else
            Controller.UnSelectCard(cardInfo);
    }

    public bool IsSelectedCard(int cardID)
    {
        return Controller.CheckCardSelected(cardID);
    }

    void Update()
    {
        UpdateSliderTimeout();
    }

    protected void UpdateTimeout(int timeout)
    {
        _cachedTimeout = timeout;
    }

    protected void UpdateSliderTimeout()
    {
        // Any negative value stops the countdown, whether set by the end of the round or reached
        // by counting down.
        if (_cachedTimeout < 0)
            return;

        // slider
        if (null == SliderTimer)
            return;

        _cachedTimeout -= Time.deltaTime;

        _cachedTimeoutGap += Time.deltaTime;
        if (_cachedTimeoutGap > 1f)
        {
            // The "00" format rounds to whole seconds with at least two digits: 9.4 shows "09" and
            // 9.6 shows "10".
            TextTimeout.text = _cachedTimeout.ToString("00"); // 2位显示 不足2位前面补0
            _cachedTimeoutGap = 0;
        }

        // Runs once per countdown, because _showSlider stays true until ShowSliderLayout(false)
        // clears it.
        if (_cachedTimeout < ShowSliderTimeout && !_showSlider)
        {
            // Kills any earlier tween, then starts from RoundLeftTime / ShowSliderTimeout (29 / 30
            // ≈ 0.97) and tweens to 0 over ShowSliderTimeout seconds.
            SliderTimer.DOKill();
            SliderTimer.value = BattleManager.Instance.CurBattleInfo.RoundLeftTime / (ShowSliderTimeout);
            SliderTimer.DOValue(0, ShowSliderTimeout);
            ShowSliderLayout(true);
        }
    }

    protected void ShowSliderLayout(bool show)
    {
        // Without a layout object the flag stays unset.
        if (null == SliderLayoutGO)
            return;

        SliderLayoutGO.gameObject.SetActive(show);
        _showSlider = show;

        if (!show)
        {
            TextTimeout.text = null;
        }
    }

    private object OnEndRound(string eventName, params object[] args)
    {
        UpdateTimeout(-1);
        ShowSliderLayout(false);
        return null;
    }
}
