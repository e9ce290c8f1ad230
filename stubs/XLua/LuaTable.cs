// Stand-in for the xLua runtime's LuaBase/LuaTable (xLua runtime not rebuilt): a C#-side table with a
// metatable whose "__index" table is searched for missing keys; a missing key gives default(V).
using System;
using System.Collections.Generic;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected LuaEnv luaEnv;
        protected int luaReference;
        protected bool disposed;

        public virtual void Dispose()
        {
            disposed = true;
        }
    }

    public class LuaTable : LuaBase
    {
        readonly Dictionary<object, object> _fields = new Dictionary<object, object>();
        LuaTable _metaTable;

        internal LuaTable(LuaEnv env)
        {
            luaEnv = env;
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            _fields[key] = value;
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            for (LuaTable t = this; t != null; t = t._metaTable?.Lookup("__index") as LuaTable)
            {
                object v = t.Lookup(key);
                if (v != null)
                {
                    value = (TValue)v;
                    return;
                }
            }
            value = default(TValue);
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            _metaTable = metaTable;
        }

        object Lookup(object key)
        {
            object v;
            return _fields.TryGetValue(key, out v) ? v : null;
        }
    }
}
