/*
 * Turn countdown display whose animation is stretched to the turn length and whose text counts
 * down in roughly one-second steps. InitUI reads the clip length and sets a hint by game mode.
 * SetDuration rescales the animation speed. Show picks the visuals for the current round's side
 * and restarts the animation, and Update ticks the remaining time.
 */
using TMPro;
using UnityEngine;

public class BattleRopeCounter : BaseUI
{
    public Animation AnimWidget;
    public TextMeshPro TextCountTime;
    public TextMeshPro TextHint;

    public SpriteRenderer SpriteRen;
    public Sprite SpritBGSelf;
    public Sprite SpritBGEnemy;

    public GameObject RopeEffectGOSelf;
    public GameObject RopeEffectGOEnemy;

    private float _originDuration;
    private float _targetDuration;
    public float AnimDuration = 10;

    private float _cachedCountTime = 1;

    protected override void InitUI()
    {
        base.InitUI();
        if (null == AnimWidget)
        {
            AnimWidget = GetComponent<Animation>();
        }
        _originDuration = AnimWidget.clip.length;
        var hintKey = string.Empty;
        var gameMode = BattleManager.Instance.CurBattleInfo.CurGameMode;
        switch (gameMode)
        {
            case GameConst.GameMode.kMatchmakingRanking:
                hintKey = "count_down_rank";
                break;
            default:
                hintKey = "count_down_normal";
                break;
        }
        TextHint.text = GameMsgManager.GetMsg("battle_scene", hintKey);
    }

    public override void Show(bool show)
    {
        if(show)
        {
            UpdateCounter();
            AnimWidget.Play(PlayMode.StopAll);
        }
        base.Show(show);
    }

    public void SetDuration(float duration)
    {
        if(duration == 0)
        {
            DYLogger.LogError("counter time can not be 0");
            return;
        }
        // A zero clip length falls back to AnimDuration, keeping the divisor below non-zero.
        if(_originDuration == 0)
        {
            _originDuration = AnimDuration;
        }
        // The speed scales the clip to span the requested time: a 10 s clip with duration 20 plays
        // at 0.5.
        var newSpeed = _originDuration / duration;
        foreach (AnimationState aniState in AnimWidget)
        {
            aniState.speed = newSpeed;
        } 
        _targetDuration = duration;
    }

    private void UpdateCounter()
    {
        var isSelfRound = BattleManager.Instance.CurBattleInfo.CurRoundPlayerID == BattleManager.Instance.BattlePlayerIDSelf;
        SpriteRen.sprite = isSelfRound ? SpritBGSelf : SpritBGEnemy;
        TextCountTime.text = string.Empty;
        // Starting at 1 makes the next Update pass the threshold and write the text at once.
        _cachedCountTime = 1;
        RopeEffectGOSelf.SetActive(isSelfRound);
        RopeEffectGOEnemy.SetActive(!isSelfRound);
    }

    private void UpdateCountTime()
    {
        if(_targetDuration < 0)
        {
            return;
        }
        _targetDuration -= Time.deltaTime;
        _cachedCountTime += Time.deltaTime;
        if(_cachedCountTime > 1)
        {
            // The format 00 rounds to whole seconds with two digits, so 9.6 becomes 10 and 5.2
            // becomes 05.
            TextCountTime.text = _targetDuration.ToString("00");
            _cachedCountTime = 0;
        }
    }

    private void Update()
    {
        UpdateCountTime();
    }
}
