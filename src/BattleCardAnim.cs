/*
 * Drives a card's Animator by keeping exactly one bool parameter true, the one named after the
 * current BattleCardAnimStat. For hand states it also tweens a child offset transform
 * horizontally. BattleCard calls Init once and then calls SetCardStat whenever its area or focus
 * changes.
 */
using DG.Tweening;
using UnityEngine;

public class BattleCardAnim : ImplMonoBehaviour
{
    public Animator CardAnim;
    /// <summary>
    /// The parameter that is currently true. It is cleared before the next one is set.
    /// </summary>
    private BattleCardAnimStat _prevStat;

    public RectTransform CardOffsetTrans;
    public float LimitCardOffsetMinX = -30;
    public float LimitCardOffsetMaxX = 30;
    public float OffsetDuration = .5f;

    private BattleCard _battleCard
    {
        get;
        set;
    }

    public void Init(BattleCard card)
    {
        _battleCard = card;
    }



    protected override void Reset()
    {
        base.Reset();
        CachedWidget();
    }

    void CachedWidget()
    {
        if (null == CardAnim)
        {
            CardAnim = GetComponentInChildren<Animator>();
        }
    }

    /// <summary>
    /// kUnknow is ignored. The Animator needs bool parameters named exactly like the enum values,
    /// because ToString() supplies those names.
    /// </summary>
    public void SetCardStat(BattleCardAnimStat stat)
    {
        if (BattleCardAnimStat.kUnknow == stat)
        {
            return;
        }

        if (stat == BattleCardAnimStat.kHand || stat == BattleCardAnimStat.kLargeInHand ||
            stat == BattleCardAnimStat.kLargeInHandEnemy)
        {
            UpdateOffsetPos(stat);
        }

        if (BattleCardAnimStat.kUnknow != _prevStat)
        {
            CardAnim.SetBool(_prevStat.ToString(), false);
        }
        CardAnim.SetBool(stat.ToString(), true);
        _prevStat = stat;
    }

    /// <summary>
    /// kHand moves the offset back to local x 0. The enlarged states move it to the card's own x
    /// position clamped to the limits: with the defaults, x 50 becomes 30. DOKill stops the running
    /// tween first, so two tweens never compete.
    /// </summary>
    private void UpdateOffsetPos(BattleCardAnimStat stat)
    {
        var localPosition = transform.position;

        switch (stat)
        {
            case BattleCardAnimStat.kHand:
            case BattleCardAnimStat.kBattleField:
                CardOffsetTrans.DOKill();
                CardOffsetTrans.DOLocalMoveX(0, OffsetDuration);
                break;
            default:
                localPosition.x = Mathf.Clamp(localPosition.x, LimitCardOffsetMinX, LimitCardOffsetMaxX);
                CardOffsetTrans.DOKill();
                CardOffsetTrans.DOMoveX(localPosition.x, OffsetDuration);

                break;
        }

    }



}
