using UnityEngine;

/// <summary>
/// Timed effect (particles or UI). Init arms it, ShowEffect starts it at a target, and after
/// Duraction seconds it finishes: FinishEffectEvent fires and the effect is killed. A Duraction of
/// zero or less makes it loop until KillEffect is called.
/// </summary>
public class EffectElement : MonoBehaviour
{
    /// <summary>
    /// 结束时触发
    /// </summary>
    public EffectUnityEvent FinishEffectEvent = new EffectUnityEvent();

    /// <summary>
    /// 结束后自动隐藏
    /// </summary>
    public bool AutoUnActive;
    /// <summary>
    /// Init 时自动显示, 否则隐藏到 ShowEffect
    /// </summary>
    public bool AutoActive = true;
    /// <summary>
    /// 跟随依附的物体
    /// </summary>
    public bool KeepAttachObj = true;
    /// <summary>
    /// 持续时间, 小于等于0为循环
    /// </summary>
    public float Duraction = 1f;
    /// <summary>
    /// 已显示的时间
    /// </summary>
    public float ExistTime;

    protected bool _inited;
    protected bool _isShowed;
    protected Transform _trans;
    protected Transform _cachedAttachedTrans;

    public virtual bool IsLooping
    {
        get { return Duraction <= 0f; }
    }

    public bool IsKilled { get; private set; }

    public bool IsShowed
    {
        get { return _isShowed; }
    }

    /// <summary>
    /// An effect stands for its object where a GameObject is wanted (RankPanel keeps the object
    /// Util.CreateEffect made).
    /// </summary>
    public static implicit operator GameObject(EffectElement effect)
    {
        return null != effect ? effect.gameObject : null;
    }

    protected virtual void Awake()
    {
        _trans = transform;
    }

    protected virtual void OnDestroy()
    {
        FinishEffectEvent.RemoveAllListeners();
    }

    private void Update()
    {
        // ExistTime is advanced before EffectUpdate, so overrides check this frame's time before
        // the base logic finishes the effect.
        if (_inited && _isShowed && !IsKilled)
        {
            ExistTime += Time.deltaTime;
        }
        EffectUpdate();
    }

    public virtual void Init()
    {
        if (null == _trans)
        {
            _trans = transform;
        }
        _inited = true;
        _isShowed = false;
        IsKilled = false;
        ExistTime = 0f;
        _cachedAttachedTrans = null;
        gameObject.SetActive(AutoActive);
    }

    public virtual void ShowEffect(Transform target = null)
    {
        if (!_inited)
        {
            Init();
        }
        _cachedAttachedTrans = target;
        if (null != target)
        {
            _trans.position = target.position;
        }
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        IsKilled = false;
        ExistTime = 0f;
        _isShowed = true;
    }

    public virtual void KillEffect()
    {
        IsKilled = true;
        _isShowed = false;
        _cachedAttachedTrans = null;
        if (AutoUnActive)
        {
            gameObject.SetActive(false);
        }
    }

    public virtual bool IsAlive()
    {
        return _isShowed && !IsKilled && (IsLooping || ExistTime < Duraction);
    }

    protected virtual void EffectUpdate()
    {
        if (!_inited || !_isShowed || IsKilled)
        {
            return;
        }

        if (KeepAttachObj && null != _cachedAttachedTrans)
        {
            _trans.position = _cachedAttachedTrans.position;
        }

        if (!IsLooping && ExistTime >= Duraction)
        {
            // Killed before the event, so a listener may show the effect again.
            KillEffect();
            FinishEffectEvent.Invoke(this);
        }
    }
}
