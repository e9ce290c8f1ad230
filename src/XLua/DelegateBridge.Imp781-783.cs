/*
 * Invokes a referenced Lua function from C# through three typed entry points that all follow one
 * stack protocol. Each pushes the error handler, then the function and its arguments, runs
 * lua_pcall with that handler, turns a nonzero status into a C# exception, reads any single
 * result, and truncates the stack back to its entry height. The methods differ only in argument
 * count, how arguments are pushed, and the result type.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        public void __Gen_Delegate_Imp781(LuaTable p0,int p1,object p2,object p3,object p4)
        {
            int __gen_error = 0;
            System.IntPtr __gen_L = luaEnv.rawL;
            var translator = luaEnv.translator;
			
            // load_error_func pushes the error handler and returns its stack index, so the
            // function and everything after it sit above that slot.
            __gen_error = LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
            LuaDLL.Lua.lua_getref(__gen_L, luaReference);
            translator.Push(__gen_L, p0);
            LuaDLL.Lua.xlua_pushinteger(__gen_L, p1);
            // PushAny picks the conversion from the runtime type of each object argument.
            translator.PushAny(__gen_L, p2);
            translator.PushAny(__gen_L, p3);
            translator.PushAny(__gen_L, p4);
            
            // Five arguments and zero results; passing the handler index routes Lua errors through
            // it.
            int __gen_ret = LuaDLL.Lua.lua_pcall(__gen_L, 5, 0, __gen_error);
            // The index passed is the stack top from before this call.
            if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // Dropping back to one below the handler removes it and any leftovers, so repeated
            // calls don't grow the stack.
            LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
			
        }
        
        public SelvavioSDKHelper __Gen_Delegate_Imp782()
        {
            int __gen_error = 0;
            System.IntPtr __gen_L = luaEnv.rawL;
            var translator = luaEnv.translator;
			
            __gen_error = LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
            LuaDLL.Lua.lua_getref(__gen_L, luaReference);
            
            int __gen_ret = LuaDLL.Lua.lua_pcall(__gen_L, 0, 1, __gen_error);
            if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // The single result replaces the function slot, just above the handler: with the
            // handler at 3, the result is read from 4, then settop(2) clears both.
            SelvavioSDKHelper __gen_ret_i = (SelvavioSDKHelper)translator.GetObject(__gen_L, __gen_error + 1, typeof(SelvavioSDKHelper));
            LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
			
			return __gen_ret_i;
        }
        
        public SelvavioSDKHelper.UserInfoData __Gen_Delegate_Imp783(LuaTable p0)
        {
            int __gen_error = 0;
            System.IntPtr __gen_L = luaEnv.rawL;
            var translator = luaEnv.translator;
			
            __gen_error = LuaDLL.Lua.load_error_func(__gen_L, errorFuncRef);
            LuaDLL.Lua.lua_getref(__gen_L, luaReference);
            translator.Push(__gen_L, p0);
            
            int __gen_ret = LuaDLL.Lua.lua_pcall(__gen_L, 1, 1, __gen_error);
            if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // Same layout as the zero-argument case; the argument was consumed by the call, so the
            // result still sits at handler index plus one.
            SelvavioSDKHelper.UserInfoData __gen_ret_i = (SelvavioSDKHelper.UserInfoData)translator.GetObject(__gen_L, __gen_error + 1, typeof(SelvavioSDKHelper.UserInfoData));
            LuaDLL.Lua.lua_settop(__gen_L, __gen_error-1);
			
			return __gen_ret_i;
        }
        
    }
}
