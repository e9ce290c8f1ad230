/*
 * Shows one chat message as a speech bubble on either the local player's side or the other side.
 * ChatPanel creates and reuses these items and passes each one a message.
 */
using UnityEngine;
using UnityEngine.UI;




public class ChatItem : BaseUI
{
    public GameObject imageBGOther;
    public GameObject imageBGSelf;

    public Text TextChatContSelf;
    public Text TextChatContOther;

    protected override void InitUI()
    {
        base.InitUI();
    }
    protected override void InitEvent()
    {
        base.InitEvent();
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
    }

    

    public void UpdateChatCont(ChatMessageInfo info)
    {
        // The sender is compared with the local player's ID to choose a side. The text goes into
        // that side's label, and that side's background is activated.
        bool isSelft = info.sendID == InfoManager.Instance.PlayerID;
        if (isSelft)
        {
            TextChatContSelf.text = info.content;
            imageBGSelf.SetActive(isSelft);
        }
        else
        {
            TextChatContOther.text = info.content;
            imageBGOther.SetActive(!isSelft);
        }
    }
}
