/*
 * Switches the game between scenes. A request is queued onto the main thread, and a coroutine then
 * waits for any earlier load to finish. Depending on flags, it passes through the intermediate
 * LoadingScene, loads the target's asset bundle through ResourceManager, loads the scene, and
 * disposes bundles that are no longer needed. Scene roots register through OnSceneAwake and
 * OnSceneDestroy into a dictionary, so additive switching can toggle existing roots instead of
 * reloading them. Shared fields (loading, current and last scene, the busy flag and the cached
 * async operation) serialize loads and decide which bundles are unloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 切换场景为基础, 若按照Client设计模式, 需要注意设计加载分页、加载显示提示(自动&手动)、卸载场景等问题.
/// </summary>
public class SceneManager : Manager
{
    /// <summary>
    /// Listeners of this type are called just before the target's bundle loads, with the scene
    /// being left and the scene being loaded.
    /// </summary>
    public delegate void LoadSceneDelegate(Scene prevScene, Scene loadScene);
    /// <summary>
    /// Listeners of this type are called when a scene root registers in OnSceneAwake, and again
    /// when an additive switch reactivates that root.
    /// </summary>
    public delegate void LoadSceneAwakeDelegate(Scene loadScene, GameObject sceneRootGO);

    /// <summary>
    /// 加载场景时, 等待加载阻塞时间
    /// </summary>
    private float _waitLoadingSceneDelay = 0.5f;

    /// <summary>
    /// 切换场景代理
    /// </summary>
    private List<LoadSceneDelegate> _onLoadSceneHandle = new List<LoadSceneDelegate>();

    /// <summary>
    /// 加载场景结束代理
    /// </summary>
    private List<LoadSceneAwakeDelegate> _onLoadSceneAwakeHandle = new List<LoadSceneAwakeDelegate>();

    /// <summary>
    /// 加载的场景
    /// </summary>
    private Scene _loadingScene;

    /// <summary>
    /// 当前场景
    /// </summary>
    private Scene _currentScene;

    /// <summary>
    /// 最后加载的场景
    /// </summary>
    private Scene _lastLoadedScene = Scene.StartScene;

    /// <summary>
    /// 异步加载LoadingScene, 剩余所有资源未加载完毕
    /// </summary>
    private AsyncOperation _cacheLoadingSceneAsyncOp = null;

    /// <summary>
    /// 是否在正在加载场景
    /// </summary>
    private bool _isLoadingScene = false;

    /// <summary>
    /// Holds Time.time from when a load claims the loader after waiting; it is only written into
    /// the closing log line.
    /// </summary>
    private float _startLoadSceneTime = 0;

    /// <summary>
    /// 已经加载的场景
    /// </summary>
    private Dictionary<Scene, GameObject> _loadedSceneGODic = new Dictionary<Scene, GameObject>(5);

    /// <summary>
    /// 场景的BundleName
    /// </summary>
    private Dictionary<Scene, string> _sceneBundleNameDic = new Dictionary<Scene, string>()
    {
        { Scene.StartScene, "scene/startscene"},
        { Scene.LoadingScene, "scene/loadingscene"},
        { Scene.LoginScene, "scene/loginscene"},
        { Scene.MainScene, "scene/mainscene"},
        { Scene.BattleScene3D, "scene/battlescene"},
    };

    /// <summary>
    /// Created lazily by Instance; with the constructor private, Instance is the only way to obtain
    /// the object.
    /// </summary>
    private static SceneManager _instance = null;

    private SceneManager()
    {
    }

    #region 公开接口

    /// <summary>
    /// 加载场景之前阻塞时间
    /// </summary>
    public float WaitLoadingSceneDelay
    {
        get
        {
            // Starts at 0.5 seconds and changes only through SetWaitLoadingSceneDelay; the loading
            // coroutine here polls in fixed 0.1-second steps.
            return this._waitLoadingSceneDelay;
        }
    }

    /// <summary>
    /// 正在加载场景
    /// </summary>
    public Scene LoadingScene
    {
        get
        {
            // Set once a load claims the loader, and reset to Scene.None when that load completes.
            return this._loadingScene;
        }
    }

    /// <summary>
    /// 当前场景
    /// </summary>
    public Scene CurrentScene
    {
        get
        {
            // The coroutine sets this after the bundle loads but before the scene finishes
            // loading; additive switches to an already registered root set it immediately.
            return this._currentScene;
        }
    }

    /// <summary>
    /// 最后加载的场景
    /// </summary>
    public Scene LastLoadedScene
    {
        get
        {
            // Holds the scene that was current before the latest switch; Scene.None is replaced by
            // Scene.StartScene.
            return this._lastLoadedScene;
        }
    }

    /// <summary>
    /// SceneManager单例
    /// </summary>
    public static SceneManager Instance
    {
        get
        {
            // Not created until first accessed.
            if (_instance == null)
            {
                _instance = new SceneManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 异步加载场景
    /// </summary>
    /// <param name="sceneName"></param>
    public void LoadSceneAsync(Scene sceneName)
    {
        // Passes no progress or finish callbacks.
        LoadSceneAsync(sceneName, null, null);
    }

    /// <summary>
    /// 异步加载场景
    /// </summary>
    /// <param name="sceneName"></param>
    /// <param name="progressHandle"></param>
    /// <param name="finishHandle"></param>
    public void LoadSceneAsync(Scene sceneName, System.Action<float> progressHandle, System.Action finishHandle)
    {
        // Goes through LoadingScene with no tip overlay. Because useLoadingScene later forces
        // additive mode, the target is added on top of LoadingScene, which is unloaded afterwards.
        this.LoadScene(sceneName, progressHandle, finishHandle, false, true, false);
    }

    /// <summary>
    /// 同步加载场景
    /// 注: 如没有ProgressHandle, 直接使用LoadScene(Scene sceneName)
    /// </summary>
    /// <param name="sceneName"></param>
    /// <param name="progressHandle"></param>
    /// <param name="showLoadingTip">是否自动显示&隐藏LoadingTip</param>
    /// <param name="finishHandle"></param>
    public void LoadSceneSync(Scene sceneName, System.Action<float> progressHandle, bool showLoadingTip, System.Action finishHandle)
    {
        // Skips LoadingScene and loads the target in single mode, replacing open scenes. The load
        // still runs in the coroutine, so finishHandle is called on a later frame.
        this.LoadScene(sceneName, progressHandle, finishHandle, showLoadingTip, false, false);
    }

    /// <summary>
    /// 读取场景
    /// </summary>
    /// <param name="sceneName"></param>
    public void LoadSceneBySetting(Scene sceneName, System.Action<float> progressHandle, System.Action finishHandle)
    {
        // 以后强制使用LoadingScene
        var useLoadingScene = true;
        // With isAdditive false, the request goes to LoadScene with the tip flag on and the
        // LoadingScene route.
        var isAdditive = false;

        // 只显示UI
        if (isAdditive)
        {
            // Adapts finishHandle to the additive callback, which passes a root object that is
            // ignored here.
            this.LoadSceneAdditive(sceneName, useLoadingScene, (GameObject sceneRootGO) =>
            {
                if (finishHandle != null)
                {
                    finishHandle();
                }
            }, true);
        }
        else
        {
            this.LoadScene(sceneName, progressHandle, finishHandle, true, useLoadingScene, isAdditive);
        }
    }

    /// <summary>
    /// Switches to sceneName while keeping other scene roots in memory. A registered live root is
    /// reused by swapping active flags. Otherwise the scene is loaded additively without
    /// LoadingScene, and the same activation runs once loading completes.
    /// </summary>
    public void LoadSceneAdditive(Scene sceneName, bool useLoadingScene, Action<GameObject> finishHandle, bool hidePrevScene = true, bool showLoadingAnim = true)
    {
        // 防止重复加载Scene操作
        if (sceneName == this._currentScene)
        {
            // Asking for the current scene re-runs activation and notifications without changing
            // _lastLoadedScene.
            OnLoadSceneAdditiveCallBack(finishHandle, hidePrevScene);
            return;
        }

        GameObject sceneRootGO;
        // The != null check uses the engine's overloaded equality, so a destroyed root counts as
        // missing and the scene gets reloaded.
        if (this._loadedSceneGODic.TryGetValue(sceneName, out sceneRootGO) && sceneRootGO != null)
        {
            // Shifts the current scene into last before switching, with the same
            // None-to-StartScene substitution the coroutine uses.
            this._lastLoadedScene = this._currentScene;
            if (this._lastLoadedScene == Scene.None)
            {
                this._lastLoadedScene = Scene.StartScene;
            }
            this._currentScene = sceneName;
            OnLoadSceneAdditiveCallBack(finishHandle, hidePrevScene);
        }
        else
        { // 尚未加载过
            // Loads with useLoadingScene false and loadAdditive true, so no scenes are unloaded.
            // The callback runs after the coroutine has set _currentScene to sceneName, so
            // activation works only if that scene's root registered through OnSceneAwake during
            // loading.
            this.LoadScene(sceneName, null, ()=>
            {
                OnLoadSceneAdditiveCallBack(finishHandle, hidePrevScene);
            }, showLoadingAnim, false, true);
        }
    }

    /// <summary>
    /// Activates the current scene's root, notifies listeners, then tells the previous root it is
    /// exiting and may hide it. finishHandle receives the current root, or null if none is
    /// registered.
    /// </summary>
    private void OnLoadSceneAdditiveCallBack(Action<GameObject> finishHandle, bool hidePrevScene)
    {
        GameObject sceneRootGO;
        this._loadedSceneGODic.TryGetValue(this._currentScene, out sceneRootGO);
        // When no live root exists, sceneRootGO ends up null; nothing is activated, and that null
        // is what finishHandle receives.
        if (this._loadedSceneGODic.TryGetValue(this._currentScene, out sceneRootGO) && sceneRootGO != null)
        {
            BaseSceneController baseSceneController = sceneRootGO.GetComponent<BaseSceneController>();
            if(baseSceneController != null)
            {
                // Called before SetActive(true), so the controller hook runs while the root may
                // still be inactive.
                baseSceneController.OnEnterAdditiveScene();
            }
            sceneRootGO.SetActive(true);
            // Awake listeners fire here as well as from OnSceneAwake, so they must tolerate
            // several calls for the same scene.
            this.DispatchLoadSceneAwakeDelegate(this._currentScene, sceneRootGO);
        }

        GameObject lastSceneRootGO;
        if (this._loadedSceneGODic.TryGetValue(this._lastLoadedScene, out lastSceneRootGO) && lastSceneRootGO != null)
        {
            BaseSceneController baseSceneController1 = lastSceneRootGO.GetComponent<BaseSceneController>();
            if (baseSceneController1 != null)
            {
                baseSceneController1.OnExitAdditiveScene();
            }
            // The LoadingScene root is never hidden here, because the transfer-panel callback in
            // the loading coroutine unloads that scene separately.
            if (hidePrevScene && this._lastLoadedScene != Scene.LoadingScene)
            {
                lastSceneRootGO.SetActive(false);
            }
        }

        if (finishHandle != null)
        {
            finishHandle(sceneRootGO);
        }
    }

    /// <summary>
    /// 添加加场景代理
    /// </summary>
    /// <param name="handle"></param>
    public void AddLoadSceneDelegate(LoadSceneDelegate handle)
    {
        // Duplicates are allowed; a handle added twice is called twice, and each Remove takes out
        // one occurrence.
        this._onLoadSceneHandle.Add(handle);
    }

    /// <summary>
    /// 移除加场景代理
    /// </summary>
    /// <param name="handle"></param>
    public void RemoveLoadSceneDelegate(LoadSceneDelegate handle)
    {
        this._onLoadSceneHandle.Remove(handle);
    }

    /// <summary>
    /// 派发加载场景代理
    /// </summary>
    /// <param name="prevScene"></param>
    /// <param name="loadScene"></param>
    private void DispatchLoadSceneDelegate(Scene prevScene, Scene loadScene)
    {
        try
        {
            // Iterates the live list inside a single try. If one handle throws, the rest are
            // skipped. A handle that adds or removes handles during the call makes the enumerator
            // throw, which is also logged.
            foreach (var handle in this._onLoadSceneHandle)
            {
                handle(prevScene, loadScene);
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 添加加场景结束代理
    /// </summary>
    /// <param name="handle"></param>
    public void AddLoadSceneAwakeDelegate(LoadSceneAwakeDelegate handle)
    {
        this._onLoadSceneAwakeHandle.Add(handle);
    }

    /// <summary>
    /// 移除场景结束代理
    /// </summary>
    /// <param name="handle"></param>
    public void RemoveLoadSceneAwakeDelegate(LoadSceneAwakeDelegate handle)
    {
        this._onLoadSceneAwakeHandle.Remove(handle);
    }

    /// <summary>
    /// 派发加场景场景代理
    /// </summary>
    /// <param name="sceneName"></param>
    /// <param name="sceneRootGO"></param>
    private void DispatchLoadSceneAwakeDelegate(Scene sceneName, GameObject sceneRootGO)
    {
        // Iterates a copy, so handlers may subscribe or unsubscribe during dispatch; each call has
        // its own try, so one failure does not stop the others.
        List<LoadSceneAwakeDelegate> tempOnLoadSceneAwakeHandle = new List<LoadSceneAwakeDelegate>(_onLoadSceneAwakeHandle);
        foreach (var handle in tempOnLoadSceneAwakeHandle)
        {
            try
            {
                handle(sceneName, sceneRootGO);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        // Raised after all listeners with no arguments; subscribers needing the scene or root must
        // use the delegate list instead.
        EventDispatcher.Instance.DispatchEvent((int)EventID.DISPATCH_LOAD_SCENE_AWAKE);
    }
    #endregion

    #region SceneManager
    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="sceneName"></param>
    public void LoadScene(string sceneName)
    {
        // Loads by name in single mode without waiting. It is used for StartScene and
        // LoadingScene, which skip bundle loading.
        this.LoadScene(sceneName, false, false);
    }

    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="sceneName">场景名</param>
    /// <param name="isAdditive">场景状态: true叠加方式, false单一场景</param>
    /// <param name="async">是否异步</param>
    /// <returns></returns>
    private AsyncOperation LoadScene(string sceneName, bool isAdditive, bool async)
    {
        AsyncOperation result = null;
        // Single closes every open scene first; Additive keeps them open alongside the new one.
        LoadSceneMode loadMode = isAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single;
        // Either branch returns the AsyncOperation from the engine's LoadSceneAsync, so callers
        // can poll isDone and progress.
        if (async)
        {
            result = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, loadMode);
        }
        else
        {
            result = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName, loadMode);
        }
        return result;
    }
    #endregion

    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="sceneName"></param>
    /// <param name="progressHandle">LoadingScene加载进度</param>
    /// <param name="finishHandle">loadingScene加载结束, 并非是sceneName场景加载结束</param>
    /// <param name="showLoadingTip"></param>
    /// <param name="useLoadingScene"></param>
    /// <param name="loadAdditive">loadingScene是否附加方式加载, 如果useLoadingScene=false则在sceneName使用这个标识</param>
    public void LoadScene(Scene sceneName, Action<float> progressHandle, Action finishHandle, bool showLoadingTip, bool useLoadingScene, bool loadAdditive)
    {
        // Scene and coroutine calls are marshalled to the main thread, so this method returns
        // before any loading starts.
        Loom.QueueOnMainThread(() =>
        {
            // StartScene bypasses the coroutine: no bundle load, state update, events or
            // unloading, and neither callback is ever called.
            if (sceneName == Scene.StartScene) // 加载启动游戏界面
            {
                this.LoadScene(sceneName.ToString());
                return;
            }

            // The tip overlay appears only on the direct route; the coroutine hides it at the end
            // on both routes.
            if (!useLoadingScene && showLoadingTip)
            {
                UIManager.Instance.ShowLoadingTipAnim(Scene.LoadingScene.ToString());
            }

            Loom.Instance.StartUnityStartCoroutine(this.DelayLoadSceneBundle(sceneName, progressHandle, finishHandle, useLoadingScene, loadAdditive));
        });
    }

    /// <summary>
    /// 延时加载场景
    /// </summary>
    /// <param name="sceneName"></param>
    /// <param name="progressHandle"></param>
    /// <param name="finishHandle"></param>
    /// <param name="useLoadingScene">使用LoadingScene</param>
    /// <param name="loadAdditive"></param>
    /// <returns></returns>
    private IEnumerator DelayLoadSceneBundle(Scene sceneName, Action<float> progressHandle, Action finishHandle, bool useLoadingScene, bool loadAdditive)
    {
        // Serializes loads by polling every 0.1 s while another load runs or its operation is
        // still cached. A second request for the scene already loading is dropped, and its
        // finishHandle never runs. Example: two quick calls for MainScene; the second sees
        // _loadingScene == MainScene and exits.
        while (this._isLoadingScene || this._cacheLoadingSceneAsyncOp != null)
        {
            if (sceneName == this._loadingScene)
            {
                DYLogger.LogWarning("当前正在加载该场景, 不需重复加载: " + this._loadingScene);
                yield break;
            }
            yield return new WaitForSeconds(0.1f);
        }
        // Claims the loader; the flag stays true until after finishHandle has run at the end.
        this._isLoadingScene = true;
        this._loadingScene = sceneName;
        this._startLoadSceneTime = Time.time;
        // Unless the release type is High, cached assets are freed before every load, trading
        // reload time for memory.
        if (ResourceManager.Instance.CurReleaseBundleType != ResourceManager.ReleaseBundleType.High)
        {
            AssetManager.Instance.Release();
        }
        // Gathered before anything is unloaded. The list holds only dependencies not yet done, and
        // excludes the scene bundle itself.
        List<string> allBundles = this.GetUnLoadedSceneBundle(sceneName);
        // 使用LoadingScene
        if (useLoadingScene)
        {
            string activeSceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            if (activeSceneName != Scene.LoadingScene.ToString())
            {
                // Single mode closes every open scene, including the one being left, so only
                // LoadingScene remains.
                this.LoadScene(Scene.LoadingScene.ToString());
            }
            // Polls until LoadingScene is active; an active scene with an empty name ends the wait
            // early.
            while (!string.IsNullOrEmpty(activeSceneName) && activeSceneName != Scene.LoadingScene.ToString())
            {
                yield return new WaitForSeconds(0.1f);
                activeSceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            }

            // Adds one for the scene bundle itself. Example: three pending dependencies give a
            // total of 4, sent both as an event and to the LoadingScene controller.
            EventDispatcher.Instance.DispatchEvent((int)EventID.TOTAL_LOAD_BUNDLE_NUM, null, new object[] { allBundles.Count + 1 });
            // Relies on LoadingScene's root having registered through OnSceneAwake by the time
            // that scene is active.
            LoadingSceneController loadingSceneController = this.GetSceneRootGO(Scene.LoadingScene).GetComponent<LoadingSceneController>();
            loadingSceneController.SetAllLoadBundleNum(allBundles.Count + 1);
            bool unloadSceneDone = false;
            // With false, this disposes the bundles of the last and current scenes, except those
            // the target needs. It then waits for ResourceManager's release coroutine to report
            // done.
            this.UnloadScene(false, () =>
            {
                unloadSceneDone = true;
            });
            while (!unloadSceneDone)
            {
                yield return null;
            }
        }

        DYLogger.Log("begin load scene : " + sceneName + " Time: " + Time.realtimeSinceStartup);
        // At this point _currentScene is still the scene being left, so listeners get (old,
        // target).
        this.DispatchLoadSceneDelegate(this._currentScene, this._loadingScene);
        bool loadSceneDone = false;
        // A null bundle only logs an error; loadSceneDone stays false, and the wait below keeps
        // polling.
        yield return ResourceManager.Instance.LoadAssetBundleAsync(this.GetSceneBundleName(sceneName), (AssetBundleData bundle) =>
        {
            if (bundle != null)
            {
                loadSceneDone = true;
            }
            else
            {
                DYLogger.LogError("Load scene bundle error! scene = " + sceneName);
            }
        });
        while (!loadSceneDone)
        {
            yield return new WaitForSeconds(0.1f);
        }

        // Records the scene being left before the switch; UnloadScene reads this field to find
        // bundles to dispose.
        this._lastLoadedScene = _currentScene;
        if (this._lastLoadedScene == Scene.None)
        {
            this._lastLoadedScene = Scene.StartScene;
        }

        // Set before the scene finishes loading, so the UnloadScene(true) call below keeps the new
        // scene's bundles.
        this._currentScene = this._loadingScene;
        AsyncOperation ao = null;
        if (useLoadingScene)
        {
            // On the LoadingScene route the target is always added beside LoadingScene, overriding
            // the caller's flag.
            loadAdditive = true;
        }
        ao = this.LoadScene(sceneName.ToString(), loadAdditive, true);

        // Cached so that coroutines waiting at the top stay blocked until this is cleared near the
        // end.
        this._cacheLoadingSceneAsyncOp = ao;
        // progressHandle receives ao.progress once per frame, only while the operation is not
        // done, so no call is made at completion.
        while (ao != null && !ao.isDone)
        {
            if (progressHandle != null)
            {
                progressHandle(ao.progress);
            }

            yield return null;
        }

        // After a single-mode load, only the last scene's bundles that the new scene doesn't share
        // are disposed; no wait for completion.
        if (!loadAdditive)
        {
            this.UnloadScene(true);
        }
        // Makes the target the active scene, which matters in additive mode where LoadingScene
        // would otherwise stay active. Scene enum member names must match the built scene names
        // for GetSceneByName to find it.
        UnityEngine.SceneManagement.SceneManager.SetActiveScene(UnityEngine.SceneManagement.SceneManager.GetSceneByName(this._loadingScene.ToString()));

        // Delays the finish event to the end of the current frame.
        yield return new WaitForEndOfFrame();
        EventDispatcher.Instance.DispatchEvent((int)EventID.LOAD_SCENE_FINISH, null, new object[] { this._loadingScene });

        UIManager.Instance.HideLoadingTipAnim(Scene.LoadingScene.ToString());
        this._cacheLoadingSceneAsyncOp = null;
        // Reset so that LoadingScene reads Scene.None between loads.
        this._loadingScene = Scene.None;
        if (useLoadingScene)
        {
            // Inside the panel callback, if no new load has started, LoadingScene is unloaded
            // asynchronously and the panel hides once that completes. If a new load is already
            // running, LoadingScene is left open and the panel just hides.
            UIManager.Instance.GlobalCanvas.ShowGlobalTransferPanel(true, (a) =>
            {
                if (!this._isLoadingScene)
                {
                    AsyncOperation tempAO = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(Scene.LoadingScene.ToString());
                    Action tempUpdate = null;
                    // Declared null first so the lambda can refer to itself and unregister from
                    // Loom's update list once the unload is done.
                    tempUpdate = () =>
                    {
                        if (tempAO != null && !tempAO.isDone)
                        {
                            return;
                        }
                        Loom.Instance.RemoveUpdate(tempUpdate);
                        UIManager.Instance.GlobalCanvas.ShowGlobalTransferPanel(false, null);
                    };
                    Loom.Instance.RegisterUpdate(tempUpdate);
                }
                else
                {
                    UIManager.Instance.GlobalCanvas.ShowGlobalTransferPanel(false, null);
                }
            });
        }
        // finishHandle runs while _isLoadingScene is still true; the flag clears only after it
        // returns.
        if (finishHandle != null)
        {
            finishHandle();
        }
        this._isLoadingScene = false;
        DYLogger.Log("End load scene : " + sceneName + " Time: " + Time.realtimeSinceStartup + " " + useLoadingScene + " " + _startLoadSceneTime);
    }

    /// <summary>
    /// 进度处理
    /// </summary>
    /// <param name="operation"></param>
    /// <param name="progressHandle"></param>
    /// <param name="finishHandle"></param>
    /// <returns></returns>
    private IEnumerator ProgressHandler(AsyncOperation operation, Action<float> progressHandle, Action finishHandle)
    {
        // The do-while reports progress at least once, then every 0.1 s until done. Exceptions
        // from either callback are logged instead of ending the coroutine.
        do
        {
            try
            {
                if (progressHandle != null)
                {
                    progressHandle(operation.progress);
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            yield return new WaitForSeconds(0.1f);
        } while (!operation.isDone);

        try
        {
            if (finishHandle != null)
            {
                finishHandle();
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 卸载场景
    /// </summary>
    /// <param name="LoadSceneFinish">LoadSceneFinish 卸载之前的场景及相关依赖, false, 卸载之前和正在加载的场景及依赖. true可能内存消耗大</param>
    /// <param name="unLoadDone"></param>
    private void UnloadScene(bool LoadSceneFinish, System.Action unLoadDone = null)
    {
        // 卸载场景的依赖项, idx小->大 卸载顺序: 由子到父, 依赖项->自己
        List<string> unloadAssetBundles = new List<string>();
        // Builds disposal lists from ResourceManager's dependency lists, reversed, with the scene
        // bundle appended. Scene.None and Scene.LoadingScene are never added, so LoadingScene's
        // bundle is not disposed here.
        if (this._lastLoadedScene != Scene.None && this._lastLoadedScene != Scene.LoadingScene)
        {
            // 添加依赖过的场景
            int i = 0;
            List<string> dependencies = ResourceManager.Instance.GetAssetBundleDependencies(this.GetSceneBundleName(this._lastLoadedScene), true);
            for (i = dependencies.Count - 1; i >= 0; i--)
            {
                if (!unloadAssetBundles.Contains(dependencies[i]))
                {
                    unloadAssetBundles.Add(dependencies[i]);
                }
            }

            unloadAssetBundles.Add(this.GetSceneBundleName(this._lastLoadedScene));
        }

        // Collected in the same way for the current scene; used either as extra bundles to dispose
        // or as bundles to keep.
        List<string> currentAssetBundles = new List<string>();
        if (this._currentScene != Scene.None && this._currentScene != Scene.LoadingScene)
        {
            // 添加依赖过的场景
            int i = 0;
            List<string> dependencies = ResourceManager.Instance.GetAssetBundleDependencies(this.GetSceneBundleName(this._currentScene), true);
            for (i = dependencies.Count - 1; i >= 0; i--)
            {
                if (!currentAssetBundles.Contains(dependencies[i]))
                {
                    currentAssetBundles.Add(dependencies[i]);
                }
            }

            currentAssetBundles.Add(this.GetSceneBundleName(this._currentScene));
        }

        // false (loading not yet finished): dispose the last and current scenes' bundles except
        // those the target needs. The merged list may name a bundle twice when both scenes share
        // it.
        if (!LoadSceneFinish)
        {
            List<string> waitLoadAssetBundles = new List<string>();
            if (this._loadingScene != Scene.None && this._loadingScene != Scene.LoadingScene)
            {
                // 添加依赖过的场景
                int i = 0;
                List<string> dependencies = ResourceManager.Instance.GetAssetBundleDependencies(this.GetSceneBundleName(this._loadingScene), true);
                for (i = dependencies.Count - 1; i >= 0; i--)
                {
                    if (!waitLoadAssetBundles.Contains(dependencies[i]))
                    {
                        waitLoadAssetBundles.Add(dependencies[i]);
                    }
                }
                waitLoadAssetBundles.Add(this.GetSceneBundleName(this._loadingScene));
            }

            unloadAssetBundles.AddRange(currentAssetBundles);
            for (int i = unloadAssetBundles.Count - 1; i >= 0; i--)
            {
                if (waitLoadAssetBundles.Contains(unloadAssetBundles[i]))
                {
                    unloadAssetBundles.RemoveAt(i);
                }
            }
        }
        else
        {
            // true (loading finished): dispose the last scene's bundles except those the new
            // current scene uses. Example: last has [x,y] and current has [y,z]; the list
            // [y,x,last] becomes [x,last].
            for (int i = unloadAssetBundles.Count - 1; i >= 0; i--)
            {
                if (currentAssetBundles.Contains(unloadAssetBundles[i]))
                {
                    unloadAssetBundles.RemoveAt(i);
                }
            }
        }

        // Runs from the end, so the scene bundle is disposed first, then its dependencies in the
        // order ResourceManager returned them. Example: [x,last] disposes last, then x.
        for (int i = unloadAssetBundles.Count - 1; i >= 0; i--)
        {
            ResourceManager.Instance.DisposeAssetBundle(unloadAssetBundles[i], false, false);
        }

        // unLoadDone is passed to the release coroutine; callers that wait on it, like the loading
        // coroutine, block until it is invoked.
        Loom.Instance.StartCoroutine(ResourceManager.Instance.ReleaseDisposedAssetBundle(unLoadDone));
    }

    /// <summary>
    /// 获取场景AssetBundle名
    /// </summary>
    /// <param name="sceneName"></param>
    /// <returns></returns>
    private string GetSceneBundleName(Scene sceneName)
    {
        string result = string.Empty;
        // On a miss, TryGetValue sets result to null, so an unmapped scene such as Scene.None
        // yields null after logging.
        if (!this._sceneBundleNameDic.TryGetValue(sceneName, out result))
        {
            DYLogger.LogError("GetSceneBundleName Fail, scene=" + sceneName);
        }
        return result;
    }

    /// <summary>
    /// 在SceneController的Awake方法中进行记录
    /// </summary>
    /// <param name="sceneRealName"></param>
    /// <param name="sceneRootGO"></param>
    public void OnSceneAwake(string sceneRealName, GameObject sceneRootGO)
    {
        // Scene controllers call this from Awake to register their root under the enum value
        // parsed from the scene name.
        if(null == sceneRootGO)
        {
            DYLogger.LogError("该场景根节点不能为null " + sceneRealName);
            return;
        }
        try
        {
            // Enum.Parse is case-sensitive; a name that isn't a Scene member throws, is logged
            // below, and the root is not registered.
            Scene scene = (Scene)Enum.Parse(typeof(Scene), sceneRealName);
            GameObject tempGO;
            if (_loadedSceneGODic.TryGetValue(scene, out tempGO))
            {
                // A different live root already registered for this scene is destroyed, so only
                // the newest root is kept.
                if (null != tempGO && tempGO != sceneRootGO)
                {
                    UnityEngine.Object.Destroy(tempGO);
                }

                _loadedSceneGODic[scene] = sceneRootGO;
            }
            else
            {
                _loadedSceneGODic.Add(scene, sceneRootGO);
            }
            // Listeners hear about every registration, including re-registrations after a reload.
            this.DispatchLoadSceneAwakeDelegate(scene, sceneRootGO);
        }
        catch (Exception e)
        {
            DYLogger.LogError(e);
        }
    }

    /// <summary>
    /// 在SceneController的OnDestroy方法中进行记录
    /// </summary>
    /// <param name="sceneRealName"></param>
    /// <param name="sceneRootGO"></param>
    public void OnSceneDestroy(string sceneRealName, GameObject sceneRootGO)
    {
        // A name outside Scene makes Enum.Parse throw to the caller, since nothing here catches
        // it; removing an absent key does nothing.
        Scene scene = (Scene)Enum.Parse(typeof(Scene), sceneRealName);
        _loadedSceneGODic.Remove(scene);
    }

    public GameObject GetSceneRootGO(Scene sceneName)
    {
        GameObject sceneRootGO = null;
        // Scene.None is never a key; an unregistered scene also gives null.
        if (Scene.None != sceneName)
        {
            _loadedSceneGODic.TryGetValue(sceneName, out sceneRootGO);
        }
        return sceneRootGO;
    }

    /// <summary>
    /// 获取场景中未加载完毕Bundle
    /// </summary>
    /// <param name="sceneName"></param>
    /// <returns></returns>
    private List<string> GetUnLoadedSceneBundle(Scene sceneName)
    {
        string assetBundleName = this.GetSceneBundleName(sceneName);
        // The scene bundle itself is not in this list, which is why the coroutine adds one to its
        // count.
        List<string> dependencies = ResourceManager.Instance.GetAssetBundleDependencies(assetBundleName, true);
        AssetBundleData assetBundleData = null;
        // Removes entries backwards so later indices stay valid; entries whose bundle data reports
        // IsDone are dropped.
        for (int i = dependencies.Count - 1; i >= 0; i--)
        {
            assetBundleData = ResourceManager.Instance.GetAssetBundleData(dependencies[i]);
            if (assetBundleData.IsDone)
            {
                dependencies.RemoveAt(i);
            }
        }
        return dependencies;
    }

    /// <summary>
    /// 设置等待加载场景延时
    /// </summary>
    /// <param name="delay"></param>
    public void SetWaitLoadingSceneDelay(float delay)
    {
        // Stored as given, with no range check.
        this._waitLoadingSceneDelay = delay;
    }
}
