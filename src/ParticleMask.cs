/*
 * Clips child particle effects to this UI mask's rectangle. It writes the mask's world-space
 * corners into each child renderer's material as _MinX, _MinY, _MaxX and _MaxY. The bounds are
 * reapplied on Start, when the rect's dimensions change and when the children change, and can also
 * be applied from the context menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using DG.Tweening;


public class ParticleMask : Mask
{
    public ParticleMask() : base()
    {
    }
    protected override void Start()
    {
        base.Start();
        ApplyMask();
    }
    [ContextMenu("ApplyMask")]
    void ApplyMask()
    {
        Vector3[] worldCorners = new Vector3[4];
        RectTransform r = transform as RectTransform;
        r.GetWorldCorners(worldCorners);
        // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so index 0 holds
        // the minimum and index 2 the maximum of both axes.
        float minX = worldCorners[0].x;
        float minY = worldCorners[0].y;
        float maxX = worldCorners[2].x;
        float maxY = worldCorners[2].y;
        ParticleSystem[] childParticles = transform.GetComponentsInChildren<ParticleSystem>();
        for (int i = childParticles.Length - 1; i >= 0; i--)
        {
            Renderer r_ = childParticles[i].GetComponent<Renderer>();
            // Renderer.material returns a per-renderer material instance, so each child holds its
            // own copy of the bounds.
            r_.material.SetFloat("_MinX", minX);
            r_.material.SetFloat("_MinY", minY);
            r_.material.SetFloat("_MaxX", maxX);
            r_.material.SetFloat("_MaxY", maxY);
        }
    }
    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        ApplyMask();
    }
    void OnTransformChildrenChanged()
    {
        ApplyMask();
    }
}
