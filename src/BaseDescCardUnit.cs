/*
 * Description card for units that adds a power label coloured by comparing current power with base
 * power, plus a countdown label and widget like the stratagem variant.
 */
using UnityEngine;

public class BaseDescCardUnit : BaseDescCard
{
    public UnityEngine.UI.Text TextCardPower;
    public UnityEngine.UI.Text TextBaseCountDown;
    public GameObject CountDownWidgetGO;

    public Color NormalPowerColor = Color.white;
    public Color IncreasedPowerColor = Color.green;
    public Color DecreasedPowerColor = Color.red;

    public override void UpdateData(CardBaseInfo info)
    {
        base.UpdateData(info);
        Color color = NormalPowerColor;
        // Below base uses the decreased colour and above base the increased one; equal keeps the
        // normal colour. For example, power 3 on base 5 shows red with the default colours.
        if (info.CardPower < info.CardBasePower)
        {
            color = DecreasedPowerColor;
        }
        else if (info.CardPower > info.CardBasePower)
        {
            color = IncreasedPowerColor;
        }
        TextCardPower.color = color;
        TextCardPower.text = info.CardPower.ToString();
        TextBaseCountDown.text = info.CardCountDown.ToString();
        CountDownWidgetGO.SetActive(info.BaseCardCountDown > 0);
    }
}
