/*
 * Drives the loading-screen slider from two sources: fake progress that Update adds in random
 * steps up to a ceiling, and real progress reported by ResourceManager as each bundle loads. Both
 * go through SetSliderProgress, which caps at 1, ignores values below the current target and
 * tweens the slider with DOTween. Event 10008 forces the bar to 100% and turns the audio listener
 * off. Real counting runs only after SetAllLoadBundleNum has set a positive total.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LoadingSceneController : BaseSceneController
{
    /// <summary>
    /// Fake steps never push the target above this ceiling; only bundle progress or the finish
    /// event goes higher.
    /// </summary>
    [Range(0, 1f)][Tooltip("假进度最大值")]public float FadeSliderProgressValueMax = 0.8f;
    [Tooltip("假进度步进时间间隔")]public float FadeSliderProgressUpdateGap = 0.5f;
    [Range(0, 1f)][Tooltip("假进度步进值")]public float FadeSliderProgreesUpdateValue = 0.2f;

    public Slider SliderLoading;
    public Text TextloadProcess;

    /// <summary>
    /// Counts down to the next fake step; it starts at 0, so the first Update takes a step at once.
    /// </summary>
    float _cachedUpdateFadeSliderProgressTime;
    float _sliderTargetProgress;
    /// <summary>
    /// While this is 0, bundle callbacks are ignored and only fake progress moves the bar.
    /// </summary>
    int _allLoadBundle;
    int _bundleLoaded;
    float _tweenSliderDuration;
    AudioListener _cachedAudioListener;

    protected override void InitController()
    {
        ResetSlider();
        ResourceManager.Instance.AddOnOneAssetsLoadDelegate(OnOneBundleLoad);
        base.InitController();

        UIManager.Instance.GlobalCanvas.ShowGlobalTransferPanel(false);

        _tweenSliderDuration = UIManager.Instance.GlobalCanvas.TweenSliderDuration;
        _cachedAudioListener = GetComponentInChildren<AudioListener>();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent(10008, OnFinishLoadScene);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent(10008, OnFinishLoadScene);
    }

    public void SetAllLoadBundleNum(int allLoadBundle)
    {
        _allLoadBundle = allLoadBundle;
    }

    protected override void OnDestroy()
    {
        // Snaps the slider straight to full, then unsubscribes so ResourceManager stops calling
        // back into this destroyed controller.
        SliderLoading.value = 1f;
        ResourceManager.Instance.RemoveOnOneAssetsLoadDelegate(OnOneBundleLoad);
        base.OnDestroy();
    }

    void Update()
    {
        UpdateFadeSliderProgress();
    }

    #region Private

    void ResetSlider()
    {
        SliderLoading.value = 0;
        _sliderTargetProgress = 0;
        _cachedUpdateFadeSliderProgressTime = 0;
        TextloadProcess.text = string.Empty;
    }

    void SetSliderProgress(float value)
    {
        if (value > 1f)
        {
            value = 1f;
        }

        //取大。防止小数量值的 Bundle 打乱进度条
        if (value < _sliderTargetProgress)
        {
            return;
        }

        SliderLoading.DOValue(value, _tweenSliderDuration);
        _sliderTargetProgress = value;

        // Truncates, so 0.456 shows "45%".
        TextloadProcess.text = (int)(value * 100f) + "%";
    }

    void UpdateFadeSliderProgress()
    {
        // The step stops only when the target goes strictly above the ceiling; a target sitting
        // exactly at the ceiling keeps re-sending that value every gap.
        if (_sliderTargetProgress > FadeSliderProgressValueMax)
        {
            return;
        }

        _cachedUpdateFadeSliderProgressTime -= Time.deltaTime;
        if (_cachedUpdateFadeSliderProgressTime > 0)
        {
            return;
        }

        // From a target of 0.5, a step of 0.2 and a ceiling of 0.8, the new value lies between 0.5
        // and 0.7.
        float value = Mathf.Min(_sliderTargetProgress + Random.Range(0, FadeSliderProgreesUpdateValue),
                                FadeSliderProgressValueMax);

        SetSliderProgress(value);
        _cachedUpdateFadeSliderProgressTime = FadeSliderProgressUpdateGap;
    }

    void SetAudioListenerEnable(bool value)
    {
        if (null != _cachedAudioListener)
        {
            _cachedAudioListener.enabled = value;
        }
    }

    #endregion

    #region Event Handlers

    public void OnOneBundleLoad(AssetBundleData data)
    {
        if (_allLoadBundle > 0)
        {
            _bundleLoaded++;
            // With 3 of 4 bundles loaded this gives 0.75; a result below the fake target leaves
            // the bar as it is.
            float progress = (float)_bundleLoaded / (float)_allLoadBundle;
            if (progress > 1f)
            {
                progress = 1f;
            }
       
            SetSliderProgress(progress);
        }
    }

    object OnFinishLoadScene(string eventName, params object[] args)
    {
        SetSliderProgress(1);
        // Has no effect if no AudioListener was found under this object when the controller
        // started.
        SetAudioListenerEnable(false);
        return null;
    }

    #endregion
}
