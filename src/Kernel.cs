using System;
using System.Collections;
using UnityEngine;
using Sproto;

/// <summary>
/// 游戏内核: starts the framework in order (Init), owns the login state, the server clock and the
/// entry into the game scenes. Lives on a DontDestroyOnLoad GameObject so it sees the application
/// quit and focus messages.
/// Login: SDK account -> connect -> system_login (system_token_login with the saved token when
/// reconnecting) -> "event_loginSys" -> MainScene once the player's base info has arrived, or the
/// battle scene through gameplay_startup when the server says the player is in a battle.
/// </summary>
public class Kernel : MonoBehaviour
{
    public enum GameFrameRate
    {
        k30,
        k45,
        k60,
    }

    const string kFrameRatePrefKey = "game_frame_rate";
    /// <summary>
    /// The server's success code for system_login / system_token_login.
    /// </summary>
    const long kLoginSucceed = 1;
    const int kApplicationQuitEventID = 10001;

    static Kernel _instance;

    public static Kernel Instance
    {
        get
        {
            if (null == _instance)
            {
                GameObject go = new GameObject("Kernel");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<Kernel>();
            }
            return _instance;
        }
    }

    IManager[] _managers;
    bool _isPlayerLogined = false;
    bool _isReconnectBattle = false;
    bool _isLogining = false;
    bool _isReconnecting = false;
    /// <summary>
    /// Set after a login that did not land in a battle: the next base info opens the main scene.
    /// </summary>
    bool _enterMainSceneOnBaseInfo = false;
    /// <summary>
    /// Base info counted since the login request went out (it may come before the login reply).
    /// </summary>
    bool _hasBaseInfoSinceLogin = false;
    string _loginToken = null;
    SelvavioSDKHelper.UserInfoData _userInfo = null;
    GameFrameRate _curFrameRateMode = GameFrameRate.k60;

    public bool IsPlayerLogined
    {
        get { return _isPlayerLogined; }
    }

    public bool IsReconnectBattle
    {
        get { return _isReconnectBattle; }
    }

    /// <summary>
    /// 服务器时间（秒）
    /// </summary>
    public int LogicTime
    {
        get { return NetworkManager.Instance.LogicTime; }
    }

    public GameFrameRate CurFrameRateMode
    {
        get { return _curFrameRateMode; }
    }

    #region 初始化
    public void Init(Action onInit)
    {
        StartCoroutine(DoInit(onInit));
    }

    IEnumerator DoInit(Action onInit)
    {
        Loom loom = Loom.Instance;

        // Manifest and pre-initial bundles (gameconfig, configs, loading scene)
        bool resourceReady = false;
        ResourceManager.Instance.Init(() => { resourceReady = true; });
        while (!resourceReady)
        {
            yield return null;
        }

        Const.Init();

        DYLogger.Log("card config count: " + CardConfig.Instance.AllCardConfigDataDic.Count);
        BaseDataConfig baseDataConfig = BaseDataConfig.Ins;
        if (null != baseDataConfig)
        {
            baseDataConfig.Init();
        }
        else
        {
            DYLogger.LogError("BaseDataConfig not loaded!");
        }

        // Initial bundles ("common" etc.), which the UI and language need
        yield return loom.StartUnityStartCoroutine(ResourceManager.Instance.LoadInitialResource(null, false));

        UIManager uiManager = UIManager.Instance;
        GenericResourceManager.Init();

        _managers = new IManager[]
        {
            NetworkManager.Instance,
            SceneManager.Instance,
            LanguageManager.Instance,
            GameMsgManager.Instance,
            InfoManager.Instance,
            DeckManager.Instance,
            ItemManager.Instance,
            MailManager.Instance,
            MallManager.Instance,
            RelationManager.Instance,
            MissionManager.Instance,
            MatchmakingManager.Instance,
            BattleManager.Instance,
            BattleRecordMgr.Instance,
            GuideManager.Instance,
            FactionWarManager.Ins,
        };
        for (int i = 0; i < _managers.Length; i++)
        {
            try
            {
                _managers[i].Init();
            }
            catch (Exception e)
            {
                DYLogger.LogError("init manager fail! " + _managers[i].GetType().Name + "\n" + e);
            }
        }

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnPlayerBaseInfo);

