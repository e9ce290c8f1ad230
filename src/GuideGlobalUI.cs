/*
 * A base UI that removes global guide panels whose guide tags GuideManager reports as finished.
 * SetGuideTagFinished records a tag and rechecks the panels at once. GuideBattleController also
 * runs the check after building its UI.
 */
using System;
using UnityEngine;

public class GuideGlobalUI : BaseUI
{
    public GameObject[] GuideGlobalPanelArray;

    /// <summary>
    /// 设置指定指引全局UI标识已经完成,只有当前进度已经超过指定指引的进度时,标识才会生效
    /// </summary>
    /// <param name="guideTag"></param>
    public void SetGuideTagFinished(String guideTag)
    {
        if(String.IsNullOrEmpty(guideTag))
        {
            DYLogger.LogError("SetGuideTagFinished fail! guideTag cannot be null");
            return;
        }
        GuideManager.Instance.SetGuideTagFinished(guideTag);
        CheckGuideGlobalPanel();
    }

    protected void CheckGuideGlobalPanel()
    {
        if (null != GuideGlobalPanelArray && GuideGlobalPanelArray.Length > 0)
        {
            GuideElement guideElement;
            for (Int32 i = 0, cnt = GuideGlobalPanelArray.Length; i < cnt; i++)
            {
                if (null == GuideGlobalPanelArray[i])
                {
                    continue;
                }
                // Each non-null panel is expected to carry a GuideElement; panels without a tag
                // are always kept.
                guideElement = GuideGlobalPanelArray[i].GetComponent<GuideElement>();
                if (String.IsNullOrEmpty(guideElement.GuideTag))
                {
                    continue;
                }
                if (GuideManager.Instance.GetGuideTagFinished(guideElement.GuideTag))
                {
                    // The panel is destroyed, not hidden; later checks skip it because Unity
                    // treats destroyed objects as null.
                    GameObject.Destroy(guideElement.gameObject);
                }
            }
        }
    }
}
