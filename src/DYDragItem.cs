/*
 * Eases a UI or world object toward a target position while it is dragged, adding a tilt driven by
 * velocity, all in LateUpdate. Init caches the transform, canvas, scaler and camera and subscribes
 * to the drag events of the UIEventTrigger on this object; OnDestroy unsubscribes. The drag
 * events, or direct calls to DoBeginDrag, DoDraging and DoEndDrag, only change _targetPos and the
 * flags, while LateUpdate moves the transform. RectTransform targets follow scaled pointer deltas
 * in anchored space, and other targets follow the pointer projected through the camera.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class DYDragItem : ImplMonoBehaviour 
{
    // performance consideration:there must be a UIEventTrigger component to trigger the event

    public Transform DragTarget;
    public bool DragEnable = true;
    public bool DragPositionEnable = true;
    public bool DragRotateEnable = true;
    public bool Horizontal = true;
    public bool Vertical = true;
    public bool ForceWorldPos;
    [Range(0.01f, 1f)]
    public float DragMoveDamp = 0.1f;
    [Range(0.01f, 1f)]
    public float DragRotateDamp = 0.2f;
    [Range(0f, 90f)]
    public float DragMaxRotation = 45;
    [Range(0.01f, 100f)]
    public float DragMove2RotationDamp = 50;

    public float DragPositionDeviation = 1;
    public float DragRotationDeviation = 10;

    public Vector3 PivotOffset = Vector3.zero;

    public Object DragItemData;
    public UnityEvent MoveFinishHandle = new UnityEvent();
    bool _draging;

    Transform _trans;
    RectTransform _rectTrans;
    Transform _dragRootTrans;
    Canvas _controlCanvas;
    UnityEngine.UI.CanvasScaler _controlScaler;
    Camera _controlCamera;
    Vector3 _targetPos;
    Vector3 _targetEulerRoatation;
    Quaternion _targetRoatation;
    Vector3 _dragingVelocity;
    Vector3 _dragingEulerVelocity;
    Vector3 _dragDelta;
    float _move2RotateRatio;
    bool _initedEvent;
    Vector3 _cacheClameVector;
    /// <summary>
    /// Stays 1 when there is no canvas scaler, which leaves deltas in screen pixels.
    /// </summary>
    float _pixelSizeAdjustmentY = 1f;

    public bool IsDraging
    {
        get { return _draging; }
    }

    bool _isMoving;

    public bool IsMoving
    {
        get { return _isMoving; }
    }

    public Vector3 Position
    {
        get { return _position; }
        // Setting Position moves the object at once and makes that point the target, so LateUpdate
        // has nothing to ease.
        set
        {
            _targetPos = value;
            _position = value;
        }
    }

    /// <summary>
    /// Uses anchoredPosition3D for RectTransforms and world position otherwise. PivotOffset is
    /// subtracted on read and added on write, so callers see positions without it.
    /// </summary>
    private Vector3 _position
    {
        get
        {
            CacheTransform();

            if (null != _rectTrans)
            {
                return _rectTrans.anchoredPosition3D - PivotOffset;
            }

            return _trans.position - PivotOffset;
        }

        set
        {
            CacheTransform();

            if (null != _rectTrans)
            {
                _rectTrans.anchoredPosition3D = value + PivotOffset;
            }
            else
            {
                _trans.position = value + PivotOffset;
            }
        }
    }

    bool _needUpdate;

    public bool IsDirty
    {
        get
        {
            return _needUpdate;
        }
    }

    public Transform Trans
    {
        get
        {
            CacheTransform();
            return _trans;
        }
    }

    public RectTransform RectTrans
    {
        get
        {
            CacheTransform();
            return _rectTrans;
        }
    }

    public float PixSizeAdjustmentY
    {
        get { return _pixelSizeAdjustmentY; }
    }

    protected override void Start()
    {
        base.Start();

        // Uses whatever root an earlier Init call stored. The event subscription is guarded, so
        // calling Init twice does not double the handlers.
        Init(_dragRootTrans);
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        CacheTransform();
    }

    // called when be created
    public void Init(Transform dragRoot)
    {
        CacheTransform();
        _dragRootTrans = dragRoot;

        _controlCanvas = GetComponentInParent<Canvas>();
        if (null != _controlCanvas)
        {
            _controlScaler = _controlCanvas.GetComponent<UnityEngine.UI.CanvasScaler>();
            if (null == _dragRootTrans)
            {
                _dragRootTrans = _controlCanvas.transform;
            }
        }

        if (null != _controlCanvas && null != _controlScaler)
        {
            // Converts pointer deltas from screen pixels into reference units. For example, a
            // reference height of 1136 on a canvas 2272 pixels tall gives 0.5.
            _pixelSizeAdjustmentY = _controlScaler.referenceResolution.y / _controlCanvas.pixelRect.height;
        }

        // A Camera on an ancestor takes precedence; otherwise Camera.main is used.
        _controlCamera = GetComponentInParent<Camera>();
        if (null == _controlCamera)
        {
            _controlCamera = Camera.main;
        }

        // Matching _targetPos to the current position first means SetTargetPos sees no change, so
        // Init does not mark the item for update.
        _targetPos = Position;
        SetTargetPos(_position);

        InitEvent();
    }

    void CacheTransform()
    {
        CacheTransform(false);
    }

    void CacheTransform(bool force)
    {
        if (null == DragTarget)
        {
            DragTarget = transform;
        }

        if (null == _trans || force)
        {
            _trans = DragTarget;
            // ForceWorldPos treats even a RectTransform as a plain Transform, which sends it
            // through the world-position and camera paths.
            _rectTrans = ForceWorldPos?null:_trans as RectTransform;
        }
    }

    void InitEvent()
    {
        if (_initedEvent)
        {
            return;
        }

        UIEventTrigger.Get(gameObject).OnDragBegin += OnBeginDrag;
        UIEventTrigger.Get(gameObject).OnDragEnd += OnEndDrag;
        UIEventTrigger.Get(gameObject).OnDraging += OnDrag;
        _initedEvent = true;
    }

    void RemoveEvent()
    {
        if (!_initedEvent)
        {
            return;
        }
        UIEventTrigger evtTriggerComp = UIEventTrigger.Get(gameObject);
        if (null != evtTriggerComp)
        {
            evtTriggerComp.OnDragBegin -= OnBeginDrag;
            evtTriggerComp.OnDragEnd -= OnEndDrag;
            evtTriggerComp.OnDraging -= OnDrag;
        }
    }

    // actively call method instead of trigger by event
    public virtual void DoBeginDrag()
    {
        if (!DragEnable)
        {
            return;
        }

        if (null != _dragRootTrans)
        {
            // Moving under the drag root with worldPositionStays true keeps the object where it
            // appears on screen.
            Trans.SetParent(_dragRootTrans,true);
        }
        _draging = true;
        _needUpdate = true;
        // The target restarts from the current position, so the first delta applies from where the
        // object is now.
        _targetPos = _position;
    }

    public virtual void DoEndDrag()
    {
        if (!DragEnable)
        {
            return;
        }
        _draging = false;

        // World-space items set their target to the pointer on release, while UI items keep their
        // last target.
        if (null == _rectTrans)
        {
            SetTargetPosBaseOnCamera();
        }
    }

    public virtual void DoDraging(Vector2 delta)
    {
        if (!DragEnable)
        {
            return;
        }

        if (!_draging)
        {
            return;
        }

        if (null != _rectTrans)
        {
            // The delta is scaled into canvas reference units, and each disabled axis is zeroed.
            // Deltas accumulate on _targetPos, not on the current position, so smoothing lag does
            // not lose any movement.
            _dragDelta = delta * _pixelSizeAdjustmentY;
            _dragDelta = new Vector2(Horizontal ? _dragDelta.x : 0, Vertical ? _dragDelta.y : 0);
            SetTargetPos(_targetPos + _dragDelta);
        }
        else
        {
            SetTargetPosBaseOnCamera();
        }
    }

    public void SetTargetPos(Vector3 targetPos)
    {
        // The item is marked dirty only when the target actually changes, and this method never
        // clears the flag.
        if (targetPos != _targetPos&&!_needUpdate)
        {
            _needUpdate = true;
        }
        _targetPos = targetPos;
    }

    public void SetDragTarget(Transform target)
    {
        DragTarget = target;
        CacheTransform(true);
    }

    //--------------------------------------------------
    // implement event
    //--------------------------------------------------
    public virtual void OnBeginDrag(PointerEventData eventData)
    {
        DoBeginDrag();
    }

    public virtual void OnEndDrag(PointerEventData eventData)
    {
        DoEndDrag();
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        DoDraging(eventData.delta);
    }

    public void SetTargetPosBaseOnCamera()
    {
        if (null != _controlCamera)
        {
            // Reuses the object's current screen depth, so the pointer is projected onto the same
            // depth plane. Each disabled axis keeps its current value.
            Vector3 temp = _controlCamera.WorldToScreenPoint(_position);
            _dragDelta = Util.GetPointerPos();
            _dragDelta.z = temp.z;
            _dragDelta = _controlCamera.ScreenToWorldPoint(_dragDelta);
            _dragDelta = new Vector3(Horizontal ? _dragDelta.x : _position.x, Vertical ? _dragDelta.y : _position.y,_dragDelta.z);
            SetTargetPos(_dragDelta);
        }
        else
        {
            DYLogger.LogWarning("cannot find the camera!thus we cannot get the collect position!");
        }
    }

    //--------------------------------------------------
    // implement position,rotation,scale operation
    //--------------------------------------------------
    void LateUpdate()
    {
        // Idle items, with no pending target and no active drag, skip all work.
        if (!_needUpdate && !_draging)
        {
            return;
        }

        if (null == _trans)
        {
            return;
        }

        // position
        if (DragPositionEnable && _targetPos!=_position)
        {
            // The squared distance is compared against DragPositionDeviation. With the default of
            // 1, the item eases with SmoothDamp over DragMoveDamp until it is within 1 unit, then
            // snaps to the target.
            if ((_position - _targetPos).sqrMagnitude > DragPositionDeviation)
            {
                _position = Vector3.SmoothDamp(_position, _targetPos, ref _dragingVelocity, DragMoveDamp);

                if (!_isMoving)
                {
                    _isMoving = true;
                }
            }
            else
            {
                _position = _targetPos;
            }
        }
        else
        {
            // Velocity is cleared and the moving flag dropped only on a frame where the position
            // already equals the target or position dragging is off.
            if (_dragingVelocity != Vector3.zero)
            {
                _dragingVelocity = Vector3.zero;
            }

            if (_isMoving)
            {
                _isMoving = false;
            }
        }

        // rotate
        if (DragRotateEnable)
        {
            // The tilt is updated while there is velocity, or while a leftover rotation still has
            // to be undone.
            if (_trans.rotation != Quaternion.identity || _dragingVelocity != Vector3.zero)
            {
                // The tilt angle grows with squared speed and is capped at DragMaxRotation. With
                // the defaults 45 and 50, the factor is 45 / 200000, so a speed of 1000 gives 225,
                // clamped to 45 degrees. The axis is velocity crossed with forward, and zero
                // velocity yields identity, which tilts the item back upright.
                _move2RotateRatio = _dragingVelocity.sqrMagnitude * (DragMaxRotation / (DragMove2RotationDamp * 4000));
                _move2RotateRatio = Mathf.Clamp(_move2RotateRatio, 0f, DragMaxRotation);
                _targetEulerRoatation = Vector3.Cross(_dragingVelocity,Vector3.forward).normalized * _move2RotateRatio; // perfomance sensitive
                _targetRoatation = Quaternion.Euler(_targetEulerRoatation);

                if (_targetRoatation != _trans.rotation)
                {
                    // Angles are wrapped to [-180, 180] so that 350 and -10 count as close. Within
                    // DragRotationDeviation (squared), the rotation snaps; otherwise it Lerps by
                    // DragRotateDamp each frame.
                    if ((ClameVector(_trans.rotation.eulerAngles) - ClameVector(_targetEulerRoatation)).sqrMagnitude > DragRotationDeviation)
                    {
                        _trans.rotation = Quaternion.Lerp(_trans.rotation, _targetRoatation, DragRotateDamp);
                        if (!_isMoving)
                        {
                            _isMoving = true;
                        }
                    }
                    else
                    {
                        _trans.rotation = _targetRoatation;
                    }
                }
            }
        }
        else
        {
            _isMoving = _isMoving || false;
        }

        // state manage
        if (!_isMoving && _needUpdate && !_draging)
        {
            MoveFinishHandle.Invoke();
            _needUpdate = false;
        }
    }

    // clame the vector to be in the range of[-180,180]
    Vector3 ClameVector(Vector3 originVec)
    {
        originVec.Set(ClameVector(originVec.x), ClameVector(originVec.y), ClameVector(originVec.z));
        return originVec;
    }

    float ClameVector(float originCoor)
    {
        float clamedVec = originCoor;
        if (originCoor > 180)
        {
            // For example, 540 gives 540 - 360 * 2 = -180, 190 gives -170, and -190 gives 170.
            clamedVec = originCoor - 360 * ((int)(originCoor / 360) + 1);
        }
        else if (originCoor < -180)
        {
            clamedVec = originCoor + 360 * (int)((originCoor / -360) + 1);
        }
        return clamedVec;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        RemoveEvent();
    }
}
