/*
 * Shows the round state of the battle from BattleManager's current battle info. Profile updates
 * and the game-start log both redraw the power bar and win marks. The enter-idle event restarts
 * the countdown bar and decides whether the remaining seconds or the pass text is shown. Update
 * then refreshes the seconds text about once a second while that text is visible.
 */
using DG.Tweening;

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleInfoPanel : BaseUI {
    #region 数据
    //剩余时间显示为具体秒数的阈值
    [Tooltip("剩余时间小于多少时显示具体秒数")]
    public int ShowTimeLeftSecond = 30;
    /// <summary>
    /// Whether the seconds text is showing; while it is false, each countdown tween step rechecks
    /// it.
    /// </summary>
    private bool _showLeftTimeText;
    #endregion

    #region 组件
    //游戏力
    public Slider SliGamePower;
    public Text TextGamePowerEnemy;
    public Text TextGamePowerSelf;

    //回合倒数
    public Image ImgRoundTime;

    //剩余时间少于一定值时显示具体秒数
    public GameObject RoundLeftTimeTextGO;
    public GameObject PassTextGO;
    public Text TextRoundLeftTime;

    //标记
    public Selectable[] WinPointMarks_Enemy;
    public Selectable[] WinPointMarks_Self;

    //回合退出
    public Button BtnQuitRound;
    private float _updateLeftTimeCounter;
    #endregion

    #region 事件
    protected override void InitEvent() {
        base.InitEvent();
        BtnQuitRound.onClick.AddListener(OnBtnQuitRound);

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_gamestart>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdle);
    }

    protected override void RemoveEvent() {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_gamestart>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdle);
    }
    #endregion

    #region functions
    private void UpdatePanel() {
        var info = BattleManager.Instance.CurBattleInfo;
        //游戏力UI
        var playerSelfPower = info.PlayerInfoSelf.RoundPower;
        var playerEnemyPower = info.PlayerInfoEnemy.RoundPower;
        TextGamePowerSelf.text = playerSelfPower.ToString();
        TextGamePowerEnemy.text = playerEnemyPower.ToString();
        //游戏力百分比
        float proportion = 0.5f;
        // The slider holds the enemy's share of total power: self 30 and enemy 10 give 10 / 40 =
        // 0.25. When both are 0 it stays at 0.5 instead of dividing by zero.
        if (playerSelfPower != 0 || playerEnemyPower != 0) {
            proportion = playerEnemyPower * 1.0f / (playerSelfPower + playerEnemyPower);
        }
        SliGamePower.value = proportion;

        //标记
        UpdateWinPointGO(WinPointMarks_Self, info.PlayerInfoSelf.TotalPoint, info.PlayerInfoSelf.WinRound);
        UpdateWinPointGO(WinPointMarks_Enemy, info.PlayerInfoEnemy.TotalPoint, info.PlayerInfoEnemy.WinRound);
    }

    private DG.Tweening.Tweener _tweener;
    private void UpdateRoundTime() {
        // Enables quit round only for the player whose round it is, then restarts the countdown
        // bar from the current round timing.
        var info = BattleManager.Instance.CurBattleInfo;
        //回合退出
        BtnQuitRound.interactable = (info.CurRoundPlayerID == InfoManager.Instance.PlayerID);
        //回合倒数条
        if (null != _tweener) {
            // Stops the previous countdown so only one tween drives the fill.
            _tweener.Kill();
        }


        // A timeout of 0 empties the bar at once. Otherwise the bar starts at the remaining
        // fraction; for example, 15 s left of 30 gives 0.5.
        if (info.RoundTimeout == 0) {
            //即时结算之类的
            ImgRoundTime.fillAmount = 0f;
        }
        else {
            //断线重连和正常回合开始的时候用到
            ImgRoundTime.fillAmount = info.RoundLeftTime * 1f / info.RoundTimeout;
        }
        float tempValue = ImgRoundTime.fillAmount;
        // Tweens the fill from its starting value down to 0 over RoundLeftTime seconds.
        _tweener = DOTween.To(() => {
            return tempValue;
        },
        (x) => {
            tempValue = x;
            ImgRoundTime.fillAmount = x;
            if (!_showLeftTimeText) {
                UpdateLeftTimeTextStat();
            }
        },
        0,
        info.RoundLeftTime);
        UpdateLeftTimeTextStat();
    }

    private void UpdateLeftTimeTextStat() {
        // Compares BattleManager's RoundLeftTime, not the tween value, against ShowTimeLeftSecond;
        // below it, the seconds text replaces PassTextGO.
        _showLeftTimeText = BattleManager.Instance.CurBattleInfo.RoundLeftTime < ShowTimeLeftSecond;
        RoundLeftTimeTextGO.SetActive(_showLeftTimeText);
        PassTextGO.SetActive(!_showLeftTimeText);
    }

    private void UpdateLeftTimeText() {
        if (_showLeftTimeText) {
            if (null == BattleManager.Instance.CurBattleInfo) {
                return;
            }

            // Accumulates frame time and rewrites the rounded seconds only once more than one
            // second has passed, then restarts the count.
            _updateLeftTimeCounter += Time.deltaTime;
            if (_updateLeftTimeCounter > 1) {
                TextRoundLeftTime.text = Mathf.RoundToInt(BattleManager.Instance.CurBattleInfo.RoundLeftTime).ToString();
                _updateLeftTimeCounter = 0;
            }
        }
    }

    private void Update() {
        UpdateLeftTimeText();
    }

    private void UpdateWinPointGO(Selectable[] winPointGOs, int point, List<bool> winRound) {
        // Marks are shown up to the number of rounds played and lit for rounds won. With three
        // marks and rounds won then lost, the first mark is lit, the second is shown unlit and the
        // third is hidden.
        int curRound = winRound.Count;
        for (int i = 0, max = winPointGOs.Length; i < max; i++) {
            winPointGOs[i].gameObject.SetActive(i < curRound);
            winPointGOs[i].interactable = i < curRound ? winRound[i] : false;
        }
    }
    #endregion

    #region 响应事件
    private void OnBtnQuitRound() {
        EventDispatcher.Instance.DispatchEvent((int)BattleSceneEventType.QuitRound);
    }

    private object OnGameplayUpdateProfile(string eventName, params object[] args) {
        UpdatePanel();
        return null;
    }

    private object OnEnterIdle(string eventName, params object[] args) {
        UpdateRoundTime();
        return null;
    }
    #endregion
}
