// Stand-in for the xLua runtime's ObjectTranslator (xLua runtime not rebuilt; no Lua VM): the six methods
// the generated bridges call. Pushes go nowhere and reads give default values.
using System;
using UnityEngine;

namespace XLua
{
    public class ObjectTranslator
    {
        public void Push(IntPtr L, object o)
        {
        }

        public void PushAny(IntPtr L, object o)
        {
        }

        public void PushUnityEngineVector2(IntPtr L, Vector2 val)
        {
        }

        public void PushUnityEngineVector3(IntPtr L, Vector3 val)
        {
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            return null;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = default(T);
        }
    }
}
