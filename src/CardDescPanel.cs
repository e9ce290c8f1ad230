/*
 * Shows a detail popup for one card next to a target rect, and a delayed side bar with extra notes
 * about that card. Show turns its first argument into a CardBaseInfo and reads the optional
 * tracking flags. It then places the card container above or below the target through UpdatePanel
 * and UpdateCardContainerPos, restarts the position tween and arms the side-bar countdown. Each
 * frame, Update moves the container again while tracking is on. It also counts DelayTime down and
 * shows the DescCardSideBarPanel when the count drops below zero. The side bar is created once in
 * InitUI, while the DescCard is created on first use and then reused.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 卡片详细信息面板
/// </summary>
public class CardDescPanel : BaseUI
{
    public RectTransform CardContainer;
    public RectTransform SliderCardContainer;

    public GameObject DescCardPrefab;

    public RectTransform UpPos;
    public RectTransform DownPos;
    public DOTweenPosition TweenPosWidget;
    [Header("SldeBar")]
    public GameObject SliderBarPrefab;
    [Tooltip("边栏显示位置判断的基准值Y(与DescCard中心位置Y比较值)")]
    public float SideBarBasePosY;

    /// <summary>
    /// Within this class only DevScreenHeight is read, as the reference height for the
    /// above-or-below test.
    /// </summary>
    public float DevScreenWidth = 640;
    public float DevScreenHeight = 960;
    [Tooltip("上下左右边距")]
    public Vector4 CardMargin = Vector4.zero;

    [Space(5)]
    public float TopCalRatio = 0.6f;
    public float TopOffset = 180;
    public float BottomOffset = 230;
    [Tooltip("边栏延迟显示时间")]
    public float DelayTime = 1; //边栏延迟显示时间

    [Tooltip("边栏上方偏移")]
    public float DisToUp = 10;//边栏上方

    [Tooltip("边栏下方偏移")]
    public float DisToBottom = 10; //边栏偏移量

    private DescCard _showingCard;
    private Canvas mParentCanvas;
    /// <summary>
    /// Resolved lazily to the root canvas; its worldCamera maps between screen and world points for
    /// 3D targets.
    /// </summary>
    private Canvas _parentCanvas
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
    /// Target rect of the current card, kept for per-frame tracking and cleared when the panel
    /// hides.
    /// </summary>
    RectTransform _cachedTrans = null;
    private bool _keepTrackingTrans = false;
    private bool _from3D = false;
    private CardBaseInfo _cardBaseInfo;
    private DescCardSideBarPanel _descSideBarPanel = null;
    /// <summary>
    /// Side-bar countdown in seconds; a negative value means no show is pending.
    /// </summary>
    private float _checkshowSideBarTimeCount = 0;
    protected override void InitUI()
    {
        base.InitUI();

        if (null == TweenPosWidget)
        {
            TweenPosWidget = GetComponent<DOTweenPosition>();
        }

        TweenPosWidget.AutoPlayOnEnable = false;

        // The side bar is built once, under SliderCardContainer, and reused for every card.
        _descSideBarPanel = UIManager.Instance.CreateUI<DescCardSideBarPanel>(this.SliderBarPrefab, SliderCardContainer);
    }

    /// <summary>
    /// 显示卡牌信息
    /// </summary>
    /// <param name="show"></param>
    /// <param name="args">
    /// 0: CardBaseInfo/CardInfo/CardConfigData
    /// 1: targetRect
    /// 2: from3D
    /// 3: keepTrackingTrans
    /// </param>
    public override void Show(bool show, params object[] args)
    {
        try
        {
            if (show)
            {
                CardBaseInfo cardInfo;
                // The first argument may be a CardBaseInfo, a CardInfo (resolved by cardTag
                // through CardConfig) or a CardConfigData; any other type logs an error and
                // returns.
                if (args[0] is CardBaseInfo)
                {
                    cardInfo = (CardBaseInfo)args[0];
                }
                else if (args[0] is CardInfo)
                {
                    CardConfigData configData;
                    CardConfig.Instance.Get(((CardInfo)args[0]).cardTag, out configData);
                    cardInfo = new CardBaseInfo(configData);
                }
                else if (args[0] is CardConfigData)
                {
                    cardInfo = new CardBaseInfo((CardConfigData)args[0]);
                }
                else
                {
                    DYLogger.LogError("show card desc panel fail!, get card data unknow");
                    return;
                }

                // Returning here also skips the base.Show call at the end of the method.
                if (cardInfo.CardTag <= 0)
                {
                    return;
                }

                // The second argument is required; a wrong type throws, the catch below logs it,
                // and base.Show still runs.
                RectTransform targetRect = (RectTransform)args[1];


                _from3D = false;
                if (args.Length > 2)
                {
                    _from3D = (bool)args[2];
                }
                _keepTrackingTrans = false;
                if (args.Length > 3)
                {
                    _keepTrackingTrans = (bool)args[3];
                }

                UpdatePanel(cardInfo, targetRect, _from3D);

                // Moving to last sibling draws the panel above its siblings.
                transform.SetAsLastSibling();
                // Resetting before Play restarts the entrance tween from its start on every show.
                TweenPosWidget.ResetTween();
                TweenPosWidget.Play();


                // The side bar is hidden first and the countdown is armed, so the bar reappears
                // only DelayTime seconds after the card changes.
                ShowDescSideBarPanel(false);
                _checkshowSideBarTimeCount = DelayTime;
            }
            else
            {
                _cachedTrans = null;
                ShowDescSideBarPanel(false);
            }
        }
        catch (System.Exception e)
        {
            DYLogger.LogError(e);

        }

        base.Show(show, args);
    }

    public void ShowCardPassiveDesc(bool show)
    {
    }

    /// <summary>
    /// 更新面板
    /// </summary>
    private void UpdatePanel(CardBaseInfo cardInfo, RectTransform baseRectTran, bool from3D)
    {
        _cardBaseInfo = cardInfo;
        UpdateCardContainerPos(baseRectTran, from3D);
        if (cardInfo.CardType != GameConst.CardType.kLeader)
        {
            ShowCardPassiveDesc(false);
        }

        if (null == _showingCard)
        {
            _showingCard = UIManager.Instance.CreateUI<DescCard>(DescCardPrefab, CardContainer);
            _showingCard.ShowDesc(true);
        }

        _showingCard.UpdateData(cardInfo);
        // Stored after positioning so that Update can track this rect when _keepTrackingTrans is
        // set.
        _cachedTrans = baseRectTran;
    }

    /// <summary>
    /// 根据目标位置将卡牌容器放在其上方或下方
    /// </summary>
    /// <param name="baseRectTrans"></param>
    /// <param name="from3D"></param>
    private void UpdateCardContainerPos(RectTransform baseRectTrans, bool from3D)
    {
        Vector3 curAnchorPos;
        float baseSizeHeight;

        // For 3D targets, GetWorldCorners gives corner 0 (bottom-left) and corner 2 (top-right),
        // which the main camera projects to screen space. The screen midpoint gets the panel's own
        // depth from the canvas camera, so ScreenToWorldPoint lands in the panel's plane before
        // the point is made local.
        if (from3D)
        {
            Camera cam = Camera.main;
            Vector3[] arrs = new Vector3[4];
            baseRectTrans.GetWorldCorners(arrs);
            Vector3 top = cam.WorldToScreenPoint(arrs[0]);
            Vector3 down = cam.WorldToScreenPoint(arrs[2]);

            baseSizeHeight = Mathf.Abs(down.y - top.y);
            Vector3 s = _parentCanvas.worldCamera.WorldToScreenPoint(transform.position);

            curAnchorPos = (top + down) / 2;
            curAnchorPos.z = s.z;
            curAnchorPos = _parentCanvas.worldCamera.ScreenToWorldPoint(curAnchorPos);
            curAnchorPos = Util.GetRelativeRectTransPoint((transform as RectTransform), curAnchorPos);
        }
        else
        {
            // For UI targets, the target's point relative to this panel and its rect height are
            // used directly.
            curAnchorPos = Util.GetRelativeRectTransPoint((transform as RectTransform), baseRectTrans);
            baseSizeHeight = baseRectTrans.rect.height;
        }

        float conatinerWidht = this.CardContainer.rect.width;
        float conatinerHeight = this.CardContainer.rect.height;

        float screenHeight = DevScreenHeight;

        // x stays 0, so the container is centred horizontally. With 960, 0.6, 180 and 230: a
        // target centred at -300, 200 tall, has its top edge at -200 < -96, so the container goes
        // to -20 (above). A target centred at 100 puts it at 100 - 100 - 230 = -230 (below).
        Vector2 desPos = Vector2.zero;

        // 判断显示位置上方还是下方
        if (curAnchorPos.y + (baseSizeHeight / 2) < screenHeight * (0.5f - TopCalRatio))
        {
            desPos.y = curAnchorPos.y + baseSizeHeight / 2 + TopOffset;
        }
        else
        {
            desPos.y = curAnchorPos.y - baseSizeHeight / 2 - BottomOffset;
        }

        CardContainer.anchoredPosition = desPos;

    }

    private void Update()
    {
        // While tracking, the container follows a moving target every frame.
        if (_keepTrackingTrans && null != _cachedTrans)
        {
            UpdateCardContainerPos(_cachedTrans, _from3D);
        }

        UpdateCheckShowDescSideBarPanel();

    }

    private void UpdateCheckShowDescSideBarPanel()
    {
        // The count runs only while it is non-negative, the side bar exists and the bar is not
        // already showing. After the bar is shown, the count stays negative until the next Show
        // arms it again.
        if (_checkshowSideBarTimeCount < 0)
        {
            return;
        }

        if (null == _descSideBarPanel)
        {
            return;
        }

        if (_descSideBarPanel.IsShowing)
        {
            return;
        }

        _checkshowSideBarTimeCount -= Time.deltaTime;

        if (_checkshowSideBarTimeCount < 0)
        {
            ShowDescSideBarPanel(true);
        }
    }

    private void ShowDescSideBarPanel(bool show)
    {
        // The side bar is never shown while this panel itself is hidden.
        if (show && !IsShowing)
        {
            return;
        }

        _descSideBarPanel.Show(show);

        if (show)
        {
            // A container below centre (negative y) anchors the side bar to the top edge;
            // otherwise it anchors to the bottom edge.
            _descSideBarPanel.SetPos(CardContainer.anchoredPosition.y < 0, DisToBottom, DisToUp);
            _descSideBarPanel.UpdatePanel(this._cardBaseInfo);
        }
    }
}
