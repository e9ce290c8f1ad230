/*
 * Shows a card being assigned to a position during a battle event. A card the scene already has is
 * updated and moved to its owner's deck, discard pile or the processing spot. If the scene has no
 * such card, one is generated. Either way, the card then gets a selected highlight. Gold-rank
 * cards first show their appear effect, and the highlight follows 1.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 指派卡牌面板
/// </summary>
public class BattleAssignCardPosPanel3D : BattleOperationPanel
{
	private BattleSceneController3D _controller3D;

	public override void Init(IBattleSceneController controller)
	{
		base.Init(controller);
		// Stays null if the controller is not the 3D one, and UpdatePanel relies on it being set.
		_controller3D = controller as BattleSceneController3D;
	}

	/// <summary>
	/// 更新面板(处理特定事件数据)
	/// </summary>
	/// <param name="eventInfo"></param>
	public override void UpdatePanel(BattleEventInfo eventInfo)
	{
		base.UpdatePanel(eventInfo);

		BattleCard3D card;
		if (!_controller3D.GetCard(eventInfo.EventChannel.CardID, out card))
		{
			// 动态生成卡牌
			card = _controller3D.AnimateController.CreateGeneratedCard(
				eventInfo.EventSource,
				eventInfo.EventChannel,
				0,
				GameConst.BattleFieldType.kUnknow);
		}
		else
		{
			// 移动到牌堆
			Transform container = _controller3D.GetProcessingCardPos(eventInfo.EventSource);
			// Defaults to the processing spot when the card area is neither unused nor discard.
			Transform deckPos = container;

			// kUnused and kDiscard select the keeper's personal deck and discard pile. Each is
			// looked up by CardKepper, not by the event source.
			if (eventInfo.EventChannel.CardArea == GameConst.CardArea.kUnused)
			{
				// 牌堆
				deckPos = _controller3D.GetPersonalDeckPos(eventInfo.EventChannel.CardKepper);
			}

			if (eventInfo.EventChannel.CardArea == GameConst.CardArea.kDiscard)
			{
				// 弃牌堆
				deckPos = _controller3D.GetDiscardDeckPos(eventInfo.EventChannel.CardKepper);
			}

			card.UpdateData(eventInfo.EventChannel);
			// The card is registered as a processing card before its move starts.
			_controller3D.AddProcessCard(card);
			Vector3 pos = deckPos.position;
			_controller3D.AnimateController.Move(card, deckPos.position, pos);

		}

		if (card.CardInfo.PowerRank == GameConst.CardPowerRank.kGold)
		{
			card.ShowGoldCardAppearBGEffect(true);
			// The delay lets the gold appear effect play before the selection highlight turns on.
			Loom.QueueOnMainThreadWithDely(() =>
			{
				card.ShowSelectedEffect(true);
			}, 1.5f);


		}
		else
		{
			card.ShowSelectedEffect(true);
		}
	}


}
