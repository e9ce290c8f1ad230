/*
 * Side bar for the card detail popup, listing word notes, keyword explanations and cards the shown
 * card generates. UpdatePanel rebuilds the lists only when the card tag differs from the last one
 * it built. Word and keyword items are cleared and created afresh, while creature items come from
 * a pool that grows and is reused. At the end the panel shows itself only if some list has
 * entries. SetPos anchors the panel to the top or bottom edge of its parent and switches the
 * matching background.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static GameConst;

public class DescCardSideBarPanel : BaseUI
{
    [Header("pref")]
    public GameObject CreatureItemPref;
    public GameObject KeywordItemPref;
    public GameObject WordItemPref;

    public Transform SiderBarContainer;

    public Transform CreatureContainer;

    public GameObject BGTopGO;
    public GameObject BGBottomGO;

    /// <summary>
    /// Tag of the last card built; it starts at 0, so the first call with a positive tag always
    /// builds the lists.
    /// </summary>
    private int _cardTag = 0;
    /// <summary>
    /// Pool of generated-card items, indexed in list order; surplus items are hidden rather than
    /// destroyed.
    /// </summary>
    private List<DescCardSideBarCreaItem> _cacheCreartureItems = new List<DescCardSideBarCreaItem>();

    public void UpdatePanel(CardBaseInfo cardBaseInfo)
    {
        int cardTag = cardBaseInfo.CardTag;
        CardConfigData cardConfigData;
        CardConfig.Instance.Get(cardTag, out cardConfigData);

        // With an unchanged tag, the existing items are kept and only the visibility below is
        // re-evaluated.
        if (_cardTag != cardTag)
        {
            Util.ClearChild(SiderBarContainer);
            if (cardConfigData.WordList.Count > 0)
            {
                for (int i = 0; i < cardConfigData.WordList.Count; i++)
                {
                    string msg = GameMsgManager.GetMsg("SideBar_Msg", string.Format("Word_list_{0}", cardConfigData.WordList[i]));
                    // Plain word notes have no name and the kNone keyword, and they use
                    // WordItemPref.
                    CreateWordItem(string.Empty, msg, false, GameConst.CardKeyWord.kNone);
                }
            }

            if (cardBaseInfo.KeywordList.Count > 0)
            {
                foreach (GameConst.CardKeyWord keyword in cardBaseInfo.KeywordList)
                {
                    // The keyword's enum name is the key into two message tables, one for the
                    // label and one for its description.
                    string keywordStr = GameMsgManager.GetMsg("card_keyword", keyword.ToString()); //关键词字符
                    string keywordMsg = GameMsgManager.GetMsg("card_keyword_Msg", keyword.ToString()); // 描述
                    CreateWordItem(keywordStr, keywordMsg, true, keyword);
                }
            }
            SiderBarContainer.gameObject.SetActive((cardConfigData.WordList.Count > 0 || cardConfigData.KeyWordList.Count > 0));

            UpdateCreatureItemToParent(cardConfigData.GenerateCardList, CreatureItemPref, CreatureContainer);
            CreatureContainer.gameObject.SetActive((cardConfigData.GenerateCardList.Count > 0));
        }
        Show(cardConfigData.WordList.Count > 0 || cardConfigData.KeyWordList.Count > 0 || cardConfigData.GenerateCardList.Count > 0);
        // The tag is recorded after the rebuild, so a repeated call for the same card skips the
        // rebuild.
        _cardTag = cardBaseInfo.CardTag;
    }

    /// <summary>
    /// 设置位置和方向
    /// </summary>
    /// <param name="top">方向  false:向下   true:向上</param>
    /// <param name="DisToBottom">距离Y</param>
    /// <param name="DisToUp">距离Y</param>
    public void SetPos(bool top, float DisToBottom, float DisToUp)
    {
        RectTransform rectTran = transform as RectTransform; ;

        Vector2 anchorPos = rectTran.anchoredPosition; ;
        Vector2 anchorMax = rectTran.anchorMax;
        Vector2 anchorMin = rectTran.anchorMin;
        Vector2 pivot = rectTran.pivot;

        if (!top)
        {
            anchorPos.y = DisToBottom;
            pivot.y = 0;
            anchorMax.y = anchorMin.y = 0;
        }
        else
        {
            anchorPos.y = -DisToUp;
            pivot.y = 1;
            anchorMax.y = anchorMin.y = 1;
        }
        rectTran.pivot = pivot;
        rectTran.anchorMax = anchorMax;
        rectTran.anchorMin = anchorMin;
        rectTran.anchoredPosition = anchorPos;

        this.BGTopGO.SetActive(top);
        BGBottomGO.SetActive(!top);
    }

    /// <summary>
    /// Items are reused by index. With 5 pooled items and 3 tags, items 0 to 2 are updated and
    /// shown and items 3 and 4 are hidden; with 7 tags, two new items are created and added to the
    /// pool.
    /// </summary>
    private void UpdateCreatureItemToParent(List<int> cralist, GameObject pref, Transform parent)
    {
        if (cralist.Count < 0)
        {
            return;
        }

        int i = 0;
        int iCnt = cralist.Count;
        for (; i < iCnt; i++)
        {
            DescCardSideBarCreaItem item = null;

            if (i < _cacheCreartureItems.Count)
            {
                item = _cacheCreartureItems[i];
            }
            else
            {
                item = UIManager.Instance.CreateUI<DescCardSideBarCreaItem>(pref, parent);
                _cacheCreartureItems.Add(item);
            }

            item.UpdateItem(cralist[i]);
            item.Show(true);
        }

        iCnt = _cacheCreartureItems.Count;
        for (; i < iCnt; i++)
        {
            _cacheCreartureItems[i].Show(false);
        }
    }

    private DescCardSideBarWordItem CreateWordItem(string name, string str, bool isKeyWord, CardKeyWord keyword)
    {
        GameObject pref = isKeyWord ? KeywordItemPref : WordItemPref;
        // A new item is created on each call; old ones are removed only by the clearing of
        // SiderBarContainer in UpdatePanel.
        DescCardSideBarWordItem item = UIManager.Instance.CreateUI<DescCardSideBarWordItem>(pref, SiderBarContainer);
        item.UpdateItem(name, str, keyword);
        return item;
    }
}
