/*
 * Bubble that shows either a time text or a "full" text, one at a time, with the time set
 * separately.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankBubblePanel : BaseUI
{
    public Text TextTime;
    public Text TextFull;

    public void UpdateBubble(string time)
    {
        TextTime.text = time;
    }

    public void UpdateBubbleShow(bool isfull)
    {
        TextTime.gameObject.SetActive(!isfull);
        TextFull.gameObject.SetActive(isfull);
    }
}
