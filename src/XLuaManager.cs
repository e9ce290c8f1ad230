/*
 * A singleton MonoBehaviour that runs the xLua environment for the whole game. DoInit creates the
 * LuaEnv, loads every script from the "xlua" asset bundle into a dictionary and adds a loader that
 * serves require calls from it. It then runs the main script in its own table and calls that
 * script's start function. Update runs Lua garbage collection and ticks on fixed intervals.
 * OnDestroy calls the script's ondestroy function. The event methods pass straight through to
 * EventDispatcher.Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;
/// <summary>
/// xlua管理器， 负责xlua脚本的加载， 关闭
/// </summary>
public class XLuaManager : MonoBehaviour, IManager, IEventDispatcher
{
    /// <summary>
    /// Both intervals are in seconds and are compared against Time.time in Update.
    /// </summary>
    internal const float GCInterval = 60;
    internal const float TickInterval = 1;
    const string kXluaFileDir = "Framework/XLua/Lua";
    /// <summary>
    /// The lowercase path prefix that script asset names carry inside the bundle. Lookups build
    /// keys from this prefix, a lowercased script name and the extension.
    /// </summary>
    const string kXluaFilePath = "assets/framework/xlua/lua/";
    const string kXluaFileExtension = ".bytes";

    static XLuaManager _instance;

    private XLuaManager() { }

    public static XLuaManager Instance
    {
        get
        {
            if (null == _instance)
            {
                // The first access creates a persistent GameObject that survives scene loads and
                // holds the only instance.
                var goTmp = new GameObject("#XLuaManager");
                DontDestroyOnLoad(goTmp);
                _instance = goTmp.AddComponent<XLuaManager>();
            }

            return _instance;
        }
    }

    internal LuaEnv _luaEnv;
    internal float _lastGCTime;
    internal float _lastTickTime;
    LuaTable _mainLuaSctipt = null;
    Action _luaStart = null;
    Action _luaOnDestroy = null;

    /// <summary>
    /// 当前xluaenv
    /// </summary>
    public LuaEnv CurLuaEnv { get { return _luaEnv; } }

    Dictionary<string,TextAsset> _cachedLuaScriptAssetsDic 
    { 
        get ; set ; 
    }

    public IManager Init()
    {
        return Instance;
    }

    public void Init(Action initCallback)
    {
        StartCoroutine(DoInit(initCallback));
    }

    IEnumerator DoInit(Action initCallback)
    { 
        // The environment exists before the loader is added, and the loader must be ready before
        // the main script runs.
        _luaEnv = new LuaEnv();

        yield return StartCoroutine(InitXluaLoader());

        try
        {
            LoadMainLuaScript(); 
        }
        catch (Exception e)
        {
            // A failure in the main script is logged, and the init callback still runs.
            DYLogger.LogError("XLuaManager Init fail! \n" + e);
        }

        if (null != initCallback)
        {
            initCallback();
        }

        yield break;
    }

    IEnumerator InitXluaLoader()
    {
        var scriptBundleName = Util.GetAssetBundleFilePath("xlua");
        AssetBundle scriptBundle = null;
        //先加载script所在ab
        yield return StartCoroutine(Util.GetWWWFile(scriptBundleName, null, (scripWWW) =>
        {
            if (string.IsNullOrEmpty(scripWWW.error))
            {
                scriptBundle = scripWWW.assetBundle;
            }
            else
            {
                DYLogger.LogError("load scripBundleFile fail, err= " + scripWWW.error);
            }
        }));

        //再读取script存入缓存区
        if (null != scriptBundle)
        {
            try
            {
                _cachedLuaScriptAssetsDic = new Dictionary<string, TextAsset>();

                // Every asset in the bundle is cached under the name the bundle reports for it. A
                // script missing from the bundle is only found out when it is looked up.
                var assetNames = scriptBundle.GetAllAssetNames();
                for (int i = 0, iMax = assetNames.Length; i < iMax; ++i)
                {
                    var scriptName = assetNames[i];
                    _cachedLuaScriptAssetsDic.Add(scriptName, scriptBundle.LoadAsset<TextAsset>(scriptName));
                }

                // Unload(false) frees the bundle but keeps the TextAssets already loaded into the
                // dictionary.
                scriptBundle.Unload(false);

                //设置重定向
                _luaEnv.AddLoader((ref string filepath) =>
                {
                    TextAsset scriptAsset = null;
                    // require("ui.main") looks up "assets/framework/xlua/lua/ui.main.bytes". Dots
                    // are not turned into folders, and the name is lowercased first.
                    _cachedLuaScriptAssetsDic.TryGetValue(System.IO.Path.Combine(kXluaFilePath, filepath.ToLower() + kXluaFileExtension), out scriptAsset);

                    if (null == scriptAsset)
                    {
                        DYLogger.LogError("Get lua file fail, filePath=" + filepath);
                    }

                    // Returning null means this loader has no file for the name, so xLua reports
                    // the require as failed if no other loader finds it.
                    return null != scriptAsset ? scriptAsset.bytes : null;
                });
            }
            catch (Exception e)
            {
                DYLogger.LogError("InitXluaLoader fail! \n" + e);
            }

            yield return null;
        }

    }

    /// <summary>
    /// 导入主要lua脚本
    /// </summary>
    void LoadMainLuaScript()
    {
        _mainLuaSctipt = _luaEnv.NewTable();
        // 为每个脚本设置一个独立的环境，可一定程度上防止脚本间全局变量、函数冲突
        LuaTable meta = _luaEnv.NewTable();
        // Reads the script cannot find in its own table fall back to the Lua globals, while its
        // global writes stay in _mainLuaSctipt.
        meta.Set("__index", _luaEnv.Global);
        _mainLuaSctipt.SetMetaTable(meta);
        // Only the C# handle to the metatable is released; the metatable stays attached.
        meta.Dispose();

        //传入更多约定的对象
        _mainLuaSctipt.Set("self", this);

        // Looks up "assets/framework/xlua/lua/mainlua.bytes" and runs it with _mainLuaSctipt as
        // its environment.
        LoadLuaScript("Mainlua", ref _mainLuaSctipt);

        _mainLuaSctipt.Get("start", out _luaStart);
        // These lookups find only functions the script defined itself or that are reachable
        // through the globals fallback. If one is missing, its delegate stays null and is skipped.
        _mainLuaSctipt.Get("ondestroy", out _luaOnDestroy);

        if (null != _luaStart)
        {
            _luaStart();
        }    
    }

    /// <summary>
    /// 载入指定lua文件
    /// <param name="scriptName"></param>
    /// <param name="luaTable">lua table扔计划</param>
    /// </summary>
    public bool LoadLuaScript(string scriptName, ref LuaTable luaTable)
    {
        bool isSuccess = false;
        TextAsset scriptAsset = null;
        // Builds the same key format as the require loader. For example, "Mainlua" becomes
        // "assets/framework/xlua/lua/mainlua.bytes".
        var filePath = string.Format("{0}{1}", kXluaFilePath + scriptName.ToLower(), kXluaFileExtension);
        _cachedLuaScriptAssetsDic.TryGetValue(filePath, out scriptAsset);

        if (null != scriptAsset)
        {
            // The chunk name is the given script name, and the code runs inside luaTable as its
            // environment.
            _luaEnv.DoString(scriptAsset.text, scriptName, luaTable);
            isSuccess = true;
        }
        else
        {
            DYLogger.LogError("get lua script fail!, scriptName=" + scriptName);
        }

        return isSuccess;
    }

    #region IEventDispatcher Impl

    public void DispatchEvent(string eventName)
    {
        // Passes a null response, and params gives an empty argument array.
        DispatchEvent(eventName, null);
    }

    public void DispatchEvent(string eventName, Action<object> response, params object[] args)
    {
        EventDispatcher.Instance.DispatchEvent(eventName, response, args);
    }

    public void RegistEvent(string eventName, EventDispatcherDelegate handler)
    {
        EventDispatcher.Instance.RegistEvent(eventName, handler);
    }

    public bool RemoveEvent(string eventName, EventDispatcherDelegate handler)
    {
        return EventDispatcher.Instance.RemoveEvent(eventName, handler);
    }

    #endregion

    void Update()
    {
        // Does nothing until DoInit has created the environment.
        if (null == _luaEnv)
        {
            return;
        }

        // Collection runs on the first frame where more than 60 seconds have passed since the last
        // run, so the actual gap is slightly longer than the interval.
        if (Time.time - _lastGCTime > GCInterval)
        {
            _luaEnv.GC();
            _lastGCTime = Time.time;
        }

        if (Time.time - _lastTickTime > TickInterval)
        {
            _luaEnv.Tick();
            _lastTickTime = Time.time;
        }
    }

    void OnDestroy()
    {
        if (null != _luaOnDestroy)
        {
            _luaOnDestroy();
        }
        // Only the reference is dropped; Update then stops working because it sees a null
        // environment.
        _luaEnv = null;
    }

    #region IReset
    public void Reset()
    {
 
    }
    #endregion
}
