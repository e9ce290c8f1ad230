/*
 * Plays each list item's show clip after a delay of its index times ShowAnimDelay, so items appear
 * one after another. InitAnimWidget builds the animation setup at runtime before handing over to
 * the base class. The delay coroutine is hosted on Loom.Instance, so Show(false) stops it by hand
 * and the coroutine checks whether the item was destroyed.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 可动态加载的UI基类
/// </summary>
[RequireComponent(typeof(UIWidgetAnimItem))]
public class BaseAnimtedItem : BaseAnimatedUI
{
    public string ShowAnimName = "ShowMallItemAnim";

    /// <summary>
    /// 各item间播放动画的间隔时间
    /// </summary>
    public float ShowAnimDelay = 0.033f;

    int _itemIndex;
    Coroutine _cachedShowAnimCoroutine;

    #region anim
    protected override void InitAnimWidget()
    {
        _animItem = this.GetComponent<UIWidgetAnimItem>();
        // Components are built only when no UIWidgetAnimItem exists yet and animation is enabled;
        // otherwise the existing setup passes to the base class unchanged.
        if (null == _animItem &&  EnableAnim)
        {
            _animItem = base.gameObject.AddComponent<UIWidgetAnimItem>();

            //anim
            var anim = Util.GetComponent<Animation>(gameObject, true);
            AddClip(ShowAnimName, anim);
            anim.playAutomatically = false;

            //pos
            var animGO = this.transform.Find("AnimGO");
            if (null != animGO)
            {
                _animItem.PosGOTrans = animGO;
                _animItem.PosSpace = Space.Self;
                // With an AnimGO child, the item is reset to a (-15, 10) local offset each time it
                // is enabled; the alpha is reset to 0 the same way.
                _animItem.DefaultPos = new Vector3(-15f, 10f, 0f);
                _animItem.ResetPosOnEnable = true;
            }

            
            //alpha
            var canvasGroup = Util.GetComponent<CanvasGroup>(gameObject, true);
            _animItem.DefaultAlpha = 0f;
            _animItem.ResetAlphaOnEnable = true;

            _animItem.Init();
        }
        base.InitAnimWidget();
    }
    #endregion

    #region API
    public override void Show(bool show)
    {
        base.Show(show);

        if (show)
        {
            // The coroutine belongs to Loom, not this item, so deactivating the item does not stop
            // it; the handle is kept so the hide branch can stop it.
            _cachedShowAnimCoroutine = Loom.Instance.StartCoroutine(PlayShowAnim());
        }
        else
        {
            if (_cachedShowAnimCoroutine != null)
            {
                Loom.Instance.StopCoroutine(_cachedShowAnimCoroutine);
            }           
        }
    }

    protected virtual System.Collections.IEnumerator PlayShowAnim()
    {
        if (null == _animItem)
        {
            yield break;
        }
        if (null == this)
        {
            yield break;
        }

        // Index 3 with the default 0.033 delay waits 0.099 seconds; the check after the wait
        // catches an item destroyed in the meantime.
        yield return new WaitForSeconds(_itemIndex * ShowAnimDelay);
        if (null == this)
        {
            yield break;
        }

        PlayAnim(ShowAnimName);
    }

    public virtual void SetItemIndex(int value)
    {
        _itemIndex = value;
    }
    #endregion
}
