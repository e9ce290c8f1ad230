using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

/// <summary>
/// 获得奖励弹窗: one RecvRewardItem row per reward, each fading in to its own slot in
/// ItemContainer. Rewards shown while the panel is open are added below the ones already listed;
/// hiding clears the rows.
/// </summary>
public class RecvRewardItemPanel : BaseUI
{
    [Header("pref")]
    public GameObject RecvRewardItemPrefab;

    public Transform ItemContainer;
    /// <summary>
    /// 行渐入的起点
    /// </summary>
    public Transform FadeInFromTrans;
    public Button BtnClose;

    private List<GameObject> _itemSlotList = new List<GameObject>();

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnClose.onClick.AddListener(OnBtnClose);
    }

    /// <summary>
    /// args[0] is the reward list: a List of SystemItemInfo, of CardInfo or of mail reward infos,
    /// or an object[] holding one of those. A float args[1] delays the rows by that many seconds.
    /// </summary>
    public override void Show(bool show, params object[] args)
    {
        if (!show)
        {
            Show(false);
            return;
        }
        if (!IsShowing)
        {
            ClearItems();
        }
        Show(true);

        object rewards = args.Length > 0 ? args[0] : null;
        object[] wrapped = rewards as object[];
        if (null != wrapped && wrapped.Length > 0)
        {
            rewards = wrapped[0];
        }
        float delay = args.Length > 1 && args[1] is float ? (float)args[1] : 0f;
        if (delay > 0f)
        {
            Loom.QueueOnMainThreadWithDely(() =>
            {
                if (null != this && IsShowing)
                {
                    AddItems(rewards);
                }
            }, delay);
        }
        else
        {
            AddItems(rewards);
        }
    }

    public override void Show(bool show)
    {
        if (!show)
        {
            ClearItems();
        }
        base.Show(show);
    }

    /// <summary>
    /// Key in the "common" messages of the special description of an item.
    /// </summary>
    public string GetSpcDesByID(int itemTag)
    {
        return LanguageConst.COMMON.REWARD_PANEL_DESC2;
    }

    private void AddItems(object rewards)
    {
        List<SystemItemInfo> itemList = rewards as List<SystemItemInfo>;
        List<c2s.system_read_player_mail.response.mail_item_info> mailItemList = rewards as List<c2s.system_read_player_mail.response.mail_item_info>;
        List<CardInfo> cardList = rewards as List<CardInfo>;
        if (null != mailItemList)
        {
            itemList = SystemItemInfo.ConvertTo(mailItemList);
        }

        if (null != itemList)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                Transform slot;
                RecvRewardItem item = CreateItem(out slot);
                item.UpdateData(itemList[i], GameMsgConst.Key.name);
                item.PlayFadein(FadeInFromTrans, slot, null);
            }
        }
        else if (null != cardList)
        {
            for (int i = 0; i < cardList.Count; i++)
            {
                Transform slot;
                RecvRewardItem item = CreateItem(out slot);
                item.UpdateData(cardList[i], GameMsgConst.Key.name);
                item.PlayFadein(FadeInFromTrans, slot, null);
            }
        }
        else
        {
            DYLogger.LogError("RecvRewardItemPanel show fail, unknown reward list " + rewards);
        }
    }

    private RecvRewardItem CreateItem(out Transform slot)
    {
        GameObject slotGO = new GameObject("ItemSlot" + _itemSlotList.Count, typeof(RectTransform));
        slotGO.transform.SetParent(ItemContainer, false);
        _itemSlotList.Add(slotGO);
        slot = slotGO.transform;

        RecvRewardItem item = UIManager.Instance.CreateUI<RecvRewardItem>(RecvRewardItemPrefab, slot);
        item.Init(this);
        return item;
    }

    private void ClearItems()
    {
        for (int i = 0; i < _itemSlotList.Count; i++)
        {
            if (null != _itemSlotList[i])
            {
                Destroy(_itemSlotList[i]);
            }
        }
        _itemSlotList.Clear();
    }

    private void OnBtnClose()
    {
        Show(false);
    }
}
