using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Plays the legacy Animation clips of a UI widget and reports when a clip ends. On enable it can
/// put the widget back to its start state (scale, position, alpha) so the show clip animates from
/// there. A clip that is missing ends at once and leaves the widget in the state it had at Init.
/// </summary>
public class UIWidgetAnimItem : MonoBehaviour
{
    public Animation AnimWidget;

    public Transform ScaleGOTrans;
    public Vector3 DefaultScale = Vector3.one;
    public bool ResetScaleOnEnable;

    public Transform PosGOTrans;
    public Space PosSpace = Space.Self;
    public Vector3 DefaultPos = Vector3.zero;
    public bool ResetPosOnEnable;

    public float DefaultAlpha = 1f;
    public bool ResetAlphaOnEnable;

    /// <summary>
    /// 动画播放完成
    /// </summary>
    public UnityEvent OnAnimComplete = new UnityEvent();

    public string LastPlayingAnimClipName { get; private set; }

    private CanvasGroup _canvasGroup;
    private Vector3 _shownScale = Vector3.one;
    private Vector3 _shownPos;
    private float _shownAlpha = 1f;
    private float _animTimer;
    private bool _animPlaying;

    public void Init()
    {
        // The Animation on this object is the one the panels add their clips to.
        var anim = GetComponent<Animation>();
        if (null != anim)
        {
            AnimWidget = anim;
        }
        _canvasGroup = GetComponent<CanvasGroup>();

        // The current state is the shown state a clip would end on.
        if (null != ScaleGOTrans)
        {
            _shownScale = ScaleGOTrans.localScale;
        }
        if (null != PosGOTrans)
        {
            _shownPos = PosSpace == Space.Self ? PosGOTrans.localPosition : PosGOTrans.position;
        }
        if (null != _canvasGroup)
        {
            _shownAlpha = _canvasGroup.alpha;
        }
        ResetWidget();
    }

    public bool PlayAnim(string animName)
    {
        LastPlayingAnimClipName = animName;

        AnimationClip clip = null != AnimWidget ? AnimWidget.GetClip(animName) : null;
        if (null == clip)
        {
            // Nothing to play: the widget takes its shown state and the clip ends now.
            _animPlaying = false;
            RestoreShownState();
            OnAnimComplete.Invoke();
            return true;
        }

        AnimWidget.Play(animName);
        _animTimer = clip.length;
        _animPlaying = true;
        return true;
    }

    private void OnEnable()
    {
        ResetWidget();
    }

    private void Update()
    {
        if (!_animPlaying)
        {
            return;
        }
        _animTimer -= Time.deltaTime;
        if (_animTimer <= 0f)
        {
            _animPlaying = false;
            OnAnimComplete.Invoke();
        }
    }

    private void ResetWidget()
    {
        if (ResetScaleOnEnable && null != ScaleGOTrans)
        {
            ScaleGOTrans.localScale = DefaultScale;
        }
        if (ResetPosOnEnable && null != PosGOTrans)
        {
            if (PosSpace == Space.Self)
            {
                PosGOTrans.localPosition = DefaultPos;
            }
            else
            {
                PosGOTrans.position = DefaultPos;
            }
        }
        if (ResetAlphaOnEnable && null != _canvasGroup)
        {
            _canvasGroup.alpha = DefaultAlpha;
        }
    }

    private void RestoreShownState()
    {
        if (ResetScaleOnEnable && null != ScaleGOTrans)
        {
            ScaleGOTrans.localScale = _shownScale;
        }
        if (ResetPosOnEnable && null != PosGOTrans)
        {
            if (PosSpace == Space.Self)
            {
                PosGOTrans.localPosition = _shownPos;
            }
            else
            {
                PosGOTrans.position = _shownPos;
            }
        }
        if (ResetAlphaOnEnable && null != _canvasGroup)
        {
            _canvasGroup.alpha = _shownAlpha;
        }
    }
}
