/*
 * Shows one mail's title, body and rewards. Each UpdatePanel call clears the reward container and
 * builds one reward row per entry, hiding the reward section when there are none; both buttons
 * only close the panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class MailDetailPanel : BaseUI
{
    public Text TextTitle;
    public Text TextContent;

    public Button BtnConfirm;
    public Button BtnClose;

    public GameObject RewardItemLayoutGO;
    public GameObject RewardItemPrefab;
    public Transform RewardItemContainer;
    protected override void InitEvent()
    {
        base.InitEvent();

        BtnConfirm.onClick.AddListener(OnBtnConfirm);
        BtnClose.onClick.AddListener(OnBtnConfirm);
    }

    public void UpdatePanel(MailItemInfo info)
    {
        TextTitle.text = info.MailTitle;
        TextContent.text = info.MailContent;

        RewardItemLayoutGO.SetActive(info.MailRewardItemList.Count > 0);
        // Clearing first stops reward rows from a previously viewed mail from piling up.
        Util.ClearChild(RewardItemContainer);
        for (int i = 0, icount = info.MailRewardItemList.Count; i < icount; ++i)
        {
            var reward = ItemManager.Instance.CreateRewardItem(info.MailRewardItemList[i], RewardItemPrefab, RewardItemContainer);
            reward.SetCurItemType(GameConst.RewardItemType.SysItem, info.MailRewardItemList[i]);
        }
    }

    private void OnBtnConfirm()
    {
        Show(false);
    }
}
