using System;
using UnityEngine;

/// <summary>
/// 全局UI画布: survives scene loads and holds the panels every scene shares (transfer fade,
/// loading tip, dialogs, matchmaking, system messages, help, guide).
/// </summary>
public class GlobalCanvas : MonoBehaviour
{
    /// <summary>
    /// Parent of dialogs and of asset containers loaded at run time.
    /// </summary>
    public Transform Root;
    public Canvas DefaultCanvas;

    [Tooltip("加载进度条缓动时长")]
    public float TweenSliderDuration = 0.3f;
    [Tooltip("场景过渡渐变时长")]
    public float TransferDuration = 0.3f;

    [Header("prefab")]
    public GameObject DialogTipsPrefab;
    public GameObject DialogConfirmablePrefab;

    [Header("panel")]
    public GlobalTransferPanel GlobalTransferPanel;
    public LoadingTipAnimPanel LoadingTipAnimPanel;
    public MatchmakingWaitingPanel MatchmakingWaitingPanel;
    public MatchmakingConfirmPanel MatchmakingConfirmPanel;
    public GlobalSystemMsgPanel GlobalSystemMsgPanel;
    public HelpPanel HelpPanel;
    public GuideGlobalUI GuideGlobalUI;

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);

        // Every panel but the system message ticker starts hidden until something shows it.
        GlobalTransferPanel.gameObject.SetActive(false);
        LoadingTipAnimPanel.gameObject.SetActive(false);
        MatchmakingWaitingPanel.gameObject.SetActive(false);
        MatchmakingConfirmPanel.gameObject.SetActive(false);
        HelpPanel.gameObject.SetActive(false);
        GuideGlobalUI.gameObject.SetActive(false);
    }

    /// <summary>
    /// The callback runs once the fade-in (true) or fade-out (false) has finished; hiding a panel
    /// that is not showing calls it with false at once.
    /// </summary>
    public void ShowGlobalTransferPanel(bool show, Action<bool> cb = null)
    {
        if (!show && !GlobalTransferPanel.IsShowing)
        {
            if (null != cb)
            {
                cb(false);
            }
            return;
        }
        if (null != cb)
        {
            GlobalTransferPanel.RegisterCallback(cb);
        }
        GlobalTransferPanel.UpdateDruation(TransferDuration);
        GlobalTransferPanel.Show(show);
    }

    public void ShowHelpPanel(bool show)
    {
        HelpPanel.Show(show);
    }

    /// <summary>
    /// Registers the matchmaking panels so ShowUI reaches them; the main scene calls this on entry.
    /// </summary>
    public void InitMatchmakingWaitingPanelUI()
    {
        MatchmakingWaitingPanel.InitGlobalCanvas(this);
        UIManager.Instance.RegistUI<MatchmakingWaitingPanel>(MatchmakingWaitingPanel);
        UIManager.Instance.RegistUI<MatchmakingConfirmPanel>(MatchmakingConfirmPanel);
    }

    /// <summary>
    /// Shows the guide's global UI while the guide is unfinished.
    /// </summary>
    public void InitGuideGlobalUI()
    {
        UIManager.Instance.RegistUI<GuideGlobalUI>(GuideGlobalUI);
        GuideGlobalUI.Show(true);
    }
}
