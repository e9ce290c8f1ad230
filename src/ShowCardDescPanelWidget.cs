/*
 * Holding a card widget opens CardDescPanel for the first BaseDescCard under it, and releasing
 * closes it. Awake adds a transparent full-size background, so a press over empty space in the
 * widget still counts.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShowCardDescPanelWidget : ImplMonoBehaviour
{
    public RectTransform ClickTrans;

    bool _showDescCardPanel;
	
	public ShowCardDescPanelWidget()
	{
	}
    protected override void Awake()
    {
        base.Awake();

        //初始化点击区域----是为了能点击到空白的区域
        if (null == ClickTrans)
        {
            // The background stretches over the whole widget, sits behind the other children and
            // catches raycasts even though it is fully transparent.
            GameObject transGO = new GameObject("ShowCardDescPanelWidgetBG");
            transGO.transform.SetParent(transform, false);
            ClickTrans = Util.GetComponent<RectTransform>(transGO, true);
            ClickTrans.SetAsFirstSibling();
            ClickTrans.anchorMin = Vector2.zero;
            ClickTrans.anchorMax = Vector2.one;
            ClickTrans.offsetMin = ClickTrans.offsetMax = Vector2.zero;
            Image bgImage = Util.GetComponent<Image>(transGO, true);
            bgImage.raycastTarget = true;
            Util.SetWidgetAlpha(bgImage.gameObject, 0f);
        }

        var longPressImage = LongPressEventTrigger.Get(gameObject);

        longPressImage.onLongPress.AddListener(OnLongPressed);
        longPressImage.onLongPressRelease.AddListener(OnLongPressReleased);
    }

    private bool TryGetCardInfo(out CardBaseInfo info)
    {
        // GetComponentInChildren also checks this object. Without a card, a default info is
        // returned and the panel stays closed.
        BaseDescCard cardWidget = GetComponentInChildren<BaseDescCard>();
        if (null != cardWidget)
        {
            info = cardWidget.CardInfo;
            return true;
        }
        info = new CardBaseInfo();
        return false;
    }

    #region 牌库面板中展示
    void OnLongPressed()
    {
        CardBaseInfo cardInfo;
        // The result is remembered, so a release only closes a panel that this press opened.
        _showDescCardPanel = TryGetCardInfo(out cardInfo);
        if (_showDescCardPanel)
        {
            UIManager.Instance.ShowUI<CardDescPanel>(true, cardInfo, this.transform);
        }
    }
    void OnLongPressReleased()
    {
        if (_showDescCardPanel)
        {
            UIManager.Instance.ShowUI<CardDescPanel>(false);
        }
    }
    #endregion
}
