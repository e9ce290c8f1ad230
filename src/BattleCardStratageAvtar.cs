/*
 * Adds an effect countdown to the strategy card display. The countdown mark is shown only when the
 * card's base countdown is above zero.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class BattleCardStratageAvtar : BattleBaseCard3DAvtar
{
	[Tooltip("效果计时器")]
	public TextMeshPro TextCountdown;
	public GameObject CountDownMarkGO;

	public override void UpdateData(BattleCardInfo info)
	{
		base.UpdateData(info);

		TextCountdown.text = info.CardCountDown.ToString();
		CountDownMarkGO.SetActive(info.BaseCardCountDown > 0);
	}
}
