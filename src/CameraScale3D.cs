/*
 * Lowers a perspective camera's field of view on screens wider than the ManualWidth by
 * ManualHeight aspect. Awake stores the starting field of view once, and CalculateScale always
 * divides that stored value, so running it again from the context menu does not compound.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraScale3D : ImplMonoBehaviour
{
    float _cachedFieldOfView;
    Camera _cachedCam;

    public int ManualWidth = 640;
    public int ManualHeight = 1136;

    protected override void Awake()
    {
        base.Awake();
        CacheCam();
        _cachedFieldOfView = _cachedCam.fieldOfView;
        CalculateScale();
    }

    void CacheCam()
    {
        if (null == _cachedCam)
        {
            _cachedCam = GetComponent<Camera>();
        }
    }
    [ContextMenu("CalculateScale")]
    void CalculateScale()
    {
        Debug.Log("Screen.height " + Screen.height);
        Debug.Log("Screen.weight " + Screen.width);
        int currentWidth = ManualWidth;
        // Only a wider screen changes the scale. For example, a 1536x2048 screen gives
        // currentWidth = round(1136 / 2048 * 1536) = 852, so the scale is 852 / 640 = 1.33125, and
        // a 60 degree field of view becomes about 45.07. A 1080x1920 screen is slightly narrower
        // than 640/1136, so it keeps a scale of 1.
        if (System.Convert.ToSingle(Screen.width) / Screen.height > System.Convert.ToSingle(ManualWidth) / ManualHeight)
        {
            currentWidth = Mathf.RoundToInt(System.Convert.ToSingle(ManualHeight) / Screen.height * Screen.width);
        }

        float scale = System.Convert.ToSingle((float)currentWidth / ManualWidth);
        Debug.Log("the scale" + scale);
        _cachedCam.fieldOfView = _cachedFieldOfView / scale;
    }
}
