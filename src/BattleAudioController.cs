/*
 * Plays battle music and card-use sounds. Background music is chosen by turn count: a random
 * battle track before turn 3, the last-round track from turn 3 on, and the result track when the
 * game is complete. An end-turn log sets a flag, and the next draw-card log performs the switch.
 * The card audio container loads asynchronously in Init, so card sounds fail with an error log
 * until it arrives.
 */
using static Protocol.s2c;
using UnityEngine;

public class BattleAudioController : ImplMonoBehaviour
{
    public DYAudioItem[] BattleBGM;
    public DYAudioItem LastRoundBGM;
    public DYAudioItem GameResultBGM;

    private CardAudioContainer _cardAudioContainer;
    private DYAudioItem _lastPlayAudioItem;
    private bool _switchBGM;

    private int _battleBGMIndex = -1;
    public BattleSceneController3D Controller
    {
        get;
        private set;
    }

    public void Init(BattleSceneController3D controller)
    {
        Controller = controller;

        AssetManager.Instance.GetContainer<CardAudioContainer>((cardAudioContainer) =>
        {
            _cardAudioContainer = cardAudioContainer;
        });
    }

    protected override void Awake()
    {
        base.Awake();

        InitEvent();

        // On a reconnect the music for the current turn starts immediately, without waiting for
        // turn events.
        if (Kernel.Instance.IsReconnectBattle)
        {
            PlayBGM(BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.TurnCount);
        }
    }

    private void InitEvent()
    {
        EventDispatcher.Instance.RegistEvent<gameplay_log_endturn>(this.OnLogEndTurn);
        EventDispatcher.Instance.RegistEvent<gameplay_log_draw_card>(this.OnLogDrawCard);
        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattlePlayBGM, OnNotifyBattlePlayBGM);
    }

    private void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<gameplay_log_endturn>(this.OnLogEndTurn);
        EventDispatcher.Instance.RemoveEvent<gameplay_log_draw_card>(this.OnLogDrawCard);
        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattlePlayBGM, OnNotifyBattlePlayBGM);
    }

    protected override void OnDestroy()
    {
        RemoveEvent();
        base.OnDestroy();
    }

    public void PlayCardUseAudio(int cardTag)
    {
        if (null == _cardAudioContainer)
        {
            DYLogger.LogError(" PlayCardUseAudio fail, card audio container not init yet");
            return;
        }

        // The audio item is fetched by card tag asynchronously and played only if one is found.
        _cardAudioContainer.GetAssetAsync(cardTag, (cardAudioItem) =>
        {
            if(null != cardAudioItem)
            {
                PlayAudio(cardAudioItem.GetCardUseAudio());
            }
        });
    }

    private void PlayAudio(DYAudioItem audioItem)
    {
        if (null == audioItem)
        {
            return;
        }
        // Only one card sound plays at a time; the previous one is stopped before the new one
        // starts.
        if (null != _lastPlayAudioItem)
        {
            _lastPlayAudioItem.Stop();
        }

        audioItem.Play();
        _lastPlayAudioItem = audioItem;
    }

    public void PlayBGM(int turnCount)
    {
        PlayBGM(turnCount, false);
    }

    public void PlayBGM(int turnCount, bool gameComplete)
    {
        if (gameComplete)
        {
            PlayBGM(GameResultBGM);
        }
        else
        {
            // Example: turn 2 picks a random battle track, while turn 3 or later switches to
            // LastRoundBGM.
            if (turnCount >= 3)
            {
                PlayBGM(LastRoundBGM);
            }
            else
            {
                PlayRandomBGM();
            }
        }
    }

    /// <summary>
    /// 播放随机的 默认 BGM
    /// </summary>
    private void PlayRandomBGM()
    {
        // 默认 播放随机的 曲子
        int index = UnityEngine.Random.Range(0, this.BattleBGM.Length);
        // If the random pick matches the last index, nothing is switched and the current track
        // keeps playing; the index is remembered only after a switch.
        if (index != _battleBGMIndex)
        {
            PlayBGM(BattleBGM[index]);
            _battleBGMIndex = index;
        }
    }

    private void PlayBGM(DYAudioItem bgm)
    {
        AudioManager.Instance.SwitchBGM(bgm, true);
    }

    #region EVENT HANDLER
    private object OnLogEndTurn(string eventName, params object[] args)
    {
        _switchBGM = true;
        return null;
    }

    private object OnLogDrawCard(string eventName, params object[] args)
    {
        // 回合结束后切BGM 比战斗回合切BGM早 所以此处作延迟切换
        if (_switchBGM)
        {
            var turnCount = BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.TurnCount;
            // At exactly turn 3 no switch happens here; other turns go through PlayBGM, so turn 4
            // and later request LastRoundBGM again.
            if (turnCount != 3)
            {
                PlayBGM(turnCount);
            }

            // The flag is cleared so later draws in the same turn do not switch music again.
            _switchBGM = false;
        }
        return null;
    }

    /// <summary>
    /// 新手引导 切换BGM
    /// </summary>
    /// <param name="eventType"></param>
    /// <param name="args"></param>
    private void OnNotifyBattlePlayBGM(GuideTriggerEventType eventType, params object[] args)
    {
        PlayRandomBGM();
    }
    #endregion
}
