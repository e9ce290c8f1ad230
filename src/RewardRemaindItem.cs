/*
 * Fills one reward-reminder row. It shows either a "nothing" text or two reward items built from
 * the first two entries of the data, and always shows the trophy texture for the given level.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardRemaindItem : BaseUI {

    [Header("通用物品显示预设")]
    public GameObject GenerRewardItemPref;
    public RawImage ImageCurLl;
    public Transform RewardContainer1;
    public Transform RewardContainer2;
    public Transform RewardContainer3;
    public GameObject NullTextGO;
    public GameObject TextJL;

    public void UpdatePanel(BaseDataConfig.RewardRemindConfigData.keyValueData data, int level, bool isShowNullText) {
        
        if (isShowNullText) {
            this.NullTextGO.SetActive(true);
            this.TextJL.SetActive(false);

        } else {
            // Needs at least two entries in rewardDetailData. RewardContainer3 is not filled here.
            CreateGenerRewardItem(data.rewardDetailData[0], this.RewardContainer1);
            CreateGenerRewardItem(data.rewardDetailData[1], this.RewardContainer2);

            this.NullTextGO.SetActive(false);
            this.TextJL.SetActive(true);
        }

        // level is used directly as an array index, so it must be in range even when the "nothing"
        // text is shown.
        this.ImageCurLl.texture = GenericResourceManager.Instance.GetRankTrophy(BaseDataConfig.Ins.RankTrophyConfig.RankTrophyConfigArray[level]);
    }

    /// <summary>
    /// 创建显示通用物品Item
    /// </summary>
    private RewardItem CreateGenerRewardItem(BaseDataConfig.RewardRemindConfigData.keyValueDetailData data, Transform parent) {
        var go = UIManager.Instance.CreateUI<RewardItem>(this.GenerRewardItemPref, parent);
        // The count is shown as "x" plus the number, for example "x5".
        go.TextNum.text = string.Format("x{0}", data.itemCount);
        go.UpdateImage(data.spriteName);
        go.SetCurItemType(GameConst.RewardItemType.SysItem, new SystemItemInfo(data.itemTag, data.itemCount));
        return go;
    }




}
