/*
 * Row in a received-rewards list. UpdateData fills its name, count and special description.
 * PlayFadein and PlayFadeout tween it between two transforms in world space, together with an
 * alpha fade. Init must supply the owning panel before a system item with a special description is
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RecvRewardItem : BaseUI
{
    public Text TextContent;
    public Text TextNum;
    public Text TextSpcDes;

    public DOTweenPosition TweenPosWidget;
    public DOTweenAlpha TweenAlphaWidget;

    RecvRewardItemPanel _recvRewardItemPanel;

    protected override void InitEvent()
    {
        base.InitEvent();

    }

    public void Init(RecvRewardItemPanel panel)
    {
        _recvRewardItemPanel = panel;
    }

    public void UpdateData(SystemItemInfo info, GameMsgConst.Key key)
    {
        // The text key is "item_tag_" followed by the item tag, looked up in the ItemMsg group;
        // the count reads like "x5".
        string content = LanguageManager.Instance.GetMessageData("ItemMsg", string.Format("{0}{1}", "item_tag_", info.ItemTag), key.ToString());
        TextContent.text = content;
        TextNum.text = string.Format("x{0}", info.Num);
        UpdateSpcDes(info);
    }

    public void UpdateData(CardInfo info, GameMsgConst.Key key)
    {
        // Card rewards fill only name and count; the special-description text is left as it was.
        TextContent.text = GameMsgManager.Instance.GetCardMsg(info.cardTag, key);
        TextNum.text = string.Format("x{0}", info.cardNum);
    }

    void UpdateSpcDes(SystemItemInfo info)
    {
        if (info.SpacalDes)
        {
            // This needs Init to have run, because the owning panel maps the item tag to the
            // description key.
            TextSpcDes.text = GameMsgManager.GetMsg("common", _recvRewardItemPanel.GetSpcDesByID(info.ItemTag));
        }
        else
        {
            TextSpcDes.text = GameMsgManager.GetMsg("common", "reward_panel_desc1");
        }
    }

    void UpdateSpcDes(CardInfo info)
    {
    }

    public void PlayFadein(Transform fromPos, Transform toPos, System.Action<RecvRewardItem> completeAction)
    {
        // Without both tweens, the item is removed and completeAction is not called.
        if (null == TweenPosWidget || null == TweenAlphaWidget)
        {
            if (null != gameObject)
            {
                DestroyUI();
            }
            return;
        }

        // The item is moved to the start point first, so it does not appear at an old position
        // before the tween begins.
        this.transform.position = fromPos.position;

        TweenPosWidget.WorldSpace = true;
        TweenPosWidget.From = fromPos.position;
        TweenPosWidget.To = toPos.position;
        TweenAlphaWidget.From = 0f;
        TweenAlphaWidget.To = 1f;

        TweenPosWidget.enabled = true;
        TweenAlphaWidget.enabled = true;

        TweenPosWidget.Play();
        TweenAlphaWidget.Play();

        if (null != completeAction)
        {
            System.Action<DOTweenUtil> callback = null;
            // Declaring the callback null first lets the lambda unsubscribe itself when it runs.
            // Each fade-in's callback then runs once, and several fade-ins do not stack up on the
            // alpha tween.
            callback = (callbackTween) =>
            {
                if (null == callbackTween)
                {
                    return;
                }

                //删除一次性回调
                callbackTween.OnDoTweenCommpleteAction -= callback;

                //执行具体的回调
                if (null != completeAction)
                {
                    completeAction(this);
                }
            };
            TweenAlphaWidget.OnDoTweenCommpleteAction += callback;
        }

        Show(true);
    }

    public void PlayFadeout(Transform fromPos, Transform toPos)
    {
        if (null == TweenPosWidget || null == TweenAlphaWidget)
        {
            if (null != gameObject)
            {
                Destroy(gameObject);
            }
            return;
        }

        TweenPosWidget.WorldSpace = true;
        TweenPosWidget.From = fromPos.position;
        TweenPosWidget.To = toPos.position;
        TweenAlphaWidget.From = 1f;
        TweenAlphaWidget.To = 0f;
        // The item is destroyed when the fade-out finishes. Fade-out neither calls Show nor resets
        // the item's position.
        TweenAlphaWidget.OnDOTweenComplete.AddListener(() =>
        {
            if (null != gameObject)
            {
                DestroyUI();
            }
        });

        TweenPosWidget.enabled = true;
        TweenAlphaWidget.enabled = true;

        TweenPosWidget.Play();
        TweenAlphaWidget.Play();
    }

}
