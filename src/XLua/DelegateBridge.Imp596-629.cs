#if XLUA_GENERAL || (!XLUA_GENERAL && !UNITY_WSA && !UNITY_WP_8_1 && !UNITY_WP8 || UNITY_EDITOR)
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		public UIManager __Gen_Delegate_Imp596()
		{
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UIManager __gen_ret = (UIManager)translator.GetObject(L, errFunc + 1, typeof(UIManager));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        
        public BaseUI __Gen_Delegate_Imp597(LuaTable p0, object p1, bool p2, object[] p3)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
			if (p3 != null)
            {
                for(int __gen_i = 0; __gen_i < p3.Length; __gen_i++)
                {
                     translator.PushAny(L, p3[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3 + (p3 == null ? 0 : p3.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			BaseUI __gen_ret = (BaseUI)translator.GetObject(L, errFunc + 1, typeof(BaseUI));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp598(LuaTable p0, object p1, bool p2, object[] p3)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
			if (p3 != null)
            {
                for(int __gen_i = 0; __gen_i < p3.Length; __gen_i++)
                {
                     translator.PushAny(L, p3[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3 + (p3 == null ? 0 : p3.Length), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        public System.Collections.Generic.List<BaseUI> __Gen_Delegate_Imp599(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			System.Collections.Generic.List<BaseUI> __gen_ret = (System.Collections.Generic.List<BaseUI>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BaseUI>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public System.Collections.Generic.List<BaseUI> __Gen_Delegate_Imp600(LuaTable p0, object p1)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			System.Collections.Generic.List<BaseUI> __gen_ret = (System.Collections.Generic.List<BaseUI>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BaseUI>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp601(LuaTable p0, object p1, bool p2, float p3, float p4)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        public DialogConfirmable __Gen_Delegate_Imp602(LuaTable p0, object p1, object p2, object[] p3)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
			if (p3 != null)
            {
                for(int __gen_i = 0; __gen_i < p3.Length; __gen_i++)
                {
                     translator.PushAny(L, p3[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3 + (p3 == null ? 0 : p3.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			DialogConfirmable __gen_ret = (DialogConfirmable)translator.GetObject(L, errFunc + 1, typeof(DialogConfirmable));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public DialogConfirmable __Gen_Delegate_Imp603(LuaTable p0, object p1, bool p2, float p3, object p4, object p5, object p6, object[] p7)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            translator.PushAny(L, p4);
            translator.PushAny(L, p5);
            translator.PushAny(L, p6);
			if (p7 != null)
            {
                for(int __gen_i = 0; __gen_i < p7.Length; __gen_i++)
                {
                     translator.PushAny(L, p7[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 7 + (p7 == null ? 0 : p7.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			DialogConfirmable __gen_ret = (DialogConfirmable)translator.GetObject(L, errFunc + 1, typeof(DialogConfirmable));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public DialogTips __Gen_Delegate_Imp604(LuaTable p0, object p1, bool p2)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			DialogTips __gen_ret = (DialogTips)translator.GetObject(L, errFunc + 1, typeof(DialogTips));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public DialogTips __Gen_Delegate_Imp605(LuaTable p0, object p1)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			DialogTips __gen_ret = (DialogTips)translator.GetObject(L, errFunc + 1, typeof(DialogTips));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public DialogTips __Gen_Delegate_Imp606(LuaTable p0, object p1, object p2, object[] p3)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
			if (p3 != null)
            {
                for(int __gen_i = 0; __gen_i < p3.Length; __gen_i++)
                {
                     translator.PushAny(L, p3[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3 + (p3 == null ? 0 : p3.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			DialogTips __gen_ret = (DialogTips)translator.GetObject(L, errFunc + 1, typeof(DialogTips));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public UIQueueData __Gen_Delegate_Imp607(LuaTable p0, bool p1, float p2, bool p3, object[] p4)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
			if (p4 != null)
            {
                for(int __gen_i = 0; __gen_i < p4.Length; __gen_i++)
                {
                     translator.PushAny(L, p4[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4 + (p4 == null ? 0 : p4.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UIQueueData __gen_ret = (UIQueueData)translator.GetObject(L, errFunc + 1, typeof(UIQueueData));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public UIQueueData __Gen_Delegate_Imp608(LuaTable p0, object p1, bool p2, float p3, bool p4, object[] p5)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p4);
			if (p5 != null)
            {
                for(int __gen_i = 0; __gen_i < p5.Length; __gen_i++)
                {
                     translator.PushAny(L, p5[__gen_i]);
                }
            }
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5 + (p5 == null ? 0 : p5.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UIQueueData __gen_ret = (UIQueueData)translator.GetObject(L, errFunc + 1, typeof(UIQueueData));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public LuaTable __Gen_Delegate_Imp609(object p0, object p1, bool p2, float p3, bool p4, object p5)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p4);
            translator.PushAny(L, p5);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(XLua.LuaTable));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public UpdateManager.UpdateStat __Gen_Delegate_Imp610(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UpdateManager.UpdateStat __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public UpdateManager __Gen_Delegate_Imp611()
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UpdateManager __gen_ret = (UpdateManager)translator.GetObject(L, errFunc + 1, typeof(UpdateManager));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp612(LuaTable p0, object p1, ref System.Collections.Generic.Dictionary<string, string> p2, ref string p3, ref int p4)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            XLua.LuaDLL.Lua.lua_pushstring(L, p3);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p2 = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, string>));
            p3 = LuaAPI.lua_tostring(L, errFunc + 2);
            p4 = (int)LuaAPI.xlua_tointeger(L, errFunc + 3);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        public System.Collections.Generic.Dictionary<string, string> __Gen_Delegate_Imp613(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			System.Collections.Generic.Dictionary<string, string> __gen_ret = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, string>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp614(LuaTable p0, object p1, object p2, object p3, object p4, int p5)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        public bool __Gen_Delegate_Imp615(LuaTable p0, ref int p1, ref int p2, int p3, object p4, object p5)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            translator.PushAny(L, p5);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 6, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p1 = (int)LuaAPI.xlua_tointeger(L, errFunc + 2);
            p2 = (int)LuaAPI.xlua_tointeger(L, errFunc + 3);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp616(LuaTable p0, object p1, object p2, object p3, object p4)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        public string __Gen_Delegate_Imp617(LuaTable p0, object p1, object p2)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp618(LuaTable p0, UpdateManager.UpdateStat p1)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        public XLuaManager __Gen_Delegate_Imp619()
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			XLuaManager __gen_ret = (XLuaManager)translator.GetObject(L, errFunc + 1, typeof(XLuaManager));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public LuaEnv __Gen_Delegate_Imp620(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaEnv __gen_ret = (LuaEnv)translator.GetObject(L, errFunc + 1, typeof(XLua.LuaEnv));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public System.Collections.Generic.Dictionary<string, UnityEngine.TextAsset> __Gen_Delegate_Imp621(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			System.Collections.Generic.Dictionary<string, UnityEngine.TextAsset> __gen_ret = (System.Collections.Generic.Dictionary<string, UnityEngine.TextAsset>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.TextAsset>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public bool __Gen_Delegate_Imp622(LuaTable p0, object p1, ref XLua.LuaTable p2)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p2 = (XLua.LuaTable)translator.GetObject(L, errFunc + 2, typeof(XLua.LuaTable));
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public BattleManager __Gen_Delegate_Imp623()
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			BattleManager __gen_ret = (BattleManager)translator.GetObject(L, errFunc + 1, typeof(BattleManager));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public BattleInfo __Gen_Delegate_Imp624(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			BattleInfo __gen_ret = (BattleInfo)translator.GetObject(L, errFunc + 1, typeof(BattleInfo));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public SprotoType.s2c.gameplay_require_confirm_init_card.request __Gen_Delegate_Imp625(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			SprotoType.s2c.gameplay_require_confirm_init_card.request __gen_ret = (SprotoType.s2c.gameplay_require_confirm_init_card.request)translator.GetObject(L, errFunc + 1, typeof(SprotoType.s2c.gameplay_require_confirm_init_card.request));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public SprotoType.s2c.gameplay_require_select_leader.request __Gen_Delegate_Imp626(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			SprotoType.s2c.gameplay_require_select_leader.request __gen_ret = (SprotoType.s2c.gameplay_require_select_leader.request)translator.GetObject(L, errFunc + 1, typeof(SprotoType.s2c.gameplay_require_select_leader.request));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public BattleGameCompleteInfo __Gen_Delegate_Imp627(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            BattleGameCompleteInfo __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public BattleShowTimeMgr __Gen_Delegate_Imp628(LuaTable p0)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			BattleShowTimeMgr __gen_ret = (BattleShowTimeMgr)translator.GetObject(L, errFunc + 1, typeof(BattleShowTimeMgr));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public void __Gen_Delegate_Imp629(LuaTable p0, int p1, object p2, object p3, int p4, int p5, int p6, object p7)
        {
			System.IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p4);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p6);
            translator.PushAny(L, p7);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
	}
}
#endif
