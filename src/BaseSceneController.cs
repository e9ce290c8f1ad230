using UnityEngine;

/// <summary>
/// 场景根节点控制器.
/// Awake records the scene root with SceneManager, then runs InitController and InitEvent, each
/// once; OnDestroy runs RemoveEvent and removes the record again.
/// </summary>
public class BaseSceneController : MonoBehaviour
{
    private string _sceneName;

    protected virtual void Awake()
    {
        _sceneName = gameObject.scene.name;
        SceneManager.Instance.OnSceneAwake(_sceneName, gameObject);

        // InitEvent is called here rather than from the base InitController, so controllers that
        // do not call base.InitController still get their events, and after all of InitController.
        InitController();
        InitEvent();
    }

    protected virtual void InitController()
    {
    }

    protected virtual void InitEvent()
    {
    }

    protected virtual void RemoveEvent()
    {
    }

    protected virtual void OnDestroy()
    {
        RemoveEvent();
        SceneManager.Instance.OnSceneDestroy(_sceneName, gameObject);
    }

    /// <summary>
    /// 作为additive场景被重新显示时
    /// </summary>
    public virtual void OnEnterAdditiveScene()
    {
    }

    /// <summary>
    /// 被新的additive场景覆盖时
    /// </summary>
    public virtual void OnExitAdditiveScene()
    {
    }
}
