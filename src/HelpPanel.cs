/*
 * Help popup with tabbed pages. Each toggle shows or hides its paired GameObject when its value
 * changes. Every time the panel opens, the first toggle is switched on, the others are switched
 * off, and each pair's listener is registered. Both close buttons call Show(false).
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HelpPanel : BasePopupPanel
{
    [System.Serializable]
    public class TogAndGoPair
    {
        public Toggle Tog;
        public GameObject TargetGo;

        public void RegistTog()
        {
            if (Tog != null)
            { 
                Tog.onValueChanged.AddListener(UpdateTarGOSta);
            }
        }

        /// <summary>
        /// The target changes only when both Tog and TargetGo are assigned.
        /// </summary>
        public void UpdateTarGOSta(bool isOn)
        {
            if (Tog != null && TargetGo != null)
            { 
                TargetGo.SetActive(isOn);
            }
        }
    }

    public TogAndGoPair[] TogAndGoPairArray;

    public Button BtnClose;
    public Button BtnBGClose;

    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }

        base.Show(show);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnClose.onClick.AddListener(OnBtnClose);
        BtnBGClose.onClick.AddListener(OnBtnClose);
    }

    private void UpdatePanel()
    {
        if (TogAndGoPairArray.Length > 0)
        {
            for (int i = 0; i < TogAndGoPairArray.Length; i++)
            {
                // Opening the panel always selects the first pair and clears the rest.
                TogAndGoPairArray[i].Tog.isOn = (i == 0);
                TogAndGoPairArray[i].RegistTog();
            }
        }
    }

    private void OnBtnClose()
    {
        Show(false);
    }
}
