/*
 * Hand area with a button that flips a flag and plays the drop tween with the new value, so clicks
 * alternate between true and false.
 */
using UnityEngine;

using UnityEngine.UI;
public class BattleHandCardAreaEnemy : BattleHandCardArea
{
    public Button BtnDropDown;
    public DOTweenPosition TweenDrop;
    bool _tweenDrop = false;
    protected override void InitEvent()
    {
        base.InitEvent();
        BtnDropDown.onClick.AddListener(OnBtnDropDown);
    }

    void OnBtnDropDown()
    {
        _tweenDrop = !_tweenDrop;
        TweenDrop.Play(_tweenDrop);
    }
}
