/*
 * Draws one stronghold node on the faction-war map. The node data is looked up through
 * FactionWarOperater using the serialized ID. UpdateData sets the node and background sprites,
 * greys them when the faction is kUnknow, and toggles the in-battle and attackable marks. It then
 * merges the node's active effects with its listed effects and passes the merged list to every
 * FactionWarEffectMarkItem, and each of these shows or hides its own mark objects. Init must
 * supply the map panel before UpdateData runs, because sprites and click handling go through it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One effect icon slot. Its mark objects are shown only when its Effect appears in the list it is
/// updated with.
/// </summary>
[Serializable]
public struct FactionWarEffectMarkItem
{
    public GameConst.FactionWarEffect Effect;
    public GameObject MarkGO;
    public GameObject[] ExtraMarkGOs;
    public Transform Offset;

    public FactionWarEffectMarkItem(GameConst.FactionWarEffect effect, GameObject markGO, GameObject[] extraMarkGOs)
    {
        Effect = effect;
        MarkGO = markGO;
        ExtraMarkGOs = extraMarkGOs;
        Offset = null;
    }

    /// <summary>
    /// A slot whose Effect is kUnknow counts as unavailable, but it is still the slot shown when no
    /// effects exist.
    /// </summary>
    public bool IsAvailable
    {
        get
        {
            return !(Effect == GameConst.FactionWarEffect.kUnknow);
        }
    }

    public void UpdateStat(GameConst.FactionWarEffect effect)
    {
        UpdateStat(effect == Effect);
    }

    /// <summary>
    /// With a null or empty list, only the kUnknow slot shows, so a node with no effects displays
    /// its placeholder mark.
    /// </summary>
    public void UpdateStat(List<GameConst.FactionWarEffect> effects)
    {
        bool show;
        if (effects == null || effects.Count == 0)
        {
            show = (Effect == GameConst.FactionWarEffect.kUnknow);
        }
        else
        {
            show = effects.Contains(Effect);
        }
        UpdateStat(show);
    }

    /// <summary>
    /// Same rule as the overload above, except that matching goes through FactionWarOperater's
    /// lookup on active-effect entries.
    /// </summary>
    public void UpdateStat(List<FactionWarEffectingEffect> effectList)
    {
        bool show;
        if (effectList == null || effectList.Count == 0)
        {
            show = (Effect == GameConst.FactionWarEffect.kUnknow);
        }
        else
        {
            show = (null != FactionWarOperater.Ins.GetEffectingEffect(effectList, Effect));
        }
        UpdateStat(show);
    }

    /// <summary>
    /// When MarkGO is null the extra marks are left untouched too. Each extra entry is used without
    /// a null check.
    /// </summary>
    public void UpdateStat(bool showMark)
    {
        if (null == MarkGO)
        {
            return;
        }

        MarkGO.SetActive(showMark);
        if (null != ExtraMarkGOs && ExtraMarkGOs.Length > 0)
        {
            for (int i = ExtraMarkGOs.Length - 1; i >= 0; --i)
            {
                ExtraMarkGOs[i].SetActive(showMark);
            }
        }
    }
}

[DisallowMultipleComponent]
public class FactionWarStrongholdItem : BaseUI
{
    public int ID;

    public Button BtnNode;
    public GameObject AttackableMarkGO;
    public GameObject InBattleMarkGO;
    public FactionWarEffectMarkItem[] EffectMarks;
    public Image ImgNodeMark;
    public Image ImgNodeBGMark;
    public GameObject AvailableEffectPrefab;
    public Transform AvailableEffectContainer;

    FactionWarVertexNode _node;
    FactionWarMapPanel _factionWarPanel;

    EffectElement _cachedAvailableEffect;

    public FactionWarVertexNode Node
    {
        get
        {
            return _node;
        }
    }

    protected override void Reset()
    {
        base.Reset();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnNode.onClick.AddListener(OnBtnNode);
    }

    public void Init(FactionWarMapPanel factionWarPanel)
    {
        _factionWarPanel = factionWarPanel;
    }

    /// <summary>
    /// The node is resolved from ID only once and then kept. A failed lookup is logged and retried
    /// on the next call.
    /// </summary>
    public void UpdateData()
    {
        if (_node == null)
        {
            _node = FactionWarOperater.Ins.GetNodeByID(ID);
        }
        if (_node == null)
        {
            DYLogger.LogError("FactionWarStrongholdItem UpdateData fail, node not found with id = " + ID);
            return;
        }
        UpdateData(_node);
    }

    void UpdateData(FactionWarVertexNode node)
    {
        ImgNodeMark.sprite = _factionWarPanel.GetFactionWarNodeSprite(node.Data.Faction, node.Data.EffectList);
        // An unowned (kUnknow faction) stronghold is drawn in grey. The background image is
        // optional.
        Util.SetUIWidgetGrey(ImgNodeMark.gameObject, node.Data.Faction == GameConst.CardFaction.kUnknow);
        if (null != ImgNodeBGMark)
        {
            ImgNodeBGMark.sprite = _factionWarPanel.GetFactionWarNodeBGSprite(node.Data.Faction);
            Util.SetUIWidgetGrey(ImgNodeBGMark.gameObject, node.Data.Faction == GameConst.CardFaction.kUnknow);
        }
        InBattleMarkGO.SetActive(FactionWarOperater.Ins.IsInBattle(node));
        //查看该据点是否可被攻击
        AttackableMarkGO.SetActive(FactionWarOperater.Ins.IsAttackable(node, InfoManager.Instance.CurPlayerInfo.FactionWarFaction));

        if (null == _cachedAvailableEffect && null != AvailableEffectPrefab)
        {
            _cachedAvailableEffect = Util.CreateEffect(AvailableEffectPrefab, AvailableEffectContainer);
        }
        //缺少的buff
        List<FactionWarEffectingEffect> cachedEffects = node.Data.GetEffectingEffect();
        List<GameConst.FactionWarEffect> availableEffects = node.Data.EffectList;
        // A copy is made so the list returned by GetEffectingEffect is not changed. For example,
        // if A is active and EffectList holds A and B, the result is the existing A entry plus a
        // new entry for B.
        List<FactionWarEffectingEffect> ultimateEffectList = new List<FactionWarEffectingEffect>(cachedEffects);
        for (int i = availableEffects.Count - 1; i >= 0; --i)
        {
            if (FactionWarOperater.Ins.GetEffectingEffect(cachedEffects, availableEffects[i]) == null)
            {
                ultimateEffectList.Add(new FactionWarEffectingEffect(node, availableEffects[i]));
            }
        }

        UpdateEffectMarkStat(ultimateEffectList);
    }

    /// <summary>
    /// Every slot is given the same merged list, and each one decides for itself whether to show.
    /// </summary>
    void UpdateEffectMarkStat(List<FactionWarEffectingEffect> effectList)
    {
        if (null == EffectMarks || EffectMarks.Length == 0)
        {
            return;
        }

        for (int i = EffectMarks.Length - 1; i >= 0; --i)
        {
            EffectMarks[i].UpdateStat(effectList);
        }
    }

    void OnBtnNode()
    {
        _factionWarPanel.ShowFactionWarNodeDetail(this);
    }
}
