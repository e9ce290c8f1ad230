using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Main-thread dispatcher and coroutine host. Any thread may queue actions; they run in Update on
/// the main thread. Delayed actions count their delay from the first frame that sees them.
/// RunAsync runs work on a pool thread.
/// </summary>
public class Loom : MonoBehaviour
{
    private class DelayedItem
    {
        public Action Action;
        public float Delay;
        public float DueTime = -1f;
    }

    private static Loom _instance;

    private static readonly object _queueLock = new object();

    private static List<Action> _queuedActions = new List<Action>();

    private static List<DelayedItem> _delayedItems = new List<DelayedItem>();

    private List<Action> _runningActions = new List<Action>();

    private List<DelayedItem> _dueItems = new List<DelayedItem>();

    private List<Action> _updateActions = new List<Action>();

    private List<Action> _runningUpdateActions = new List<Action>();

    /// <summary>
    /// Creates the "Loom" object on first use, which must be on the main thread.
    /// </summary>
    public static Loom Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("Loom");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<Loom>();
            }
            return _instance;
        }
    }

    public static void QueueOnMainThread(Action action)
    {
        lock (_queueLock)
        {
            _queuedActions.Add(action);
        }
    }

    public static void QueueOnMainThreadWithDely(Action action, float delay)
    {
        lock (_queueLock)
        {
            _delayedItems.Add(new DelayedItem { Action = action, Delay = delay });
        }
    }

    public static void RunAsync(Action action)
    {
        ThreadPool.QueueUserWorkItem((state) =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                DYLogger.LogException(e);
            }
        });
    }

    public Coroutine StartUnityStartCoroutine(IEnumerator routine)
    {
        return StartCoroutine(routine);
    }

    public void RegisterUpdate(Action action)
    {
        if (!_updateActions.Contains(action))
        {
            _updateActions.Add(action);
        }
    }

    public void RemoveUpdate(Action action)
    {
        _updateActions.Remove(action);
    }

    void Update()
    {
        lock (_queueLock)
        {
            _runningActions.AddRange(_queuedActions);
            _queuedActions.Clear();
            CollectDueItems();
        }
        for (int i = 0; i < _runningActions.Count; i++)
        {
            SafeInvoke(_runningActions[i]);
        }
        _runningActions.Clear();
        for (int i = 0; i < _dueItems.Count; i++)
        {
            SafeInvoke(_dueItems[i].Action);
        }
        _dueItems.Clear();
        RunUpdateActions();
    }

    /// <summary>
    /// Moves the delayed items whose time has come to _dueItems. Called under the queue lock.
    /// </summary>
    private void CollectDueItems()
    {
        float now = Time.time;
        for (int i = 0; i < _delayedItems.Count; i++)
        {
            DelayedItem item = _delayedItems[i];
            if (item.DueTime < 0f)
            {
                item.DueTime = now + item.Delay;
            }
            if (item.DueTime <= now)
            {
                _dueItems.Add(item);
            }
        }
        _delayedItems.RemoveAll((item) => item.DueTime <= now);
    }

    /// <summary>
    /// Runs a copy of the callbacks, skipping any that an earlier callback removed this frame.
    /// </summary>
    private void RunUpdateActions()
    {
        _runningUpdateActions.AddRange(_updateActions);
        for (int i = 0; i < _runningUpdateActions.Count; i++)
        {
            if (_updateActions.Contains(_runningUpdateActions[i]))
            {
                SafeInvoke(_runningUpdateActions[i]);
            }
        }
        _runningUpdateActions.Clear();
    }

    private static void SafeInvoke(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            DYLogger.LogException(e);
        }
    }

    void OnDestroy()
    {
        if (_instance != this)
        {
            return;
        }
        // Work queued for the destroyed dispatcher is dropped with it.
        lock (_queueLock)
        {
            _queuedActions.Clear();
            _delayedItems.Clear();
        }
        _instance = null;
    }
}
