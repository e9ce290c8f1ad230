/*
 * Saves a JPG screenshot made in two passes. First the scene is captured with ComposeCam disabled
 * and shown on SubImg. After two end-of-frame waits, a second capture that includes ComposeCam is
 * taken. The file goes under persistentDataPath in a folder named after the player ID, and the
 * object then destroys itself unless CaptureAndCompose(false) was used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;

public class ScreenshotCompose : ImplMonoBehaviour
{
    public Camera ComposeCam;
    public RawImage SubImg;

    /// <summary>
    /// This field is shared between the call and the coroutine, so a second call before the first
    /// finishes overwrites it.
    /// </summary>
    private bool _autoDestroy = true;

    public ScreenshotCompose() { }

    [ContextMenu("CaptureAndCompose")]
    public void CaptureAndCompose()
    {
        CaptureAndCompose(true);
    }

    public void CaptureAndCompose(bool autoDestroy )
    {
        _autoDestroy = autoDestroy;
        StartCoroutine(ComposeScreenshot());
    }

    IEnumerator ComposeScreenshot()
    {
        //截图前隐藏合图相机
        ComposeCam.enabled = false;

        //先对主景相机截图，绘制到RawImage上，避免游戏角色遮挡住背景UI的情况
        Texture2D tex = Util.CaptureScreenshot();
        SubImg.texture = tex;
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        //绘制特定相机的数据到截图上
        List<Camera> gc = new List<Camera>();
        gc.Add(ComposeCam);
        Texture2D bgTex = tex;
        tex = Util.CaptureScreenshot(gc);
        SubImg.texture = null;
        // The first capture is destroyed only after SubImg stops referencing it.
        Destroy(bgTex);

        string fileName = string.Format("screenshot-{0}.jpg", System.DateTime.Now.ToLocalTime().ToString("yyMMddHmmss"));
        string outputPath = string.Format("{0}/{1}/", Application.persistentDataPath, InfoManager.Instance.PlayerID);
        Util.CreateDir(outputPath, true);
        string fileFullPath = Path.Combine(outputPath, fileName);
        byte[] buffers = tex.EncodeToJPG(100);
        // The encoded bytes are already held in buffers, so the texture can be released before the
        // write.
        Destroy(tex);
        using (FileStream fs = new FileStream(fileFullPath, FileMode.Create))
        {
            fs.Write(buffers, 0, buffers.Length);
            fs.Flush();
        }
        if (_autoDestroy) DestroySelf();
    }
    public void DestroySelf()
    {
        Destroy(gameObject);
    }
}
