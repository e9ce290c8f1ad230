/*
 * Drives a card's Animator by state, with one bool parameter per BattleCardAnimStat name. Only the
 * current state's bool is kept true. Hand and enlarged states also slide an inner offset transform
 * on x.
 */
using UnityEngine;
using DG.Tweening;

public class BattleCardAnim3D : ImplMonoBehaviour
{
	public Animator CardAnim;
	public RectTransform CardOffsetTrans;
	private BattleCardAnimStat _prevStat;
	public float LimitCardOffsetMinX = -30.0f;
	public float LimitCardOffsetMaxX = 30.0f;
	public float OffsetDuration = 0.5f;

	private BattleCard3D _battleCard
	{
		get; set;
	}

	public void Init(BattleCard3D card)
	{
		_battleCard = card;
	}

	/// <summary>
	/// Reset is Unity's editor callback. It fills CardAnim from the children when it has not been
	/// assigned.
	/// </summary>
	protected override void Reset()
	{
		base.Reset();
		CachedWidget();
	}

	private void CachedWidget()
	{
		if (null == CardAnim)
		{
			CardAnim = GetComponentInChildren<Animator>();
		}
	}

	public void SetCardStat(BattleCardAnimStat stat)
	{
		if (stat == BattleCardAnimStat.kUnknow)
		{
			return;
		}

		// Only these three states move the offset. All other states just switch the animator bool.
		if (stat == BattleCardAnimStat.kHand
			|| stat == BattleCardAnimStat.kLargeInHand
			|| stat == BattleCardAnimStat.kLargeInHandEnemy)
		{
			UpdateOffsetPos(stat);
		}

		if (_prevStat != BattleCardAnimStat.kUnknow)
		{
			// Clearing the previous bool keeps a single state parameter active. The parameter
			// names must match the enum names exactly.
			CardAnim.SetBool(_prevStat.ToString(), false);
		}
		CardAnim.SetBool(stat.ToString(), true);
		_prevStat = stat;
	}

	private void UpdateOffsetPos(BattleCardAnimStat stat)
	{
		Vector3 originPos = transform.position;
		switch (stat)
		{
		case BattleCardAnimStat.kBattleField:
		case BattleCardAnimStat.kHand:
			// DOKill stops any earlier offset tween so that two moves do not overlap.
			CardOffsetTrans.DOKill();
			CardOffsetTrans.DOLocalMoveX(0.0f, OffsetDuration);
			break;
		default:
			// The enlarged card follows its own world x, clamped to the limits. For example, x =
			// 45 with limits -30 and 30 moves to 30.
			originPos.x = Mathf.Clamp(originPos.x, LimitCardOffsetMinX, LimitCardOffsetMaxX);
			CardOffsetTrans.DOKill();
			CardOffsetTrans.DOMoveX(originPos.x, OffsetDuration);
			break;
		}
	}
}
