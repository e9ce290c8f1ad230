// Stand-in for the xLua runtime's native API XLua.LuaDLL.Lua (xLua runtime not rebuilt; no Lua VM): the
// functions the generated bridges call; they do nothing and return default values (pcall reports success).
using System;

namespace XLua.LuaDLL
{
    public static partial class Lua
    {
        public static int load_error_func(IntPtr L, int reference) { return 0; }
        public static void lua_getref(IntPtr L, int reference) { }
        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc) { return 0; }
        public static void lua_settop(IntPtr L, int newTop) { }

        public static void xlua_pushinteger(IntPtr L, int value) { }
        public static void xlua_pushuint(IntPtr L, uint value) { }
        public static void lua_pushboolean(IntPtr L, bool value) { }
        public static void lua_pushnumber(IntPtr L, double number) { }
        public static void lua_pushint64(IntPtr L, long n) { }
        public static void lua_pushstring(IntPtr L, string str) { }

        public static bool lua_toboolean(IntPtr L, int index) { return false; }
        public static int xlua_tointeger(IntPtr L, int index) { return 0; }
        public static uint xlua_touint(IntPtr L, int index) { return 0; }
        public static long lua_toint64(IntPtr L, int index) { return 0; }
        public static double lua_tonumber(IntPtr L, int index) { return 0; }
        public static string lua_tostring(IntPtr L, int index) { return null; }
        public static byte[] lua_tobytes(IntPtr L, int index) { return null; }
    }
}
