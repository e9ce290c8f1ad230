using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI基类.
/// Awake runs the virtual Init once, so a subclass Init that checks _isInited sees false on its
/// first call. The base Init runs InitUI and then InitEvent, once per panel; a later Init call
/// (for example Init(owner) overloads that call Init()) finds _isInited set and skips them.
/// Show(bool) sets _isShowing and the active state; RemoveEvent runs when the panel is destroyed.
/// </summary>
public class BaseUI : ImplMonoBehaviour
{
    protected bool _isInited = false;
    protected bool _isShowing = false;

    /// <summary>
    /// Removals for the events registered through RegistEvent, run by the base RemoveEvent.
    /// </summary>
    private List<Action> _registedEventRemovers;

    public bool IsShowing
    {
        get { return _isShowing; }
    }

    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    protected override void OnDestroy()
    {
        if (_isInited)
        {
            RemoveEvent();
        }
        base.OnDestroy();
    }

    #region 初始化

    public virtual void Init()
    {
        if (_isInited)
        {
            return;
        }
        _isInited = true;
        InitUI();
        InitEvent();
    }

    protected virtual void InitUI()
    {
    }

    protected virtual void InitEvent()
    {
    }

    protected virtual void RemoveEvent()
    {
        if (null == _registedEventRemovers)
        {
            return;
        }
        for (int i = 0; i < _registedEventRemovers.Count; i++)
        {
            _registedEventRemovers[i]();
        }
        _registedEventRemovers.Clear();
    }

    /// <summary>
    /// Registers a protocol event handler that the base RemoveEvent removes again.
    /// </summary>
    protected void RegistEvent<T>(EventDispatcherDelegate handler)
    {
        EventDispatcher.Instance.RegistEvent<T>(handler);
        if (null == _registedEventRemovers)
        {
            _registedEventRemovers = new List<Action>();
        }
        _registedEventRemovers.Add(() => EventDispatcher.Instance.RemoveEvent<T>(handler));
    }

    #endregion

    #region 显示

    public virtual void Show(bool show)
    {
        _isShowing = show;
        if (gameObject.activeSelf != show)
        {
            gameObject.SetActive(show);
        }
    }

    /// <summary>
    /// Panels that take arguments override this; the default ignores them.
    /// </summary>
    public virtual void Show(bool show, params object[] args)
    {
        Show(show);
    }

    #endregion

    #region 销毁

    public virtual void DestroyUI()
    {
        DestoryObj();
    }

    protected virtual void DestoryObj()
    {
        Destroy(gameObject);
    }

    #endregion
}
