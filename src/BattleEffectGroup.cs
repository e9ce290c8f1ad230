/*
 * Keeps a set of mutually exclusive effect objects, of which at most one is active: the entry
 * nearest the tail whose ShowStatus is true. Switching an entry on moves it to the tail, so the
 * latest request wins. Switching it off lets the next flagged entry toward the head appear again.
 * Entries whose GameObject is null or destroyed are skipped and left untouched.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleEffectGroup
{
    List<BattleEffectGroupData> _effectDataList;
    public BattleEffectGroup(List<BattleEffectGroupData> effectDataList)
    {
        if (effectDataList != null)
        {
            _effectDataList = effectDataList;
        }
        else
        {
            _effectDataList = new List<BattleEffectGroupData>();
        }
    }

    /// <summary>
    /// Only records the status; no object's active state changes until the next
    /// SetEffectShowStatus.
    /// </summary>
    public void RegistEffect(GameObject effectGO, bool defauleShowStatus)
    {
        var effectData = GetEffectData(effectGO);
        if (null != effectData)
        {
            effectData.ShowStatus = defauleShowStatus;
        }
        else
        {
            _effectDataList.Add(new BattleEffectGroupData(effectGO, defauleShowStatus));
        }
    }

    public bool RemoveEffect(GameObject effectGO)
    {
        for (int i = _effectDataList.Count - 1; i >=0; --i)
        {
            if (effectGO == _effectDataList[i].EffectGO)
            {
                _effectDataList.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    public void SetEffectShowStatus(GameObject effectGO, bool value)
    {
        var effectData = GetEffectData(effectGO);
        // Destroyed objects are rejected like unregistered ones, since SetActive could not be
        // called on them.
        if(null == effectData || !effectData.IsAvailable)
        {
            DYLogger.LogError("SetEffectShowStatus fail, effect not found in this group, please regist first!");
            return;
        }
        effectData.ShowStatus = value;
        if(value)
        {
            Move2Tail(effectData);
        }
        UpdateEffectShowStatus();
    }

    private void UpdateEffectShowStatus()
    {
        // Stays true until the first flagged entry scanned from the tail is activated; every other
        // available entry is then deactivated. For example, [A:true, B:true] shows B and hides A.
        bool hasShowed = true;
        BattleEffectGroupData effectData = null;
        for (int i = _effectDataList.Count - 1; i >= 0; --i)
        {
            effectData = _effectDataList[i];
            if(!effectData.IsAvailable)
            {
                continue;
            }
            if (effectData.ShowStatus && hasShowed)
            {
                // 只有最后一个show是true的会被show出来
                effectData.EffectGO.SetActive(true);
                hasShowed = false;
            }
            else
            {
                effectData.EffectGO.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Swaps with the last element rather than shifting, so the old tail entry takes the vacated
    /// slot.
    /// </summary>
    private void Move2Tail(BattleEffectGroupData effectData)
    {
        BattleEffectGroupData temp;
        for (int i = _effectDataList.Count - 1; i >= 0; --i)
        {
            if (effectData == _effectDataList[i])
            {
                temp = _effectDataList[_effectDataList.Count - 1];
                _effectDataList[_effectDataList.Count - 1] = _effectDataList[i];
                _effectDataList[i] = temp;
                break;
            }
        }
    }

    private BattleEffectGroupData GetEffectData(GameObject effectGO)
    {
        for (int i = _effectDataList.Count - 1; i >=0; --i)
        {
            if (effectGO == _effectDataList[i].EffectGO)
            {
                return _effectDataList[i];
            }
        }
        return null;
    }

    public class BattleEffectGroupData
    {
        public GameObject EffectGO;
        public bool ShowStatus;
        public BattleEffectGroupData(GameObject effectGO, bool defaultShowStatus)
        {
            EffectGO = effectGO;
            ShowStatus = defaultShowStatus;
        }

        /// <summary>
        /// Unity's overloaded null check also treats destroyed objects as unavailable.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                return null != EffectGO;
            }
        }
    }
}
