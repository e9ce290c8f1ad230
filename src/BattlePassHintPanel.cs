using UnityEngine.UI;

/// <summary>
/// 战斗通行证积分提示
/// </summary>
public class BattlePassHintPanel : BaseUI
{
    /// <summary>
    /// 左边按钮
    /// </summary>
    public Button ClickLeftBtn;
    /// <summary>
    /// 文字描述
    /// </summary>
    public Text content;

    /// <summary>
    /// 自动关闭
    /// </summary>
    bool autoDestroy;

    /// <summary>
    /// 计时器
    /// </summary>
    float countTime;
    /// <summary>
    /// 最大时间
    /// </summary>
    public float MaxLimitTime = 5;
    public bool AutoDestroy
    {
        get
        {
            return autoDestroy;
        }
        set
        {
            autoDestroy = value;
        }
    }

    /// <summary>
    /// Counting only runs while AutoDestroy is true; once over MaxLimitTime the timer
    /// resets and the panel is hidden with Show(false).
    /// </summary>
    void Update()
    {
        if (!autoDestroy)
        {
            return;
        }
        SetCounterDown();
    }

    /// <summary>
    /// init
    /// </summary>
    protected override void InitEvent()
    {
        base.InitEvent();

        //左击
        ClickLeftBtn.onClick.AddListener(() =>
        {
            Show(false);
        });
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    void SetCounterDown()
    {
        countTime += UnityEngine.Time.deltaTime;
        if (countTime > MaxLimitTime)
        {
            countTime = 0;
            Show(false);
        }
    }
}
