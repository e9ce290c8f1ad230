using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 单人模式章节页签: one chapter of the single mode panel. It holds the chapter's toggle row, the
/// layout that expands with one SingleLevelItem per level of the chapter, the chapter-done mark and
/// the chapter faction's EXP level.
/// </summary>
public class SingleModeTogItem : BaseUI
{
    public SingleModeChapter CurKChapter;

    public GameObject ToggleLayoutGO;
    public GameObject LayoutGO;
    public GameObject ChapterDoneMarkGO;

    public GameObject LevelItemPrefab;

    public GameObject FactionEXPGO;
    public Text TextFactionLevel;
    public Slider SliderFactionEXP;

    private SingleModePanel _singleModePanel;

    private List<SingleLevelItem> _levelItemList = new List<SingleLevelItem>();

    public SingleModePanel SingleModePanel
    {
        get { return _singleModePanel; }
    }

    public void Init(SingleModePanel panel)
    {
        _singleModePanel = panel;
    }

    public void SetChapterDoneMark(bool done)
    {
        ChapterDoneMarkGO.SetActive(done);
    }

    public void ShowLayoutGO(bool show)
    {
        LayoutGO.SetActive(show);
    }

    public void ShowToggleLayoutGO(bool show)
    {
        ToggleLayoutGO.SetActive(show);
    }

    public void UpdateTogItem()
    {
        UpdateTogItem(CurKChapter);
    }

    /// <summary>
    /// Rows are created once per level and refreshed in place on later updates.
    /// </summary>
    public void UpdateTogItem(SingleModeChapter chapter)
    {
        CurKChapter = chapter;
        List<BaseDataConfig.SingleModeConfigData.keyValueData> levels = BaseDataConfig.Ins.SingleModeConfig.GetChapterDVData(chapter);
        for (int i = 0; i < levels.Count; i++)
        {
            if (i >= _levelItemList.Count)
            {
                SingleLevelItem item = UIManager.Instance.CreateUI<SingleLevelItem>(LevelItemPrefab, LayoutGO.transform);
                item.Init(this);
                _levelItemList.Add(item);
            }
            _levelItemList[i].UpdateLevelItem(levels[i]);
        }
    }

    /// <summary>
    /// The newbie chapter has no faction, so its EXP widgets are hidden.
    /// </summary>
    public void UpdateFactionEXPStuff()
    {
        GameConst.CardFaction faction = GameConst.CardFaction.kUnknow;
        switch (CurKChapter)
        {
            case SingleModeChapter.kShu: faction = GameConst.CardFaction.kShu; break;
            case SingleModeChapter.kWei: faction = GameConst.CardFaction.kWei; break;
            case SingleModeChapter.kWu: faction = GameConst.CardFaction.kWu; break;
        }
        FactionEXPGO.SetActive(faction != GameConst.CardFaction.kUnknow);
        if (faction == GameConst.CardFaction.kUnknow)
        {
            return;
        }

        // Same reading as SingleModeForceEXPPanel: below the max, the config item is the level being
        // worked towards, and the EXP inside it is the total less what the earlier levels took.
        PlayerInfo playerInfo = InfoManager.Instance.CurPlayerInfo;
        int exp = playerInfo.GetFactionEXP((int)faction);
        BaseDataConfig.SingModeFactionConfig.FactionConfigItem level = BaseDataConfig.Ins.SingleModeFactionConfig.GetFactionItemConfig((int)faction, exp);
        bool isMax = exp == playerInfo.MissionMaxEXP;

        TextFactionLevel.text = (isMax ? level.curLevel : level.curLevel - 1).ToString();
        SliderFactionEXP.maxValue = level.curLevelNeedExp;
        SliderFactionEXP.value = exp + level.curLevelNeedExp - level.curMaxExp;
    }
}
