/*
 * Description card for stratagems: the label shows the current countdown, while the countdown
 * widget appears only when the base countdown is above zero.
 */
using UnityEngine;

public class BaseDescCardStratagem : BaseDescCard
{
    public UnityEngine.UI.Text TextBaseCountDown;
    public GameObject CountDownWidgetGO;

    public override void UpdateData(CardBaseInfo info)
    {
        base.UpdateData(info);
        TextBaseCountDown.text = info.CardCountDown.ToString();
        CountDownWidgetGO.SetActive(info.BaseCardCountDown > 0);
    }
}
