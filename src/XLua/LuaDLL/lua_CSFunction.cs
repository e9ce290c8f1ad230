/*
 * Lua C-function callback type: takes the state pointer, returns the result count.
 */
using System;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction( IntPtr L );
}
