using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI管理器: creates panels, keeps one registered panel per type for ShowUI, runs the UI queue, and
/// shows the global dialogs and tips held by GlobalCanvas.
/// Instance creates the root "UIManager" (DontDestroyOnLoad), whose Awake creates the root
/// "GlobalCanvas".
/// </summary>
public class UIManager : MonoBehaviour
{
    private static UIManager _instance;

    public static UIManager Instance
    {
        get
        {
            if (null == _instance)
            {
                GameObject go = new GameObject("UIManager");
                DontDestroyOnLoad(go);
                go.AddComponent<UIManager>();
            }
            return _instance;
        }
    }

    private GlobalCanvas _globalCanvas;
    private Dictionary<Type, BaseUI> _registedUIDic = new Dictionary<Type, BaseUI>();
    private BaseQueueLooper _uiQueueLooper = new BaseQueueLooper();

    /// <summary>
    /// Keys of the pending loading and network tips; the tip panel shows while any is pending.
    /// </summary>
    private List<string> _loadingTipKeys = new List<string>();
    private List<string> _networkLinkingTipKeys = new List<string>();

    [Tooltip("网络请求提示延迟显示时间")]
    public float NetworkLinkingTipDelay = 1f;

    public GlobalCanvas GlobalCanvas
    {
        get { return _globalCanvas; }
    }

    private void Awake()
    {
        // Set first: the global panels created below may already reach Instance from their Awake.
        _instance = this;
        _globalCanvas = new GameObject("GlobalCanvas").AddComponent<GlobalCanvas>();
    }

    private void Update()
    {
        if (_uiQueueLooper.HasQueueData)
        {
            _uiQueueLooper.UpdateLooper();
        }
    }

    #region 创建

    /// <summary>
    /// Clones prefab under parent and returns its T; the clone is active, so it has run Awake.
    /// </summary>
    public T CreateUI<T>(GameObject prefab, Transform parent) where T : BaseUI
    {
        return CreateUI<T>(prefab, parent, true);
    }

    /// <summary>
    /// show false leaves the panel inited but hidden.
    /// </summary>
    public T CreateUI<T>(GameObject prefab, Transform parent, bool show) where T : BaseUI
    {
        T ui = CreateUIPrefab<T>(prefab, parent);
        if (!show && null != ui)
        {
            ui.gameObject.SetActive(false);
        }
        return ui;
    }

    public T CreateUIPrefab<T>(GameObject prefab, Transform parent) where T : Component
    {
        if (null == prefab)
        {
            DYLogger.LogError("CreateUIPrefab fail, prefab is null, type=" + typeof(T).Name);
            return null;
        }
        GameObject go = GameObject.Instantiate<GameObject>(prefab, parent);
        return GetActiveComponent<T>(go);
    }

    /// <summary>
    /// Instantiates the asset named after T from a loaded bundle, as a scene root.
    /// </summary>
    public T CreateUIPrefab<T>(string bundleName) where T : Component
    {
        GameObject prefab = ResourceManager.Instance.GetLoadedAsset(bundleName, typeof(T).Name) as GameObject;
        if (null == prefab)
        {
            DYLogger.LogError("CreateUIPrefab fail, no asset " + typeof(T).Name + " in bundle " + bundleName);
            return null;
        }
        return GetActiveComponent<T>(GameObject.Instantiate<GameObject>(prefab));
    }

    private T GetActiveComponent<T>(GameObject go) where T : Component
    {
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        T component = go.GetComponent<T>();
        if (null == component)
        {
            DYLogger.LogError("cannot find component " + typeof(T).Name + " on " + go.name);
        }
        else if (component is BaseUI)
        {
            // Under a hidden parent Awake waits; the UI is initialised now all the same.
            (component as BaseUI).Init();
        }
        return component;
    }

    #endregion

    #region 注册与显示

    /// <summary>
    /// One panel per type; a later registration replaces the earlier one.
    /// </summary>
    public void RegistUI<T>(T ui) where T : BaseUI
    {
        _registedUIDic[typeof(T)] = ui;
    }

    private T GetUI<T>() where T : BaseUI
    {
        BaseUI ui;
        if (!_registedUIDic.TryGetValue(typeof(T), out ui) || null == ui)
        {
            DYLogger.LogError("no registed ui of type " + typeof(T).Name);
            return null;
        }
        return ui as T;
    }

    public T ShowUI<T>(bool show, params object[] args) where T : BaseUI
    {
        T ui = GetUI<T>();
        if (null != ui)
        {
            ui.Show(show, args);
        }
        return ui;
    }

