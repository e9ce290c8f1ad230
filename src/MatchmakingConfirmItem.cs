/*
 * Shows one player's match-confirmation state by activating exactly one of two objects, depending
 * on confirm.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class MatchmakingConfirmItem : BaseUI
{
    public GameObject ConfirmObj;
    public GameObject UnconfirmObj;

    public void UpdateData(int playerID, bool confirm)
    {
        ConfirmObj.SetActive(confirm);
        UnconfirmObj.SetActive(!confirm);
    }
}
