/*
 * Keeps this object positioned on a target object, taken from AttachGO or else found by name with
 * GameObject.Find. It syncs once on enable and every frame while keepAttach is set, and it also
 * runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DYGuideAttachItem : ImplMonoBehaviour
{
    public bool keepAttach;
    public GameObject AttachGO;
    public bool WorldSpace;

    public string AttachGOName = string.Empty;
    protected override void OnEnable()
    {
        base.OnEnable();
        _trans = this.transform;
        _transCam = Util.TryGetCam(_trans);

        GameObject attachGO = null != AttachGO ? AttachGO : GameObject.Find(AttachGOName);
        if (null != attachGO)
        {
            _attachGOTrans = attachGO.transform;
            _attachGOCam = Util.TryGetCam(_attachGOTrans);
            SyncPos();
        }
        else
        {
            DYLogger.LogWarningFormat("cannot find the go:{0}", AttachGOName);
        }

        if (null != _attachGOTrans)
        {
            // After 0.1 s the target is deactivated and reactivated, which runs its OnDisable and
            // OnEnable; _attachGOTrans can still hold a target from an earlier enable when this
            // one found none.
            Loom.QueueOnMainThreadWithDely(() =>
            {
                _attachGOTrans.gameObject.SetActive(false);
                _attachGOTrans.gameObject.SetActive(true);
            }, 0.1f);
        }
    }

    void Update()
    {
        if (keepAttach)
            SyncPos();
    }

    private void SyncPos()
    {
        if (null == _trans || null == _attachGOTrans)
            return;

        if (WorldSpace)
        {
            _trans.position = _attachGOTrans.position;
        }
        else
        {
            // Screen mode projects the target's world position to the screen with its camera, then
            // maps it back onto this RectTransform's plane with this object's camera.
            Vector3 screenPos = RectTransformUtility.WorldToScreenPoint(_attachGOCam, _attachGOTrans.position);
            Vector3 uiPos = _trans.position;
            RectTransformUtility.ScreenPointToWorldPointInRectangle(_trans as RectTransform, screenPos, _transCam, out uiPos);
            _trans.position = uiPos;
        }
    }

    private Transform _attachGOTrans;
    private Camera _attachGOCam;
    private Transform _trans;
    private Camera _transCam;
}
