/// <summary>
/// 脚本挂载在滚动控件中容器控件上 用于监听子节点变化，实时缓存滚动控件的子节点
/// </summary>
public class DYScrollRectContent : ImplMonoBehaviour 
{
    /// <summary>
    /// Set only by Init from DYScrollRect.CachedContent; until then child changes are ignored.
    /// </summary>
    private DYScrollRect _cachedScrollRectWidget;

    public void Init(DYScrollRect scrollRect)
    {
        _cachedScrollRectWidget = scrollRect;
    }

    /// <summary>
    /// 子节点被修改事件
    /// </summary>
    void OnTransformChildrenChanged()
    {
        if (null == _cachedScrollRectWidget)
        {
            return;
        }

        // Rebuilding means new children are initialised and included in offset and brightness
        // updates.
        _cachedScrollRectWidget.CachedChildItem();
    }
}
