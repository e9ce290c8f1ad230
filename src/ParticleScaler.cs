/*
 * Scales a particle effect by setting this transform's local scale. It also switches every child
 * particle system, inactive ones included, to hierarchy scaling so that they follow that scale.
 * OnValidate reapplies the inspector values in edit mode too, using the uniform Scale when IsSync
 * is set and the per-axis VecScale otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 设置粒子特效的缩放值
/// </summary>
[ExecuteInEditMode]
public class ParticleScaler : ImplMonoBehaviour
{
    public bool IsSync = true;
    public float Scale = 1f;
    public Vector3 VecScale = Vector3.one;
    public ParticleScaler()
    { }

    void OnValidate()
    {
        SyncScale();
    }

    private void SyncScale()
    {
        if (IsSync)
        {
            SetScale(Scale);
        }
        else
        {
            SetScale(VecScale);
        }
    }

    public void SetScale(float value)
    {
        SetScalingMode();
        // For example, a value of 2 gives a localScale of (2,2,2); it is stored back in Scale so
        // the next OnValidate keeps it.
        transform.localScale = Vector3.one * value;
        Scale = value;
    }

    public void SetScale(Vector3 vec)
    {
        SetScalingMode();
        transform.localScale = vec;
        VecScale = vec;
    }

    private void SetScalingMode()
    {
        ParticleSystem[] psArray = this.GetComponentsInChildren<ParticleSystem>(true);
        if (psArray != null && psArray.Length > 0)
        {
            for (int i = psArray.Length - 1; i >= 0; i--)
            {
                // MainModule is a struct, but setting its properties writes through to the
                // particle system, so the copy does not need to be assigned back.
                ParticleSystem.MainModule mainModule = psArray[i].main;
                mainModule.scalingMode = ParticleSystemScalingMode.Hierarchy;
            }
        }
    }
}
