/*
 * Makes a 3D battle card draggable: Init stores the card, remembers its world position at that
 * moment and makes its transform the drag target.
 */
using UnityEngine;

public class BattleCard3DDragItem : DYDragItem
{
	private BattleCard3D _card;
	public float ZOffset = -0.5f;

	private Vector3 _originPos = Vector3.zero;
	public Vector3 OriginPos
	{
		get {
			return _originPos;
		}
	}

	public BattleCard3D Card
	{
		get {
			return _card;
		}
	}

	public void Init(BattleCard3D card)
	{
		_card = card;
		// Captured only in Init, so OriginPos does not follow later moves of the card.
		_originPos = card.transform.position;
		SetDragTarget(card.transform);
	}
}
