/*
 * Sign-in reward icon with 2x and 3x bonuses. The multiplier for a slot comes from InfoManager's
 * SiginRewardCount at the slot index: 1 means double, 2 means triple. It applies only if the
 * player's SigninRewardCount is at least 1 or the item is already marked. isMarked latches, so a
 * slot that got its bonus keeps it. UpdateCurIndex must run before UpdateData, UpdateMark and
 * PlayerTextScaleTween, because they read _curIndex.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// 签到专用
/// </summary>
public class RewardItem : BaseRewardItem
{
    /// <summary>
    /// icon
    /// </summary>
    public Image ImgIcon;

    /// <summary>
    /// 显示Num
    /// </summary>
    public Text TextNum;

    /// <summary>
    /// 签到双倍权限标志
    /// </summary>
    public GameObject DoubleMarkGO;
    /// <summary>
    /// 签到3倍权限标志
    /// </summary>
    public GameObject TribleMarkGO;

    int _curIndex;
    /// <summary>
    /// 临时性翻牌
    /// </summary>
    public bool isMarked;

    /// <summary>
    /// 文字放大倍数
    /// </summary>
    [Header("文字放大倍数")]
    public Vector3 Scale = new Vector3(1.2f, 1.2f, 1.2f);

    /// <summary>
    /// 文字放大动画持续时间
    /// </summary>
    [Header("文字放大动画持续时间")]
    public float ScaleTime = 0.5f;

    /// <summary>
    /// Number color for the doubled count; the second color is for the tripled count.
    /// </summary>
    UnityEngine.Color32 RepeatTwiceColor = new UnityEngine.Color32(255, 70, 0, 255);
    UnityEngine.Color32 RepeatTribleColor = new UnityEngine.Color32(255, 210, 0, 255);

    /// <summary>
    /// 当前索引
    /// </summary>
    public int CurIndex
    {
        get { return _curIndex; }
    }

    public virtual void UpdateData(SystemItemInfo info)
    {
        TextNum.text = string.Format("x{0}", info.Num);
        var itemConfig = BaseDataConfig.Ins.ItemConfig.GetItemConfigData(info.ItemTag);
        UpdateImage(itemConfig.ItemIconTag);

        // Storing the item kind and info lets a long press open the item description.
        SetCurItemType(GameConst.RewardItemType.SysItem, info);


        var playerInfo = InfoManager.Instance.CurPlayerInfo;
        //查找index对应的签到奖励次数
        int repeatCount;
        // An index missing from the dictionary leaves repeatCount at 0, so the plain count is
        // shown.
        InfoManager.Instance.SiginRewardCount.TryGetValue(_curIndex, out repeatCount);

        switch (repeatCount)
        {
            //不予翻牌
            case 0:
                break;
            //双倍
            case 1:
                if (isMarked || playerInfo.SigninRewardCount >= 1)
                {
                    // Num 5 with repeatCount 1 shows "x10". UpdateText gets repeatCount+1 = 2,
                    // which selects RepeatTwiceColor; case 2 passes 3 and gets RepeatTribleColor.
                    UpdateText(info.Num * 2, repeatCount + 1);
                    isMarked = true;
                }
                break;
            //3倍
            case 2:
                if (isMarked || playerInfo.SigninRewardCount >= 1)
                {
                    UpdateText(info.Num * 3, repeatCount + 1);
                    isMarked = true;
                }
                break;
            default:
                return;
        }
    }

    public void UpdateText(int curNum)
    {
        TextNum.text = "x" + curNum.ToString();
    }

    public void UpdateText(int curNum, int repeatCount)
    {
        UpdateText(curNum);
        // Any value of 2 or less is treated as double and anything above as triple.
        TextNum.color = repeatCount <= 2 ? RepeatTwiceColor : RepeatTribleColor;
    }

    public void UpdateImage(string name)
    {
        ImgIcon.sprite = GenericResourceManager.Instance.GetSprite(name);
    }

    public void UpdateCurIndex(int index)
    {
        _curIndex = index;
    }

    public void UpdateMark(int markCount)
    {
        // Without permission and without an earlier mark, both badges are hidden before markCount
        // is checked.
        var playerInfo = InfoManager.Instance.CurPlayerInfo;
        //没有签到权限
        if (playerInfo.SigninRewardCount < 1 && !isMarked)
        {
            DoubleMarkGO.SetActive(false);
            TribleMarkGO.SetActive(false);
        }
        // Only 1 and 2 change a badge. A value of 1 shows the double badge and leaves the triple
        // badge as it is; 3 does nothing.
        if (markCount < 1 || markCount > 3)
        {
            return;
        }

        switch (markCount)
        {
            //双倍角标
            case 1:
                if (playerInfo.SigninRewardCount >= 1 || isMarked)
                {
                    DoubleMarkGO.SetActive(true);
                    isMarked = true;
                }
                break;
            //3倍角标
            case 2:
                if (playerInfo.SigninRewardCount >= 1 || isMarked)
                {
                    DoubleMarkGO.SetActive(false);
                    TribleMarkGO.SetActive(true);
                    isMarked = true;
                }

                break;
            case 3:
                break;
        }
    }

    #region tween

    /// <summary>
    /// 播放翻倍放大缩小动画
    /// </summary>

    public void PlayerTextScaleTween(int num)
    {
        //获取翻倍次数
        int markCount;
        InfoManager.Instance.SiginRewardCount.TryGetValue(_curIndex, out markCount);
        // The multiplier lookup matches UpdateData, so the animated number agrees with the number
        // UpdateData shows.
        if (markCount < 1)
        {
            return;
        }
        var playerInfo = InfoManager.Instance.CurPlayerInfo;
        var count = num;

        switch (markCount)
        {
            //双倍
            case 1:
                if (isMarked || playerInfo.SigninRewardCount >= 1)
                {
                    count = num * 2;
                    isMarked = true;
                    CreateTextAnim(count, 2);
                }
                break;
            //3倍
            case 2:
                if (isMarked || playerInfo.SigninRewardCount >= 1)
                {
                    count = num * 3;
                    isMarked = true;
                    CreateTextAnim(count, 3);
                }
                
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// 创建文字放大动画
    /// </summary>
    /// <param name="num"></param>

    void CreateTextAnim(int num, int repeatCount)
    {
        
        //得到动画当前状态的长度
        var anim = TextNum.gameObject.GetComponent<Animator>();
        anim.SetTrigger("SignInNum");
        var info = anim.GetCurrentAnimatorStateInfo(0);

        // The length of the current layer-0 state of the Animator, read right after the trigger is
        // set, is the delay before the scale tween starts.
        float time = info.length;

        Action Action = () =>
        {
            TextNum.transform.DOScale(Scale, ScaleTime).OnComplete(() =>
            {
                // The multiplied number appears only when the scale tween ends. With a 0.8 s state
                // and ScaleTime 0.5, that is about 1.3 s after the call.
                UpdateText(num, repeatCount);
            });
        };

        //  大小tween 执行中播放动画
        Loom.QueueOnMainThreadWithDely(Action, time);
    }
    #endregion
}
