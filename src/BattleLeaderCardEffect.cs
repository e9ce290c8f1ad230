/*
 * Leader-card effect that picks one of three faction prefabs at setup time and shows a leader card
 * avatar alongside it. Creation in Awake is suppressed. SetupEffect instantiates the chosen
 * prefab, rearms the effect through Init, and creates or refreshes the avatar. The avatar is
 * hidden when the before-finish event fires, including the fallback invocation on destroy.
 */
using UnityEngine;

public class BattleLeaderCardEffect : BattleEffectElement
{
    public Transform CardContainer;

    public GameObject LeaderCardPrefab;

    public GameObject EffectPrefab_wei;
    public GameObject EffectPrefab_shu;
    public GameObject EffectPrefab_wu;

    private BattleCardLeaderAvtar _cardAvtar;

    protected override void Awake()
    {
        base.Awake();
        BeforeFinsihEvent.AddListener(OnBeforeFinishEvent);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removed after base.OnDestroy, so the fallback before-finish invocation there still
        // reaches this listener and hides the avatar.
        BeforeFinsihEvent.RemoveListener(OnBeforeFinishEvent);
    }

    public void SetupEffect(BattleCardInfo cardInfo)
    {
        var faction = cardInfo.CardFaction;
        GameObject designateEffectPrefab = null;
        switch (faction)
        {
            case GameConst.CardFaction.kShu:
                designateEffectPrefab = EffectPrefab_shu;
                break;
            case GameConst.CardFaction.kWei:
                designateEffectPrefab = EffectPrefab_wei;
                break;
            case GameConst.CardFaction.kWu:
                designateEffectPrefab = EffectPrefab_wu;
                break;
            default:
                break;
        }
        // Unhandled factions stop here, leaving the previous effect and avatar as they were.
        if (null == designateEffectPrefab)
        {
            DYLogger.LogError("setup effect fail!, faction effect not found " + faction);
            return;
        }
        EffectPrefab = designateEffectPrefab;
        // Calls the base version directly, because this class overrides CreateEffectGO to create
        // nothing.
        base.CreateEffectGO();
        Init();
        if (null == _cardAvtar)
        {
            _cardAvtar = CreateCard(cardInfo);
        }
        else
        {
            _cardAvtar.UpdateData(cardInfo);
        }
        _cardAvtar.Show(true);
    }

    protected override GameObject CreateEffectGO()
    {
        return null;
    }

    private BattleCardLeaderAvtar CreateCard(BattleCardInfo cardInfo)
    {
        var card = UIManager.Instance.CreateUI<BattleCardLeaderAvtar>(LeaderCardPrefab, CardContainer);
        card.UpdateData(cardInfo);
        return card;
    }

    private void OnBeforeFinishEvent(EffectElement effect)
    {
        if (null != _cardAvtar)
        {
            _cardAvtar.Show(false);
        }
    }
}