        SelvavioSDKHelper.Instance.OnLoginFinish = OnSDKLogin;
        SelvavioSDKHelper.Instance.Init();

        bool luaReady = false;
        XLuaManager.Instance.Init(() => { luaReady = true; });
        while (!luaReady)
        {
            yield return null;
        }

        DeviceNotifyManager.Instance.Init();

        _curFrameRateMode = (GameFrameRate)PlayerPrefs.GetInt(kFrameRatePrefKey, (int)GameFrameRate.k60);
        ApplyFrameRate();

        DYLogger.Log("----------Kernel init done " + Time.realtimeSinceStartup);
        if (null != onInit)
        {
            onInit();
        }
    }
    #endregion

    #region 登录
    /// <summary>
    /// 登录游戏 (the login screen's enter button): SDK account, then connect and log in.
    /// </summary>
    public void Login()
    {
        if (_isLogining || _isPlayerLogined)
        {
            return;
        }
        _isLogining = true;
        SelvavioSDKHelper.Instance.Login();
    }

    void OnSDKLogin(SelvavioSDKHelper.UserInfoData userInfo)
    {
        if (null == userInfo)
        {
            _isLogining = false;
            UIManager.Instance.ShowDialogTips("login", "sdk_login_fail");
            return;
        }
        _userInfo = userInfo;
        ConnectAndLogin((success) =>
        {
            _isLogining = false;
        });
    }

    /// <summary>
    /// Connects to the game server and sends the login request; onDone gets whether it succeeded.
    /// </summary>
    void ConnectAndLogin(Action<bool> onDone)
    {
        NetworkManager.Instance.ConnectServer(Const.kServerHost, Const.kServerPort, (connected) =>
        {
            // The connect callback comes on a worker thread
            Loom.QueueOnMainThread(() =>
            {
                if (!connected)
                {
                    DYLogger.LogError(string.Format("connect server fail! {0}:{1}", Const.kServerHost, Const.kServerPort));
                    UIManager.Instance.ShowDialogTips("login", "connect_fail");
                    onDone(false);
                    return;
                }
                SendLogin(onDone);
            });
        });
    }

    void SendLogin(Action<bool> onDone)
    {
        _hasBaseInfoSinceLogin = false;
        if (!string.IsNullOrEmpty(_loginToken))
        {
            SprotoType.c2s.system_token_login.request req = new SprotoType.c2s.system_token_login.request();
            req.version = Const.kGameVersion;
            req.token = _loginToken;
            req.device_identify = _userInfo.DeviceID;
            req.platform = Util.GetPlatformString();
            req.channel = Const.kChannelName;
            NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_token_login>(req, (SprotoTypeBase rsp) =>
            {
                SprotoType.c2s.system_token_login.response res = rsp as SprotoType.c2s.system_token_login.response;
                onDone(OnLoginResponse(null != res ? res.result : 0, null != res && res.in_battle));
            });
        }
        else
        {
            SprotoType.c2s.system_login.request req = new SprotoType.c2s.system_login.request();
            req.version = Const.kGameVersion;
            req.account_id = _userInfo.AccountID;
            req.uid = _userInfo.UID;
            req.device_identify = _userInfo.DeviceID;
            req.platform = Util.GetPlatformString();
            req.channel = Const.kChannelName;
            NetworkManager.Instance.SendRpcMsg<Protocol.c2s.system_login>(req, (SprotoTypeBase rsp) =>
            {
                SprotoType.c2s.system_login.response res = rsp as SprotoType.c2s.system_login.response;
                onDone(OnLoginResponse(null != res ? res.result : 0, null != res && res.in_battle));
            });
        }
    }

    bool OnLoginResponse(long result, bool inBattle)
    {
        if (result != kLoginSucceed)
        {
            DYLogger.LogError("login fail! result=" + result);
            NetworkManager.Instance.Disconnect();
            UIManager.Instance.ShowDialogTips("login", "login_fail");
            return false;
        }

        _isPlayerLogined = true;
        _isReconnectBattle = inBattle;
        if (null != _userInfo)
        {
            _loginToken = _userInfo.Token;
        }
        // Requests the lost link left unanswered go out again on this one
        NetSender.ResendPending();
        EventDispatcher.Instance.DispatchEvent("event_loginSys");

        // A reconnect stays in the current scene; in a battle the server re-sends gameplay_startup,
        // which enters the battle scene
        if (!_isReconnecting && !inBattle)
        {
            _enterMainSceneOnBaseInfo = true;
            if (_hasBaseInfoSinceLogin && null != InfoManager.Instance.CurPlayerInfo)
            {
                _enterMainSceneOnBaseInfo = false;
                EnterGameScene(false);
            }
        }
        return true;
    }

    object OnPlayerBaseInfo(string eventName, params object[] args)
    {
        _hasBaseInfoSinceLogin = true;
        if (_enterMainSceneOnBaseInfo && _isPlayerLogined)
        {
            _enterMainSceneOnBaseInfo = false;
            EnterGameScene(false);
        }
        return null;
    }
    #endregion

    #region 场景
    /// <summary>
    /// 进入游戏场景: the battle scene when inBattle, else the main scene.
    /// </summary>
    public void EnterGameScene(bool inBattle)
    {
        SceneManager.Instance.LoadSceneAsync(inBattle ? Scene.BattleScene3D : Scene.MainScene);
    }

    public void ResetReconnectBattle()
    {
        _isReconnectBattle = false;
    }
    #endregion

    #region 重连与重启
    /// <summary>
    /// 断线重连: reconnects and logs in again with the token; back to the login scene on failure.
    /// </summary>
    public void ReConnect()
    {
        if (_isReconnecting)
        {
            return;
        }
        DYLogger.LogWarning("ReConnect");
        _isReconnecting = true;
        _isPlayerLogined = false;
        NetworkManager.Instance.Disconnect();
        ConnectAndLogin((success) =>
        {
            _isReconnecting = false;
            if (!success)
            {
                RestartClient();
            }
        });
    }

    /// <summary>
    /// 重启客户端 (log out): drops the connection, its unanswered requests and every manager's state,
    /// then goes back to the login scene. "event_restartClient" is raised first, while the player
    /// still counts as logged in.
    /// </summary>
    public void RestartClient()
    {
        EventDispatcher.Instance.DispatchEvent("event_restartClient");
        NetworkManager.Instance.Disconnect();
        NetSender.ClearPending();
        if (null != _managers)
        {
            for (int i = 0; i < _managers.Length; i++)
            {
                _managers[i].Reset();
            }
        }
        SelvavioSDKHelper.Instance.Logout();

        _isPlayerLogined = false;
        _isReconnectBattle = false;
        _isLogining = false;
        _enterMainSceneOnBaseInfo = false;
        _loginToken = null;
        _userInfo = null;

        SceneManager.Instance.LoadSceneAsync(Scene.LoginScene);
    }
    #endregion

    #region 帧率
    public void SetGameFramRate(GameFrameRate frameRate)
    {
        _curFrameRateMode = frameRate;
        PlayerPrefs.SetInt(kFrameRatePrefKey, (int)frameRate);
        PlayerPrefs.Save();
        ApplyFrameRate();
    }

    void ApplyFrameRate()
    {
        switch (_curFrameRateMode)
        {
            case GameFrameRate.k30:
                Application.targetFrameRate = 30;
                break;
            case GameFrameRate.k45:
                Application.targetFrameRate = 45;
                break;
            default:
                Application.targetFrameRate = 60;
                break;
        }
    }
    #endregion

    #region 生命周期
    void OnApplicationQuit()
    {
        EventDispatcher.Instance.DispatchEvent(kApplicationQuitEventID);
    }

    void OnApplicationFocus(bool focus)
    {
        EventDispatcher.Instance.DispatchEvent(GameEventConst.kOnApplicationFocus, null, focus);
    }
    #endregion
}
