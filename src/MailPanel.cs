/*
 * Mailbox list. Init stores the controller and creates the detail panel, hidden, under the
 * controller's popup transform, so it must run before ShowMailDetailPanel. Each time the panel is
 * shown, and on each mailbox notification from the server, UpdatePanel destroys and rebuilds every
 * row from MailManager's list. Delete-all-read collects the IDs of read mails and sends one remove
 * RPC; its callback only shows a tip and does not rebuild the list.
 */
using System.Collections.Generic;
using static Protocol.s2c;
using UnityEngine;
using UnityEngine.UI;



public class MailPanel : BaseUI
{
    public Button BtnDelAllReadMail;

    public Transform MailItemContainer;
    public GameObject MailItemPrefab;

    [Space(5)]
    public GameObject MailDetailPanelPrefab;

    private MainSceneController _controller;

    private MailDetailPanel _mailDetailPanel;

    public void Init(MainSceneController controller)
    {
        _controller = controller;

        _mailDetailPanel = UIManager.Instance.CreateUI<MailDetailPanel>(MailDetailPanelPrefab, _controller.PupopPanelTrans, false);
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnDelAllReadMail.onClick.AddListener(OnBtnDelAllReadMail);
        EventDispatcher.Instance.RegistEvent<system_notify_player_mail_box>(OnUpdateMail);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<system_notify_player_mail_box>(OnUpdateMail);
    }

    public override void Show(bool show)
    {
        // The rows are built before base.Show makes the panel visible.
        if (show)
        {
            UpdatePanel();
        }

        base.Show(show);
    }

    public void ShowMailDetailPanel(bool show, MailItemInfo info)
    {
        if (show)
        {
            _mailDetailPanel.UpdatePanel(info);
        }

        _mailDetailPanel.Show(show);
    }

    private void UpdatePanel()
    {
        Util.ClearChild(MailItemContainer);
        var itemList = MailManager.Instance.AllMailItemList; ;
        for (int i = 0, icount = itemList.Count; i < icount; i++)
        {
            var tempMailItem = CreateMailItem(itemList[i], MailItemContainer);
        }

        // The delete-all button is shown only when MailManager reports at least one read mail.
        BtnDelAllReadMail.gameObject.SetActive(MailManager.Instance.HasReadMail());
    }

    private MailItem CreateMailItem(MailItemInfo info, Transform parent)
    {
        var mailItem = UIManager.Instance.CreateUI<MailItem>(MailItemPrefab, parent);
        mailItem.Init(this);
        mailItem.UpdateData(info);
        return mailItem;
    }

    private void OnBtnDelAllReadMail()
    {
        var itemList = MailManager.Instance.AllMailItemList;
        List<int> mailIDs = new List<int>();
        // Gathers the ID of every read mail; when there are none, no RPC is sent.
        for (int i = itemList.Count - 1; i >= 0; --i)
        {
            var info = itemList[i];
            if (info.IsRead)
            {
                mailIDs.Add(info.MailID);
            } 
        }

        if (mailIDs.Count > 0)
        {
            MailManager.Instance.RPCSystemRemoveMail(mailIDs,
                rpcRsp =>
                {
                    // The response result picks either the success tip or the failure tip from the
                    // "main_scene" table.
                    SprotoType.c2s.system_remove_mail.response response = rpcRsp as SprotoType.c2s.system_remove_mail.response;
                    UIManager.Instance.ShowDialogTips("main_scene",
                        response.result ? "mail_del_successful_tip" : "mail_del_fail_tip");
                });
        }
    }

    #region handler

    private object OnUpdateMail(string eventName, params object[] args)
    {
        UpdatePanel();
        return null;
    }
    #endregion
}
