/*
 * Aiming arrow drawn from a source transform toward the pointer. Instead of a prefab, the effect
 * object is an empty pointer transform created beside the arrow. Each LateUpdate projects the
 * screen pointer to the source's depth and moves the pointer transform there. It then rotates and
 * stretches the sprite to reach that point.
 */
using Spine.Unity;
using UnityEngine;

public class BattleTargetArrow : BattleEffectElement
{
    public SpriteRenderer ArrowSprite;
    public Transform ArrowTrans;
    public Transform _fromTrans;
    public Transform _pointTrans;
    private float _originSpriteSize;
    private Camera _controllCam;
    public float ScaleRatio = .5f;

    private bool IsSetup
    {
        get
        {
            return null != _fromTrans && null != _pointTrans && null != _controllCam;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        if (null == ArrowSprite)
        {
            ArrowSprite = GetComponentInChildren<SpriteRenderer>();
        }
        _originSpriteSize = ArrowSprite.size.x;
        if (null == ArrowTrans)
        {
            ArrowTrans = transform;
        }
        _controllCam = Util.TryGetCam(transform);
    }

    protected override GameObject CreateEffectGO()
    {
        if (null == _pointTrans)
        {
            _pointTrans = new GameObject("#BattleTargetArrow pointer").transform;
            // Parented to this object's parent rather than to it, so OnDestroy has to destroy it
            // explicitly.
            _pointTrans.SetParent(transform.parent);
        }
        return _pointTrans.gameObject;
    }

    protected override void OnDestroy()
    {
        if (null != _pointTrans)
        {
            Destroy(_pointTrans.gameObject);
        }
        base.OnDestroy();
    }

    public void SetTarget(Transform fromTrans)
    {
        _fromTrans = fromTrans;
    }

    private void LateUpdate()
    {
        if (!IsSetup)
        {
            return;
        }
        var pointerPos = Util.GetPointerPos();
        // Uses the source's screen depth, so the pointer lands on the plane through the source.
        pointerPos.z = _controllCam.WorldToScreenPoint(_fromTrans.position).z;
        _pointTrans.position = _controllCam.ScreenToWorldPoint(pointerPos);
        if (ArrowTrans.position != _fromTrans.position)
        {
            ArrowTrans.position = _fromTrans.position;
        }
        ArrowTrans.up = _pointTrans.position - _fromTrans.position;
        var size = ArrowSprite.size;
        // The width grows linearly with distance: an original width of 2, a ratio of 0.5 and a
        // distance of 3 give 3.
        size.x = _originSpriteSize * ScaleRatio * Vector3.Distance(_pointTrans.position, _fromTrans.position);
        ArrowSprite.size = size;
    }
}
