/*
 * Adds power and countdown text to the unit card display. Power is colored by how it compares with
 * the card's base power.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class BattleCardUnitAvtar : BattleBaseCard3DAvtar
{
	public TextMeshPro TextCardPower;
	[Tooltip("效果计时器")]
	public TextMeshPro TextCountdown;
	public GameObject CountDownMarkGO;

	public Color NormalPowerColor = Color.white;
	public Color IncreasedPowerColor = Color.green;
	public Color DecreasedPowerColor = Color.red;

	public override void UpdateData(BattleCardInfo info)
	{
		base.UpdateData(info);
		TextCardPower.text = info.CardPower.ToString();
		Color clr = NormalPowerColor;
		// For example, power 5 on base 7 uses the decreased color, 9 uses the increased color, and
		// 7 keeps the normal color.
		if (info.CardPower < info.CardBasePower)
		{
			clr = DecreasedPowerColor;
		}
		else if (info.CardPower > info.CardBasePower)
		{
			clr = IncreasedPowerColor;
		}
		TextCardPower.color = clr;

		TextCountdown.text = info.CardCountDown.ToString();
		// The mark depends on the base countdown, so it can stay visible while the current count
		// reads zero.
		CountDownMarkGO.SetActive(info.BaseCardCountDown > 0);
	}
}
