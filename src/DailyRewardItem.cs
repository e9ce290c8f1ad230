/*
 * Shows one daily reward's icon and amount, plus a checked mark once the given count reaches this
 * item's threshold.
 */
using UnityEngine.UI;
using UnityEngine;

public class DailyRewardItem : BaseRewardItem {
    public Image ImageItemIcon;
    public Text  TextItemNum;
	public Text TextCurBatNum;

	public GameObject CheckObj;
	public GameObject UnCheckObj;

	private int curTotalPoint;
    
    /// <summary>
    /// Call UpdateCurBatNum first, because the check compares num with curTotalPoint; for example,
    /// with a threshold of 30, num 45 marks the item checked. Only the first RewardItem entry is
    /// used.
    /// </summary>
    public void UpdateItem(BaseDataConfig.DailyRewardConfigData.KeyValueData data,int num) {
		BaseDataConfig.ItemConfigData.KeyValueData config = BaseDataConfig.Ins.ItemConfig.GetItemConfigData(data.RewardItem[0].ItemTag);
		ImageItemIcon.sprite = GenericResourceManager.Instance.GetSprite(config.ItemIconTag);  
		TextItemNum.text = "x" + data.RewardItem[0].Num.ToString();
		SetCheckObjSta(num >= curTotalPoint);
        SetCurItemType(GameConst.RewardItemType.SysItem, new SystemItemInfo(data.RewardItem[0].ItemTag, data.RewardItem[0].Num));
	}


	public void UpdateCurBatNum(int num) {
		curTotalPoint = num;
		TextCurBatNum.text = num.ToString();
	}


	public void SetCheckObjSta(bool isCheckOn) {
		CheckObj.SetActive(isCheckOn);
		UnCheckObj.SetActive(!isCheckOn);
	}
	
}