    /// <summary>
    /// Queues a Show of the registered T. See ShowUIQueued(BaseUI, ...).
    /// </summary>
    public UIQueueData ShowUIQueued<T>(bool show, float delay, bool blockQueue = true, params object[] args) where T : BaseUI
    {
        return ShowUIQueued(GetUI<T>(), show, delay, blockQueue, args);
    }

    /// <summary>
    /// Queued panels show one after another, each after its delay and once its CheckShowNow (set on
    /// the returned data before the next frame) allows it. With blockQueue the next entry waits
    /// until this panel hides again.
    /// </summary>
    public UIQueueData ShowUIQueued(BaseUI ui, bool show, float delay = 0f, bool blockQueue = true, params object[] args)
    {
        UIQueueData queueData = new UIQueueData(ui, show, delay, blockQueue, args);
        if (null != ui)
        {
            _uiQueueLooper.Enqueue(queueData, true);
        }
        return queueData;
    }

    #endregion

    #region 对话框

    public DialogTips ShowDialogTips(string content)
    {
        DialogTips dialog = CreateUI<DialogTips>(_globalCanvas.DialogTipsPrefab, _globalCanvas.Root);
        dialog.Init(content);
        dialog.AutoDestroy = true;
        dialog.Show(true);
        return dialog;
    }

    public DialogTips ShowDialogTips(string interfaceTag, string key, params object[] args)
    {
        string content = args.Length > 0 ? GameMsgManager.GetMsg(interfaceTag, key, args) : GameMsgManager.GetMsg(interfaceTag, key);
        return ShowDialogTips(content);
    }

    public DialogConfirmable ShowDialogConfirmable(string content, DialogBase.DialogHandler handler, params object[] args)
    {
        DialogConfirmable dialog = CreateUI<DialogConfirmable>(_globalCanvas.DialogConfirmablePrefab, _globalCanvas.Root);
        dialog.Init(content, handler, args);
        dialog.Show(true);
        return dialog;
    }

    public void DestroyDialog(DialogBase dialog)
    {
        if (null != dialog)
        {
            dialog.DestroyUI();
        }
    }

    #endregion

    #region 加载提示

    public void ShowLoadingTipAnim(string key)
    {
        _loadingTipKeys.Add(key);
        UpdateLoadingTipPanel(0f);
    }

    public void HideLoadingTipAnim(string key)
    {
        _loadingTipKeys.Remove(key);
        UpdateLoadingTipPanel(0f);
    }

    /// <summary>
    /// The network tip appears only if the reply takes longer than NetworkLinkingTipDelay when
    /// delayShow is set.
    /// </summary>
    public void ShowNetwordLinkingTip(string key, bool delayShow)
    {
        _networkLinkingTipKeys.Add(key);
        UpdateLoadingTipPanel(delayShow ? NetworkLinkingTipDelay : 0f);
    }

    public void HideNetwordLinkingTip(string key)
    {
        _networkLinkingTipKeys.Remove(key);
        UpdateLoadingTipPanel(0f);
    }

    private void UpdateLoadingTipPanel(float delayShowTime)
    {
        LoadingTipAnimPanel panel = _globalCanvas.LoadingTipAnimPanel;
        if (_loadingTipKeys.Count > 0 || _networkLinkingTipKeys.Count > 0)
        {
            bool wasShowing = panel.IsShowing;
            panel.Show(true);
            panel.ShowNetwordLinkingGO(_networkLinkingTipKeys.Count > 0);
            if (!wasShowing)
            {
                panel.SetDelayShowTime(delayShowTime);
            }
        }
        else if (panel.IsShowing)
        {
            // Hidden on the next main-thread tick: the panel's own auto-hide timer loop calls in
            // here and must not have its timer list cleared under it.
            Loom.QueueOnMainThread(() =>
            {
                if (_loadingTipKeys.Count == 0 && _networkLinkingTipKeys.Count == 0)
                {
                    panel.Show(false);
                }
            });
        }
    }

    #endregion

    #region 战斗提示

    /// <summary>
    /// Uses the BattlePassHintPanel the battle scene registered.
    /// </summary>
    public void ShowPassHintPanel(string text, bool autoDestroy)
    {
        BattlePassHintPanel panel = GetUI<BattlePassHintPanel>();
        if (null == panel)
        {
            return;
        }
        panel.content.text = text;
        panel.AutoDestroy = autoDestroy;
        panel.Show(true);
    }

    public void ClosePassHintPanel()
    {
        BattlePassHintPanel panel = GetUI<BattlePassHintPanel>();
        if (null != panel)
        {
            panel.Show(false);
        }
    }

    #endregion
}
