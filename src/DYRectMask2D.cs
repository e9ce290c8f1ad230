/*
 * Extends the UI RectMask2D so that particle systems under it can be clipped as well, and so that
 * raycasts can be filtered by the mask rect. In play mode, enabling the mask and each canvas,
 * parent or size change write the rect's world-space bounds into every child particle material as
 * _MinX, _MinY, _MaxX and _MaxY, for a shader that reads those properties. Raycast filtering uses
 * the same rect, and RevertClipEvent can invert it.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[DisallowMultipleComponent]
[RequireComponent(typeof(RectTransform))]
public class DYRectMask2D : RectMask2D
{
    private void UpdateParticleClip()
    {
        // ExecuteInEditMode makes these callbacks run in the editor too, but outside play mode the
        // materials are left untouched.
        if (!Application.isPlaying)
        {
            return;
        }

        // Passing true includes inactive children, so particle systems that are enabled later
        // already carry the current bounds.
        var childs = transform.GetComponentsInChildren<ParticleSystem>(true);
        if (childs == null)
        {
            return;
        }
        RectTransform rectTrans = transform as RectTransform;

        float minX, minY, maxX, maxY;
        var conners = new Vector3[4];

        // GetWorldCorners fills bottom-left, top-left, top-right and bottom-right in that order,
        // so index 0 gives the minimum x and y and index 2 gives the maximum.
        rectTrans.GetWorldCorners(conners);
        minX = conners[0].x;
        maxX = conners[2].x;

        minY = conners[0].y;
        maxY = conners[2].y;

        foreach (var item in childs)
        {
            var renderer = item.GetComponent<Renderer>()as ParticleSystemRenderer;
            if (null == renderer || null == renderer.material)
            {
                continue;
            }

            renderer.material.SetFloat("_MinX", minX);
            renderer.material.SetFloat("_MinY", minY);
            renderer.material.SetFloat("_MaxX", maxX);
            renderer.material.SetFloat("_MaxY", maxY);
        }
    }

    public override bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        // A disabled mask never blocks a raycast.
        if (!isActiveAndEnabled)
        {
            return true;
        }

        // XOR flips the containment test: with RevertClipEvent false a point inside the rect is
        // valid, and with it true only points outside are valid.
        return RevertClipEvent ^ RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
    }

    protected override void OnCanvasHierarchyChanged()
    {
        base.OnCanvasHierarchyChanged();
        UpdateParticleClip();
    }

    protected override void OnTransformParentChanged()
    {
        base.OnTransformParentChanged();
        UpdateParticleClip();
    }

    protected override void OnBeforeTransformParentChanged()
    {
        base.OnBeforeTransformParentChanged();
        // This runs while the old parent is still in place, and OnTransformParentChanged
        // recomputes the bounds once the new parent is set.
        UpdateParticleClip();
    }

    protected override void OnCanvasGroupChanged()
    {
        base.OnCanvasGroupChanged();
        UpdateParticleClip();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        UpdateParticleClip();
    }

    public override void PerformClipping()
    {
        base.PerformClipping();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        UpdateParticleClip();
    }
    // 增加一个属性：是否反转裁剪事件传递，默认不反转，可以在Inspector上设置。
    // 之所以不反转，是因为绝大部分情况下，只需要裁剪后的可试区域中响应事件，裁剪区域中不响应事件。
    public bool RevertClipEvent = false;
}
