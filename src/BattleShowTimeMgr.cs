/*
 * Tracks a show-time replay through three flags: receiving started, which blocks all animations
 * under kWaitShowTime; receiving ended; and playback started, which clears the battle data.
 * InitController must run first, since it stores the controller and registers Update; Reset clears
 * the flags and unregisters Update. Once the end has arrived and no animation is playing, Update
 * shows the show-time panel once.
 */
using UnityEngine;

public class BattleShowTimeMgr : Manager {
    #region 状态参数

    /// <summary>
    /// 是否开始接受数据
    /// </summary>
    public bool IsBegin { get; private set; }

    /// <summary>
    /// 是否结束
    /// </summary>
    public bool IsEnd { get; private set; }

    /// <summary>
    /// 是否开始播放回放精彩瞬间节目
    /// </summary>
    public bool IsBeginPlayShowTime { get; private set; }

    #endregion

    #region 数据

    //精彩瞬间发送者的ID
    public int ShowTimePlayerID { get; private set; }

    #endregion

    #region functions
    public void InitController(BattleSceneController3D controller) {
        _controller = controller;
        Loom.Instance.RegisterUpdate(Update);
    }

    public override void Reset() {
        IsBegin = false;
        IsEnd = false;
        _exitGame = false;

        IsBeginPlayShowTime = false;

        Loom.Instance.RemoveUpdate(Update);
    }

    public void BeginRecvShowTimeData(int playerID) {
        // A player ID of 0 is ignored, which leaves animations unblocked.
        if (playerID == 0) {
            return;
        }

        IsBegin = true;
        ShowTimePlayerID = playerID;
        _controller.AnimateController.SetBlockAllAnim(true, BlockAllAnimKey.kWaitShowTime);
    }

    public void EndRecvShowTimeData(int PlayerID) {
        IsEnd = true;
        ShowTimePlayerID = PlayerID;
    }

    /// <summary>
    /// 真正开始播放接受的数据
    /// </summary>
    public void SetBeginShowTime() {
        IsBeginPlayShowTime = true;

        //正式播放精彩瞬间，因此将之前的状态清理
        _controller.ClearBattleData();
    }
    #endregion

    #region 数据
    public const float ExitGameDelay = 1;
    #endregion

    #region Update
    private bool _exitGame;
    private BattleSceneController3D _controller;

    private void Update() {
        if (!IsEnd) {
            return;
        }
        if (null == _controller) {
            return;
        }
        // Set once the end is handled, so the panel is requested at most once per Reset.
        if (_exitGame) {
            return;
        }
        if (_controller.AnimateController.IsPlayingAnim) {
            return;
        }

        //已经播放结束，退出
        _exitGame = true;
        // EndRecvShowTimeData overwrites the ID, so an end received with 0 skips the panel.
        if (ShowTimePlayerID != 0) {
            _controller.ShowShowTimePanel(true, ExitGameDelay);
        }
    }
    #endregion
}
