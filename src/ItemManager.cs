/*
 * Singleton manager that builds reward item UI: UIManager instantiates the prefab under the given
 * parent, and the resulting RewardItem is filled from the item info.
 */
using SprotoType;
using UnityEngine;

public class ItemManager : Manager
{
	private static ItemManager _instance;

        private ItemManager()
        {
        }

        public static ItemManager Instance
        {
            get 
			{ 
				if (_instance == null)
				{
					_instance = new ItemManager();
				}
				return _instance; 
			}
        }

        /// <summary>
        /// 创建奖励物品， 使用这个方法代替直接相关的子脚本逻辑，
        /// 可以方便使用对象池技术
        /// </summary>
		public RewardItem CreateRewardItem(SystemItemInfo info, GameObject prefab, Transform parent)
		{
            var item = UIManager.Instance.CreateUIPrefab<RewardItem>(prefab, parent);
            // Data is applied right after creation, so the caller receives an item that already
            // shows the reward.
            item.UpdateData(info);
		    return item;
		}
}
