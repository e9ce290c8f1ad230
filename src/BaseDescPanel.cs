/*
 * Places a description Container next to a reference card, popping it above cards low on the
 * screen and below the rest. UpdatePanel stores the card and positions the Container once. Update
 * repositions it every frame while tracking is on and a card is cached. Show(false) clears the
 * cached card, which ends the tracking. Card coordinates come either from a 3D camera projection
 * or directly from the UI hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 卡描述的面板基类
/// </summary>
public class BaseDescPanel : BaseUI
{
    public RectTransform Container;
    public RectTransform UpPos;
    public RectTransform DownPos;
    public DOTweenPosition TweenPosWidget;

    Canvas mParentCanvas;
    /// <summary>
    /// Resolved lazily on first use and cached. It needs a Canvas among the parents and keeps that
    /// canvas's root, whose worldCamera the 3D path uses.
    /// </summary>
    Canvas _parentCanvas
    {
        get
        {
            if (null == mParentCanvas)
            {
                mParentCanvas = GetComponentInParent<Canvas>();
                mParentCanvas = mParentCanvas.rootCanvas;
            }
            return mParentCanvas;
        }
    }

    /// <summary>
    /// 开发时的画布大小
    /// </summary>
    public float DevScreenWidth = 640f;
    public float DevScreenHeight = 960f;

    /// <summary>
    /// 上下左右边距
    /// </summary>
    [Tooltip("上下左右边距")]
    public Vector4 CardMargin = Vector4.zero;

    /// <summary>
    /// 超过这个比例会向上弹出
    /// </summary>
    [Space(5)]
    public float TopCalRatio = 0.6f;

    /// <summary>
    /// 向上弹出偏移
    /// </summary>
    public float TopOffset = 180;
    /// <summary>
    /// 向下弹出偏移
    /// </summary>
    public float BottomOffset = 230;

    protected RectTransform _cachedTrans;
    protected bool _keepTrackingTrans;
    protected bool _from3D;
    protected bool _syncX;


    #region API

    protected override void InitUI()
    {
        base.InitUI();
        if (null == TweenPosWidget)
        {
            TweenPosWidget = GetComponent<DOTweenPosition>();
        }
        // The position tween is driven by this code only, so it must not start by itself when the
        // panel is enabled.
        TweenPosWidget.AutoPlayOnEnable = false;
    }

    #endregion

    #region implement abstract
    public override void Show(bool show)
    {
        if (!show)
        {
            // Dropping the cached card stops Update from moving the Container while the panel is
            // hidden.
            _cachedTrans = null;
        }
        base.Show(show);
    }
    #endregion

    /// <summary>
    /// 通过卡的位置展示UI
    /// </summary>
    /// <param name="baseRectTran"></param>
    protected virtual void UpdatePanel(RectTransform baseRectTran, bool from3D)
    {
        _cachedTrans = baseRectTran;
        UpdateContainerPos(baseRectTran, from3D);
    }

    /// <summary>
    /// 根据基准卡的位置, 刷新Container的位置, 并确保在动态屏幕上展示的完整性
    /// </summary>
    /// <param name="baseRectTrans"></param>
    /// <param name="from3D">是否是通过3D转换而来</param>
    protected virtual void UpdateContainerPos(RectTransform baseRectTrans, bool from3D)
    {
        Vector3 baseCalPoint;
        float baseCalHeight;
        if (from3D)
        {


            //是3D坐标系
            var mainCam = Camera.main;
            // Unity returns corners 0 and 2 as opposite corners of the rect, so their screen-space
            // distance in y is the card's on-screen height and their midpoint is its center.
            var corners = new UnityEngine.Vector3[4];
            baseRectTrans.GetWorldCorners(corners);
            var baseLeftUp = mainCam.WorldToScreenPoint(corners[0]);
            var baseRightDown = mainCam.WorldToScreenPoint(corners[2]);
            baseCalHeight = Mathf.Abs(baseRightDown.y - baseLeftUp.y);

            //转为当前相对屏幕的坐标系
            var curCanvas = _parentCanvas;
            var curScreenBasePos = curCanvas.worldCamera.WorldToScreenPoint(base.transform.position);

            baseCalPoint = (baseLeftUp + baseRightDown) / 2;
            // Giving the point the panel's own screen depth makes ScreenToWorldPoint land on the
            // panel's plane before the point is converted relative to this RectTransform.
            baseCalPoint.z = curScreenBasePos.z;

            baseCalPoint = curCanvas.worldCamera.ScreenToWorldPoint(baseCalPoint);
            baseCalPoint = Util.GetRelativeRectTransPoint(base.transform as RectTransform, baseCalPoint);
        }
        else
        {
            baseCalPoint = Util.GetRelativeRectTransPoint(base.transform as RectTransform, baseRectTrans);
            baseCalHeight = baseRectTrans.rect.height;
        }

        var containerSize = Container.rect.size;
        var containerWidth = containerSize.x;
        var containerHeight = containerSize.y;

        var screenH = DevScreenHeight;

        // The card's top edge is compared with DevScreenHeight*(0.5-TopCalRatio): 960*(0.5-0.6) =
        // -96 with defaults. A card centered at -300 with height 200 has its top at -200, below
        // -96, so it pops up. With a container height of 300 that gives y = -200+150+180 = 130.
        // Otherwise y = center - height/2 - containerHeight/2 - BottomOffset.
        var containerPos = Vector2.zero;

        //计算是向上还是向下弹出
        if (baseCalPoint.y + baseCalHeight / 2 < screenH * (0.5f - TopCalRatio))
        {
            //计算出向上弹出的y坐标
            containerPos.y = baseCalPoint.y + baseCalHeight / 2 + containerHeight / 2 + TopOffset;
        }
        else
        {
            //向下弹出
            containerPos.y = baseCalPoint.y - baseCalHeight / 2 - containerHeight / 2 - BottomOffset;
        }
        

        //设置x坐标
        if (_syncX)
        {
            // The x position follows the card but stays within the panel width less the container
            // width and the margins in CardMargin z and w. A 640-wide panel, a 300-wide container
            // and zero margins give [-170, 170]. When syncing is off, x is 0.
            var cardW = (base.transform as RectTransform).rect.width;
            var minX = -(cardW / 2 - containerWidth / 2 - CardMargin[2]);
            var maxX = cardW / 2 - containerWidth / 2 - CardMargin[3];
            containerPos.x = Mathf.Clamp(baseCalPoint.x, minX, maxX);
        }
        else
        {
            containerPos.x = 0;
        }


        Container.anchoredPosition = containerPos;
    }

    void Update()
    {
        // Runs every frame, so a moving card keeps the Container attached to it.
        if (_keepTrackingTrans && null != _cachedTrans)
        {
            UpdateContainerPos(_cachedTrans, _from3D);
        }
    }
}
