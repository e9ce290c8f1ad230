/*
 * Runs the startup screen. Once an optional splash tween finishes, it prepares the download
 * folder, hides the confirm dialog, loads constants and starts a resource update through
 * UpdateManager, whose start, progress and complete callbacks drive the slider and tip text.
 * Update works out a download speed about once a second. When the update completes, the kernel is
 * initialized and the login scene is loaded additively, which hides the slider.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;

public class Main : MonoBehaviour
{
    public Slider SliderBar;
    public Text TextLoadingTip;
    public string CheckLoadingTipStr = "正在获取服务器信息";
    /// <summary>
    /// Arguments: {0} formatted total size, {1} rounded percent, {2} speed string.
    /// </summary>
    public string LoadingTipStr = "资源更新中({0},{1}%,{2})";
    public GameObject TextLoadingTipGO;
    public GameObject SliderGO;
    public UnityEngine.Object[] DependentObjs;
    public GameObject SplashLayoutGO;
    public DOTweenSequence SplashSequence;
    public DialogConfirmable ConfirmDownloadPanel;
    private string _needDownloadFileSizeStr = string.Empty;
    private string _updateResSpeedStr = "0B/S";
    private int _needDownloadFileSize     = 0;
    private int _prevSecDownloadFileSize  = 0;
    private float _updateResProgress      = 0;
    private float _cacheDownloadTime      = 0;
    private bool _beginInit               = false;

    void Start()
    {
        // Without a splash sequence Init runs at once; otherwise it waits for the tween's
        // completion event.
        if (null == SplashSequence)
        {
            Init();
            return;
        }

        SplashSequence.OnDoTweenCommpleteAction += (obj) =>
        {
            Init();
        };
    }

    private void Init()
    {
        if (null != SplashLayoutGO)
        {
            SplashLayoutGO.SetActive(false);
        }

        Util.GetDownloadedFilePath(string.Empty);                           // 先建文件夹
        ShowConfirmDownloadPanel(false, null);
        Const.Init(() =>
            {
                UpdateManager.Instance.Init();
                UpdateManager.Instance.UpdateResource(OnUpdateStart, OnUpdateProcess, OnUpdateComplete); // 检查更新
            });
        // Update does nothing until this flag is set.
        _beginInit = true;
    }

    private void InitGame()
    {
        Kernel.Instance.Init(() =>
            {
                SceneManager.Instance.LoadSceneAdditive(Scene.LoginScene, false, (sceneRoot) =>
                    {
                        ShowSlider(false);
                    }, false, false);
            } );
    }

    private void OnUpdateStart(int downLoadSize)
    {
        _needDownloadFileSize    = downLoadSize;
        _needDownloadFileSizeStr = Util.GetFormatFileSize(downLoadSize);
        _cacheDownloadTime = Time.realtimeSinceStartup;
        TextLoadingTipGO.SetActive(true);
        SliderBar.value = 0;
        ShowSlider(true);
        DYLogger.Log("----------OnUpdateResStart " + Time.realtimeSinceStartup);
    }

    private void OnUpdateProcess(float progress)
    {
        _updateResProgress = progress;
        SliderBar.DOValue(progress, 0.5f);
        UpdateLoadingTip();
    }


    private void OnUpdateComplete(bool complete)
    {
        DYLogger.Log("----------OnUpdateComplete " + Time.realtimeSinceStartup);
        InitGame();
    }

    private void ShowSlider(bool show)
    {
        SliderGO.SetActive(show);
    }

    private void UpdateLoadingTip()
    {
        if (null != TextLoadingTip)
        {
            if (_updateResProgress == 0)
            {
                string newTipStr = CheckLoadingTipStr;
                // The loop adds one to three dots, since (frameCount / 30) % 3 is 0 to 2 and the
                // loop includes zero; at frame 75 that is 2, giving three dots.
                for (int maxPointCount = (Time.frameCount / 30) % 3; maxPointCount >= 0; maxPointCount--)
                {
                    newTipStr += ".";
                }
                TextLoadingTip.text = newTipStr;
            }
            else
            {
                // For example, progress 0.456 becomes 46.
                float progress = Mathf.Round( _updateResProgress * 100.0f );
                TextLoadingTip.text = string.Format(LoadingTipStr, _needDownloadFileSizeStr, progress, _updateResSpeedStr);
            }
        }
    }

    /// <summary>
    /// The handler is only used when showing; hiding just calls Show(false).
    /// </summary>
    private void ShowConfirmDownloadPanel(bool show, DialogBase.DialogHandler dialogHandler)
    {
        if (show)
        {
            string msg = string.Format("本次更新需要下载{0}, 是否确定?", Util.GetFormatFileSize(UpdateManager.Instance.GetNeedDownLoadFileSize()));
            ConfirmDownloadPanel.Init(msg, dialogHandler);
        }
        ConfirmDownloadPanel.Show(show);
    }

    void Update()
    {
        if(!_beginInit)
        {
            return;
        }

        // Before OnUpdateStart the cached time is 0, so this fires right after Init.
        if (Time.realtimeSinceStartup - _cacheDownloadTime > 1.0f) // 每秒更新
        {
            // Bytes done are estimated from total times progress: 2,000,000 at 0.25 gives 500,000,
            // and the difference from last second's value is the speed.
            int downloadSize = (int)(_needDownloadFileSize * _updateResProgress);
            _updateResSpeedStr       = string.Format("{0}/S", Util.GetFormatFileSize(downloadSize - _prevSecDownloadFileSize));
            _prevSecDownloadFileSize = downloadSize;
            _cacheDownloadTime = Time.realtimeSinceStartup;
            UpdateLoadingTip();
        }
    }
}
