/*
 * One row in the mail list. UpdateData binds the title, sender and unread mark, and Update
 * refreshes the relative time label at the interval that Util.GetTimeMsg returns. A click on an
 * unread mail sends a read RPC and shows the rewards when the response carries any, then always
 * opens the detail view through the owning MailPanel, so Init must be called first.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class MailItem : BaseUI
{
    public Text TextTitle;
    public Text TextName;
    public Text TextTime;
    public Image ImgHead;
    public Button BtnMail;
    public GameObject ReadMarkGO;

    private MailPanel _mailPanel;
    private MailItemInfo _info;
    public MailItemInfo Info
    {
        get { return _info; }
    }

    protected override void InitEvent()
    {
        BtnMail.onClick.AddListener(OnBtnMail);

        base.InitEvent();
    }

    public void Init(MailPanel mailPanel)
    {
        _mailPanel = mailPanel;
    }

    public void UpdateData(MailItemInfo info)
    {
        TextTitle.text = info.MailTitle;
        TextName.text = info.MailSender;
        ReadMarkGO.SetActive(!info.IsRead);

        _info = info;

        UpdateTimeStat();
    }

    /// <summary>
    /// Seconds between label refreshes, reset by GetTimeMsg on every refresh.
    /// </summary>
    private int _updateStatTimeGap;
    private float _cachedUpdateStatTime = 0f;

    private void UpdateTimeStat()
    {
        TextTime.text = Util.GetTimeMsg(Info.RecvTimeStamp, out _updateStatTimeGap);
    }

    void Update()
    {
        _cachedUpdateStatTime += Time.deltaTime;
        if (_cachedUpdateStatTime > _updateStatTimeGap)
        {
            UpdateTimeStat();
            _cachedUpdateStatTime = 0f;
        }
    }

    private void OnBtnMail()
    {
        // The detail view opens at once, without waiting for the read response, and IsRead is not
        // changed here.
        if (!Info.IsRead)
        {
            MailManager.Instance.RPCSystemReadPlayerMail(Info.MailID,
                rpcRsp =>
                {
                    SprotoType.c2s.system_read_player_mail.response response = rpcRsp as SprotoType.c2s.system_read_player_mail.response;
                    if (response.result && response.HasReward_list)
                    {
                        UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, response.reward_list);
                    }
                });
        }

        _mailPanel.ShowMailDetailPanel(true, Info);
    }
}
