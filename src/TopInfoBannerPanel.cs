using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 主界面顶部信息栏: the player's name, level with its exp bar, and money (copper, gold, dust,
/// stone). It follows every base-info push except while the sign-in wheel spins; SigninPanel then
/// calls UpdateTextAniAndEffect once the wheel has stopped on the reward.
/// </summary>
public class TopInfoBannerPanel : BaseUI
{
    #region UI
    public Text TextPlayerName;
    public Text TextPlayerLevel;
    public Slider SliderPlayerExp;

    public Text TextCopper;
    public Text TextGold;
    public Text TextDust;
    public Text TextStone;

    [Header("数值增加特效")]
    public GameObject AddEffectPrefab;
    public Transform AddEffectContainer;
    public float TextScaleTime = 0.3f;
    public Vector3 TextScale = new Vector3(1.2f, 1.2f, 1.2f);
    #endregion

    /// <summary>
    /// The snapshot shown last; base-info pushes replace PlayerInfo, so this keeps the old amounts.
    /// </summary>
    private PlayerInfo _shownInfo;

    public MainSceneController Controller
    {
        get;
        private set;
    }

    public void Init(MainSceneController controller)
    {
        Controller = controller;
        UpdatePanel(InfoManager.Instance.CurPlayerInfo);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerBaseInfo);
    }

    /// <summary>
    /// Amounts that went up since the last shown snapshot get a text scale tween and the add effect.
    /// </summary>
    public void UpdateTextAniAndEffect(PlayerInfo info)
    {
        if (null == info)
        {
            return;
        }
        if (null != _shownInfo)
        {
            PlayAddAni(TextCopper, info.Copper > _shownInfo.Copper);
            PlayAddAni(TextGold, info.Gold > _shownInfo.Gold);
            PlayAddAni(TextDust, info.Dust > _shownInfo.Dust);
            PlayAddAni(TextStone, info.Stone > _shownInfo.Stone);
            PlayAddAni(TextPlayerLevel, info.PlayerLevel > _shownInfo.PlayerLevel);
        }
        UpdatePanel(info);
    }

    private void UpdatePanel(PlayerInfo info)
    {
        if (null == info)
        {
            return;
        }
        _shownInfo = info;

        TextPlayerName.text = info.PlayerName;
        TextPlayerLevel.text = info.PlayerLevel.ToString();
        TextCopper.text = info.Copper.ToString();
        TextGold.text = info.Gold.ToString();
        TextDust.text = info.Dust.ToString();
        TextStone.text = info.Stone.ToString();

        // Exp within the current level; at the max level both thresholds are equal and the bar is full.
        var config = BaseDataConfig.Ins.PlayerInfoConfigData;
        int levelExp = config.GetPlayerExp(info.PlayerLevel);
        int nextLevelExp = config.GetPlayerExp(info.PlayerLevel + 1);
        SliderPlayerExp.value = nextLevelExp > levelExp ? (float)(info.PlayerExp - levelExp) / (nextLevelExp - levelExp) : 1f;
    }

    private void PlayAddAni(Text text, bool added)
    {
        if (!added)
        {
            return;
        }
        text.transform.DOKill();
        text.transform.localScale = TextScale;
        text.transform.DOScale(Vector3.one, TextScaleTime);
        Util.ShowEffect(text.transform, null, AddEffectPrefab, AddEffectContainer);
    }

    #region event handle
    private object OnNotifyPlayerBaseInfo(string eventName, params object[] args)
    {
        // During a sign-in spin the reward is already in the push; the banner waits for the wheel.
        if (InfoManager.Instance.IsInSiginSta)
        {
            return null;
        }
        UpdateTextAniAndEffect(InfoManager.Instance.CurPlayerInfo);
        return null;
    }
    #endregion
}
