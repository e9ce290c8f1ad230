/*
 * Item detail popup built on BaseDescPanel. Show reads a SystemItemInfo, a target rect and two
 * optional flags for 3D placement and tracking, then fills the title and description. Positioning
 * waits 0.1 seconds while the panel is fully transparent. UpdateContainerPos extends the base
 * placement with an arrow pointing toward the target.
 */
using UnityEngine;
using UnityEngine.UI;

public class GeneralItemDescPanel : BaseDescPanel
{
    public Text TextTitle;
    public Text TextDesc;
    public GameObject UpArrowMarkGO;
    public GameObject DownArrowMarkGO;

    protected override void InitUI()
    {
        base.InitUI();

        // With _syncX set, the arrow follows the target's world x instead of sitting at the
        // container's centre.
        _syncX = true;
    }
    /// <summary>
    /// 显示道具信息
    /// </summary>
    /// <param name="show"></param>
    /// <param name="args">
    /// 0: SystemItemInfo
    /// 1: targetRect
    /// 2: from3D
    /// 3: keepTrackingTrans
    /// </param>
    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            // The first two arguments are required; no exception handling is done here, so a wrong
            // type throws before base.Show runs.
            SystemItemInfo itemInfo = (SystemItemInfo)args[0];
            RectTransform targetRect = (RectTransform)args[1];

            this._from3D = false;
            if (args.Length > 2)
            {
                this._from3D = (bool)args[2];
            }
            this._keepTrackingTrans = false;
            if (args.Length > 3)
            {
                this._keepTrackingTrans = (bool)args[3];
            }

            UpdatePanel(itemInfo, targetRect, _from3D);
        }
        
        base.Show(show, args);
    }

    /// <summary>
    /// 更新面板
    /// </summary>
    protected void UpdatePanel(SystemItemInfo itemInfo, RectTransform baseRectTran, bool from3D)
    {
        TextTitle.text = GameMsgManager.Instance.GetItemMsg(itemInfo.ItemTag, GameMsgConst.Key.name);
        TextDesc.text = GameMsgManager.Instance.GetItemMsg(itemInfo.ItemTag, GameMsgConst.Key.desc);
        // The panel stays at alpha 0 until the delayed callback runs on the main thread through
        // Loom. That callback positions it with the two-argument UpdatePanel overload and then
        // restores alpha to 1.
        Util.SetWidgetAlpha(this.gameObject, 0);

        Loom.QueueOnMainThreadWithDely(() =>
        {
            this.UpdatePanel(baseRectTran, from3D);
            Util.SetWidgetAlpha(gameObject, 1.0f);
        }, 0.1f);
    }

    protected override void UpdateContainerPos(RectTransform baseRectTrans, bool from3D)
    {
        base.UpdateContainerPos(baseRectTrans, from3D);
        

        // The down arrow is chosen when the target's world y is below the container's. With no
        // cached target, the up arrow stays active and is not moved.
        bool isDownLocking = null != _cachedTrans && _cachedTrans.position.y < Container.position.y;

        DownArrowMarkGO.SetActive(isDownLocking);
        UpArrowMarkGO.SetActive(!isDownLocking);

        // 附加一个到目标位置的方向指标
        if (null != _cachedTrans)
        {
            GameObject markGO = isDownLocking ? DownArrowMarkGO : UpArrowMarkGO;

            if (_syncX)
            {
                Vector3 pos = markGO.transform.position;
                pos.x = _cachedTrans.position.x;
                markGO.transform.position = pos;
            }
            else
            {
                RectTransform markRectTran = markGO.transform as RectTransform;
                Vector3 markPos = markRectTran.anchoredPosition;
                markPos.x = 0;
                markRectTran.anchoredPosition = markPos;
            }
        }
    }
}
