/*
 * Shows the streak marker's label and moves the marker with a DOTweenPosition that is looked up on
 * first use when none is assigned. DomoveItem resets the tween, sets its endpoints, plays it and
 * swaps its own previous completion listener for one that runs the caller's callback.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class SigninSliderItem:BaseUI {

	public Text TextCurSiginNum;
	
	public DOTweenPosition MoveWidget;

	private UnityEngine.Events.UnityAction moveCompleteAction;

	private DOTweenPosition curTween
	{
		get{
			if (null == MoveWidget) {
				MoveWidget = Util.GetComponent<DOTweenPosition> (this.gameObject, true);
			}
			return MoveWidget;
		}
	}

	public void UpdateSliderItem(string curCount)
	{
		TextCurSiginNum.text = curCount;
	}

	public void DomoveItem(Vector3 froPos,Vector3 toPos,System.Action completedCallBack)
	{
		curTween.ResetPosOnTweenReset=true;
		curTween.ResetTween();
		curTween.From = froPos;
		curTween.To = toPos;
		curTween.Play ();
		// The listener from the previous move is removed before the new one is added.
		if (null != moveCompleteAction) {
			curTween.OnDOTweenComplete.RemoveListener (moveCompleteAction);
		}
		moveCompleteAction = () => {
			completedCallBack.Invoke();
		};
		curTween.OnDOTweenComplete.AddListener (moveCompleteAction);
	}
}
