/*
 * Yes/No dialog. Init stores a handler and its arguments; each button reports its result to the
 * handler and then destroys the dialog. The fluent setters change button labels and visibility and
 * can be chained after Init.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 可以选确认或取消的对话框
/// </summary>
public class DialogConfirmable : DialogBase
{
    #region member

    public UnityEngine.UI.Button BtnYes;
    public UnityEngine.UI.Button BtnNo;

    public Text TextBtnYes;
    public Text TextBtnNo;

    DialogHandler _curHandler;
    object[] _curArgs;

    #endregion

    #region API


    public void Init(string content, DialogHandler handler, params object[] args)
    {
        base.Init(content);
        _curHandler = handler;
        _curArgs = args;
    }

    #endregion

    #region implement abstract



    protected override void InitEvent()
    {
        BtnYes.onClick.AddListener(() =>
        {
            //先执行回调, 因为下面会destory自己
            if (_curHandler != null)
            {
                // The handler runs before DestroySelf, so it can still read the dialog.
                _curHandler(DialogResult.Yes, _curArgs);
            }

            //销毁自己
            DestroySelf();
        });

        BtnNo.onClick.AddListener(() =>
        {
            //先执行回调, 因为下面会destory自己
            if (_curHandler != null)
            {
                _curHandler(DialogResult.No, _curArgs);
            }

            //销毁自己
            DestroySelf();
        });
    }

    protected override void RemoveEvent()
    {
        
    }
    #endregion

    #region UI property

    /// <summary>
    /// This returns the dialog itself, so label and visibility calls can be chained.
    /// </summary>
    public DialogConfirmable SetConfirmBtnStr(string text)
    {
        TextBtnYes.text = text;
        return this;
    }

    public DialogConfirmable SetCancelBtnstr(string text)
    {
        TextBtnNo.text = text;
        return this;
    }

    public DialogConfirmable EnableConfirmBtn(bool value)
    {
        BtnYes.gameObject.SetActive(value);
        return this;
    }

    public DialogConfirmable EnableCancelBtn(bool value)
    {
        BtnNo.gameObject.SetActive(value);
        return this;
    }

    #endregion
}
