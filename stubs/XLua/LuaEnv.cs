// Stand-in for the xLua runtime's LuaEnv (xLua runtime not rebuilt; no Lua VM runs): keeps the loaders,
// the global table and tables made by NewTable, so the project's script start runs without error.
// DoString cannot execute a chunk: it only logs the chunk's name, so its env table gets no functions.
using System;
using System.Collections.Generic;

namespace XLua
{
    public class LuaEnv
    {
        public delegate byte[] CustomLoader(ref string filepath);

        // No native Lua state exists in the stand-in.
        public IntPtr rawL = IntPtr.Zero;
        public ObjectTranslator translator = new ObjectTranslator();

        readonly List<CustomLoader> _loaders = new List<CustomLoader>();
        readonly LuaTable _global;

        public LuaEnv()
        {
            _global = new LuaTable(this);
        }

        public LuaTable Global
        {
            get { return _global; }
        }

        public LuaTable NewTable()
        {
            return new LuaTable(this);
        }

        public void AddLoader(CustomLoader loader)
        {
            _loaders.Add(loader);
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            UnityEngine.Debug.Log("xLua stand-in: chunk '" + chunkName + "' not run (no Lua VM)");
            return null;
        }

        public void GC()
        {
        }

        public void Tick()
        {
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            throw new Exception("Lua error (xLua stand-in: no Lua VM)");
        }
    }
}
