/*
 * Acts as a slot in a battle area that owns at most one card. It reparents that card, keeps it
 * visually in step with the slot, and releases it to whichever slot claims it next. Detaching
 * hides the slot, moves it to the end of the area's order and resets its depth. A resync of the
 * whole area is then scheduled for 0.2 seconds later.
 */
using UnityEngine;
using DG.Tweening;

public class BattleCard3DPosAnchor : BaseUI
{
	public Transform OffsetContainer;
	private BattleCard3D _card;
	private Tweener _syncCardPosTweener;
	public float SyncCardDuration = 0.2f;
	private bool _keepSyncCardPos = true;
	public bool ContainedCard
	{
		get {
			return null != _card;
		}
	}
	public BattleArea3D OwnedArea
	{
		get; private set;
	}

	public Tweener SyncCardPosTweener
	{
		get {
			return _syncCardPosTweener;
		}
	}

	public void Init(BattleArea3D area)
	{
		OwnedArea = area;
	}

	public void UpdateCard(BattleCard3D card)
	{
		UpdateCard(card, true);
	}

	public void UpdateCard(BattleCard3D card, bool resetParent)
	{
		UpdateCard(card, resetParent, false);
	}

	public void UpdateCard(BattleCard3D card, bool resetParent, bool resetScale)
	{
		// fix parent after update card
		if (null != card.CardPosAnchor
			&& card.CardPosAnchor != this)
		{
			card.CardPosAnchor.DetachCard();
		}

		if (resetParent)
		{
			// Battlefield cards are parented to the area rect itself, while other areas use this
			// anchor's offset container.
			if (OwnedArea.AreaType == BattleAreaType.kBattleField)
			{
				card.SetCardParent(OwnedArea.AreaRect, true, resetScale);
			}
			else
			{
				card.SetCardParent(OffsetContainer, true, resetScale);
			}
		}

		card.UpdateCardPosAnchor(this);
		_card = card;
	}

	public void DetachCard()
	{
		_card = null;
		Show(false);
		// Moving the slot to the end of both the area list and the sibling order lets occupied
		// slots close the gap before the delayed resync.
		OwnedArea.SetCardPosAnchorAsLast(this);
		transform.SetAsLastSibling();
		SetSiblingIndex();
		Loom.QueueOnMainThreadWithDely(OwnedArea.SyncCardPosToAnchor, 0.2f);
	}

	public void SetSiblingIndex()
	{
		SetSiblingIndex(transform.GetSiblingIndex());
	}

	public void SetSiblingIndex(int index)
	{
		transform.SetSiblingIndex(index);
		Vector3 pos = transform.localPosition;
		// Depth grows with sibling order. For example, with StepZOffset 0.05, index 4 gives z =
		// 0.2.
		pos.z = OwnedArea.StepZOffset * index;
		transform.localPosition = pos;
	}

	public void UpdateSyncCardPos()
	{
		UpdateSyncCardPos(false);
	}

	public void UpdateSyncCardPos(bool instant)
	{
		if (!_keepSyncCardPos)
		{
			return;
		}

		if (!ContainedCard)
		{
			return;
		}

		if (_card.IsDisposed)
		{
			return;
		}

		// Skipped while the animate controller is tweening this card or lifting it, so the sync
		// does not fight those moves.
		if (OwnedArea.Game.Controller.AnimateController.IsTweeningCard(_card))
		{
			return;
		}

		if (OwnedArea.Game.Controller.AnimateController.IsProcessingCardUp(_card))
		{
			return;
		}

		if (instant)
		{
		 	_card.RectTrans.position = OffsetContainer.position;
		}
		else if(OffsetContainer.position != _card.RectTrans.position)
		{
			// A running sync tween is left alone even if the container has moved since. A new
			// tween starts only after the current one ends.
			if (null == _syncCardPosTweener
				|| !_syncCardPosTweener.IsPlaying())
			{
				_syncCardPosTweener = _card.RectTrans.DOMove(OffsetContainer.position, SyncCardDuration);
			}
		}
	}

	private void Update()
	{
	}
}
