/// <summary>
/// Label showing the localized message for one card keyword.
/// </summary>
public class CardKeyWordWidget : ImplMonoBehaviour
{
    public UnityEngine.UI.Text TextKeyWord;
    public void UpdateData(GameConst.CardKeyWord keyword)
    {
        TextKeyWord.text = GameMsgManager.Instance.GetKeyWordMsg(keyword);
    }
}
