/*
 * Description card variant that greys itself through a four-argument Util.SetUIWidgetGrey call,
 * without storing grey state as SetGrey does.
 */
using UnityEngine;

public class BaseDescCardLeader : BaseDescCard
{
    public void SetCardGrey(bool needGrey)
    {
        Util.SetUIWidgetGrey(gameObject, needGrey, true, false);
    }
}
