/*
 * Draws a card's face: power rank marks, faction marks, playable-field marks, the spy mark, the
 * card picture and a grey shader state. UpdateData passes each field of the info to its own
 * updater and stores the info last. The picture is loaded asynchronously by card tag.
 * _cachedCardTag records the latest requested tag, and the load callback uses it to drop results
 * that arrive out of date. When a result is kept, its RawImage texture is copied into
 * CardImgRender's material. The loaded object is then parked, inactive, under the renderer so it
 * can be destroyed when the tag changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 3D卡牌卡图
/// </summary>
public class BattleBaseCard3DAvtar : BaseUI
{
    #region public variable
    public GameObject[] PowerRankMarkArray;
    public GameObject[] FactionMarkArray;
    public GameObject AvailableFieldMarkContainer;
    public CardAvilableFieldMarkItem[] CardAvilableFieldMark;
    public GameObject SpyMarkGO;
    public Renderer CardImgRender;
    public Renderer ShadowRender;
    #endregion
    //-----------------------------------------
    private GameObject _cachedCardImgGO = null;
    /// <summary>
    /// Latest requested picture tag. It starts at 0, so a first request with tag 0 returns early
    /// and loads nothing.
    /// </summary>
    private int _cachedCardTag = 0;
    //-----------------------------------------
    #region property
    public BattleCardInfo CardInfo
    {
        get;
        private set;
    }
    #endregion
    //--------------------------------------------
    public string MatGreyID = "_greyRatio";
    //--------------------------------------------
    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="info">卡牌信息</param>
    public virtual void UpdateData(BattleCardInfo info)
    {
        UpdatePowerRank(info.PowerRank); 
        UpdateCardImg(info.CardTag);
        UpdateFaction(info.CardFaction);
        UpdateAvailableFieldMark(info.AvailableField);
        // The spy mark shows only when Role holds exactly one entry whose numeric value is 2. An
        // empty list or a list with more entries hides it.
        SetSpyMark((info.Role.Count == 1) && ((int)info.Role[0] == 2));
        // Set after all visual updates, so it describes what the face currently shows.
        CardInfo = info;
    }
    /// <summary>
    /// 显示对应战场的图标
    /// </summary>
    /// <param name="show"></param>
    public void ShowAvailableFieldMark(bool show)
    {
        AvailableFieldMarkContainer.SetActive(show);
    }
    //----------------------------------------------
    #region protected function
    /// <summary>
    /// 更新能力等级
    /// </summary>
    /// <param name="rank"></param>
    protected virtual void UpdatePowerRank(GameConst.CardPowerRank rank)
    {
        // Marks are one-based: rank value 3 activates only PowerRankMarkArray[2]. A value of 0, or
        // one above the array length, hides every mark.
        int rankValue = (int)rank;
        for(int i = 0,cnt = PowerRankMarkArray.Length; i < cnt; ++i)
        {
            PowerRankMarkArray[i].SetActive((i + 1) == rankValue);
        }
    }
    /// <summary>
    /// 更新阵营
    /// </summary>
    /// <param name="faction"></param>
    protected virtual void UpdateFaction(GameConst.CardFaction faction)
    {
        // Same one-based rule as the power rank: faction value 1 shows only FactionMarkArray[0].
        int factionValue = (int)faction;
        for (int i = 0, cnt = FactionMarkArray.Length; i < cnt; ++i)
        {
            FactionMarkArray[i].SetActive((i + 1) == factionValue);
        }
    }
    /// <summary>
    /// 更新适用战场图标
    /// </summary>
    /// <param name="fieldList"></param>
    protected virtual void UpdateAvailableFieldMark(List<GameConst.BattleFieldType> fieldList)
    {
        for (int i = CardAvilableFieldMark.Length - 1; i >= 0; --i)
        {
            // Each mark item gets the whole list and decides its own state from it.
            CardAvilableFieldMark[i].UpdateMarkStat(fieldList);
        }
        // The whole mark container is hidden when the list is null or empty.
        ShowAvailableFieldMark(fieldList != null && fieldList.Count > 0);
    }
    /// <summary>
    /// 更新卡图
    /// </summary>
    /// <param name="cardTag"></param>
    protected virtual void UpdateCardImg(int cardTag)
    {
        // Requesting the tag that is already cached does nothing, which avoids reloading the same
        // picture.
        if(_cachedCardTag == cardTag)
        {
            return;
        }
        if(null != _cachedCardImgGO)
        {
            // The previous picture object is destroyed before the new request is sent.
            GameObject.Destroy(_cachedCardImgGO);
        }
        // The tag is recorded before the async call so that the callback can tell whether its
        // result is still wanted.
        _cachedCardTag = cardTag;
        // The requested tag travels as userData[0], so the callback knows which request it is
        // answering.
        AssetManager.Instance.GetAssetAsync<CardContainer>(cardTag, OnUpdateCardImgCallback, new object[] { cardTag });
    }
    protected virtual void OnUpdateCardImgCallback(GameObject cardImgGO, object[] userData)
    {
        if(null == cardImgGO)
        {
            // On a failed load the error is logged and the material keeps its previous texture.
            int cardTag = (int)userData[0];
            DYLogger.LogError("UpdateCardImg faild! " + cardTag);
            return;
        }
        // Stale result example: tag 5 is requested, then tag 7. When 5 arrives, _cachedCardTag is
        // 7, so the object for 5 is destroyed and not used.
        if ((int)userData[0] != _cachedCardTag)
        {
            GameObject.Destroy(cardImgGO);
            return;
        }
        _cachedCardImgGO = cardImgGO;
        RawImage cardImgRaw = cardImgGO.GetComponentInChildren<RawImage>();
        // The texture of the first RawImage found in the loaded object becomes the main texture of
        // this renderer's material.
        CardImgRender.material.mainTexture = cardImgRaw.mainTexture;
        // The object is kept but inactive under the renderer, with its local transform preserved,
        // so the next tag change can destroy it.
        cardImgGO.transform.SetParent(CardImgRender.transform, false);
        cardImgGO.SetActive(false);
    }
    #endregion
    //---------------------------------------
    #region public function
    /// <summary>
    /// 设置是否是间谍
    /// </summary>
    public virtual void SetSpyMark(bool value)
    {
        SpyMarkGO.SetActive(value);
    }
    /// <summary>
    /// 设置灰度显示
    /// </summary>
    /// <param name="grey"></param>
    public virtual void UpdateGreyStat(bool grey)
    {
        // Writes 1 or 0 to the material float named by MatGreyID.
        CardImgRender.material.SetFloat(MatGreyID, grey ? 1 : 0);
    }
    #endregion
}
