/*
 * Shows a list of cards split into pages of OnePageCardCount, cloning a hidden page template for
 * each page. UpdateCards fills pages in order, reuses cached card widgets, and hides any surplus
 * cards and pages. It then turns to page 0 and adjusts the top padding. The next and previous
 * buttons step through the pages and are visible only when a page exists in that direction. The
 * page and card caches only grow.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleCardSelectionPanel : BattleOperationPanel
{
    public Button BtnTurnPageNext; // 翻页向右
    public Button BtnTurnPagePrev; // 翻页向左

    public GameObject OriginPageGO; // 卡牌放置容器的模板
    public GameObject CardPrefab;

    /// <summary>
    /// With 9, the tenth card starts the second page.
    /// </summary>
    public int OnePageCardCount = 9; // 多少张供选择卡牌时 需要翻页

    [Tooltip("调整layout对齐方式牌数量")]
    public int AdjustCardContainerLayoutCardCount = 6; // 超不过这个数字并且单页显示 要将 page container layout设置成center排列

    private int _pageIndex = 0;
    private int _pageCount = 0;

    private List<Transform> _pageContainers = new List<Transform>();

    /// <summary>
    /// Entry i shows the i-th card of the latest list. A reused widget keeps its original parent,
    /// which still matches because card i always falls on the same page.
    /// </summary>
    private List<BattlePopCard> _cachedCards = new List<BattlePopCard>();

    protected override void InitUI()
    {
        base.InitUI();

        // The template stays hidden; only its clones display cards.
        OriginPageGO.SetActive(false);
        _pageCount = 1;
        _pageIndex = 0;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnTurnPageNext.onClick.AddListener(OnTurnPageNext);
        BtnTurnPagePrev.onClick.AddListener(OnTurnPagePrev);
    }

    protected virtual void UpdateCards(List<BattleCardInfo> cardInfos)
    {
        // One-based here, so after the loop it equals the number of pages used; an empty list
        // still uses and activates page 0.
        var pageIndex = 1;
        var pageCardIndex = 0;
        var pageContainer = GetPageContainer(pageIndex - 1);

        int i = 0;
        for (int iLen = cardInfos.Count; i < iLen; i++)
        {
            // With 9 per page, when pageCardIndex reaches 9 the counter resets and the next
            // container is fetched.
            if (pageCardIndex > OnePageCardCount - 1)
            {
                pageCardIndex = 0;
                pageIndex += 1;
                pageContainer = GetPageContainer(pageIndex - 1);
            }

            var cardInfo = cardInfos[i];

            BattlePopCard card;
            if (i < _cachedCards.Count)
            {
                card = _cachedCards[i];
                card.UpdateData(cardInfo);
            }
            else
            {
                card = CreateCard(cardInfo, pageContainer);
                _cachedCards.Add(card);
            }
            card.Show(true);
            pageCardIndex += 1;
        }

        // Continues from the card count, hiding widgets cached for longer earlier lists.
        for (; i < _cachedCards.Count; i++)
        {
            _cachedCards[i].Show(false);
        }
            
        for (i = pageIndex; i < _pageContainers.Count; i++)
        {
            _pageContainers[i].gameObject.SetActive(false);
        }

        _pageCount = pageIndex;

        // Shows page 0 alone and refreshes the page buttons.
        TurnPage(0);

        CheckNeedSetLayoutToCenter(pageIndex, cardInfos.Count);
    }

    // 如果当前展示页的总卡牌数量 小于等于 AdjustCardContainerLayoutCardCount, 设置container layout对齐方式 否则需要重设回去
    private void CheckNeedSetLayoutToCenter(int pageCount, int cardCount)
    {
        var grid = GetPageContainer(_pageIndex).GetComponent<GridLayoutGroup>();
        if (null == grid) return;
        var layout = grid.padding;
        // Example: one page with 4 cards (≤ 6) gets a top padding of one cell height; otherwise
        // the padding is reset to 0.
        if (_pageCount == 1 && cardCount <= AdjustCardContainerLayoutCardCount)
            layout.top = (int) grid.cellSize.y;
        else
            layout.top = 0;
        grid.padding = layout;
    }

    /// <summary>
    /// Callers request pages in increasing order, so a newly appended clone lands at pageIndex. The
    /// container is always activated on return.
    /// </summary>
    private Transform GetPageContainer(int pageIndex)
    {
        Transform container;
        if (pageIndex < _pageContainers.Count)
            container = _pageContainers[pageIndex];
        else
        {
            container = CreatePageContainer();
            container.name = string.Format("page_{0}", pageIndex);
        }
        container.gameObject.SetActive(true);
        return container;
    }

    protected virtual Transform CreatePageContainer()
    {
        // The clone is placed under the template's parent and recorded in the cache.
        var container = Util.Instantiate<Transform>(OriginPageGO, OriginPageGO.transform.parent);
        _pageContainers.Add(container);
        return container;
    }

    protected virtual BattlePopCard CreateCard(BattleCardInfo cardInfo, Transform parent)
    {
        var card = UIManager.Instance.CreateUIPrefab<BattlePopCard>(CardPrefab, parent);
        // Links the card back to this panel before showing data.
        card.Init(this);
        card.UpdateData(cardInfo);
        return card;
    }

    private void UpdateTurnPageStat()
    {
        BtnTurnPageNext.gameObject.SetActive(_pageIndex + 1 < _pageCount);
        BtnTurnPagePrev.gameObject.SetActive(_pageIndex > 0);
    }

    private void TurnPage(int index)
    {
        // Out-of-range requests are ignored, so "previous" on page 0 does nothing.
        if (index < 0 || index >= _pageCount) return;

        for (int i = 0, iLen = _pageCount; i < iLen; i++)
        {
            _pageContainers[i].gameObject.SetActive(i == index);
        }
        _pageIndex = index;

        UpdateTurnPageStat();
    }

    private void TurnPage(bool next)
    {
        TurnPage(_pageIndex + (next ? 1 : -1));
    }

    private void OnTurnPageNext()
    {
        TurnPage(true);
    }

    private void OnTurnPagePrev()
    {
        TurnPage(false);
    }
}
