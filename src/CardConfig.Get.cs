using LitJson;

public partial class CardConfig
{
    /// <summary>
    /// 获取卡牌静态数据
    /// Returns false when the table has no row for the tag; data then holds the tag with default
    /// fields and empty lists.
    /// </summary>
    public bool Get(int tag, out CardConfigData data)
    {
        if (_allCardConfigDataDic.TryGetValue(tag, out data))
        {
            return true;
        }

        JsonData configData = this.ConfigData;
        string key = tag.ToString();
        if (null != configData && configData.IsObject && configData.Keys.Contains(key))
        {
            JsonData row = configData[key];
            if (null != row && row.IsObject)
            {
                data = new CardConfigData(row, tag);
                return true;
            }
        }

        data = new CardConfigData(null, tag);
        return false;
    }
}
