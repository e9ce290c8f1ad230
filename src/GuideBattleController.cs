using System;
using UnityEngine;

/// <summary>
/// Global guide UI that adds the panel for the active tutorial battle level.
/// </summary>
[DisallowMultipleComponent]
public class GuideBattleController : GuideGlobalUI
{
    public Transform GuideBattlePanelContaier;
    public GameObject[] GuideBattlePanelPrefabs;

    protected override void InitUI()
    {
        base.InitUI();
        // The battle panel is created before the global panels are checked, which then destroys
        // any global panel whose tag is already finished.
        InitGuideBattlePanel();
        CheckGuideGlobalPanel();
    }

    private void InitGuideBattlePanel()
    {
        if(!GuideManager.Instance.IsGuideBattleActive)
        {
            return;
        }
        // The panel's steps pause and resume the record; a level without a panel has no step to
        // resume it, so the record plays on by itself.
        if (null == CreateGuideBattlePanel(GuideManager.Instance.CurActiveGuideBattleLevel, GuideBattlePanelContaier))
        {
            GuideManager.Instance.PlayBattleRecord();
        }
    }

    private GameObject CreateGuideBattlePanel(GuideConst.GuideBattleLevel level, Transform parent)
    {
        GameObject guideBattlePanlIns = null;
        // Levels are 1-based: level 1 uses prefab 0. With two prefabs, levels 1 and 2 instantiate,
        // while level 3 logs an error and returns null.
        Int32 indexLevel = (Int32)level;
        if(indexLevel - 1 < GuideBattlePanelPrefabs.Length)
        {
            guideBattlePanlIns = Util.Instantiate(GuideBattlePanelPrefabs[indexLevel - 1], parent);
        }
        if(null == guideBattlePanlIns)
        {
            DYLogger.LogError("CreateGuideBattlePanel fail at level " + level);
        }
        return guideBattlePanlIns;
    }
}
