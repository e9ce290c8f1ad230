using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

/// <summary>
/// Streak marker on the sign-in slider; shows a count label and tweens between slot positions.
/// </summary>
public class SigninSliderItem:BaseUI {

	public Text TextCurSiginNum;
	
	public DOTweenPosition MoveWidget;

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
		// A listener is added on every move and never removed here, so earlier callbacks may run
		// again when a later tween completes.
		curTween.OnDOTweenComplete.AddListener (() => {
			completedCallBack.Invoke();
		});
	}
}
