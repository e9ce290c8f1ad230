/*
 * Download confirm dialog whose DestroySelf destroys the GameObject directly, skipping UIManager
 * and OnDestroyEvent.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 资源下载确认对话框
/// </summary>
public class DialogConfirmDownload : DialogConfirmable
{
    public override void DestroySelf()
    {
        Destroy(gameObject);
    }
}
