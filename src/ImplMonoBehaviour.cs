/*
 * Each message has an empty body, so Unity calls these on every subclass instance whether or not
 * the subclass overrides them.
 */
using UnityEngine;

/// <summary>
/// Unity消息的虚函数实现，子类重写时调用base
/// </summary>
public class ImplMonoBehaviour : MonoBehaviour
{
    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    protected virtual void Reset()
    {
    }
}
