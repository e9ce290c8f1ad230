/*
 * Lets C# code call one Lua function through a typed method, with one method for each mix of
 * parameter and return types. Every method follows the same order. It loads the error handler held
 * under errorFuncRef, then pushes the function held under luaReference and the arguments left to
 * right, using a push call chosen per parameter type. It then runs lua_pcall with fixed argument
 * and result counts, reads the results from the slots just above the handler, and cuts the stack
 * back to its height before the call. The methods share only the fields luaEnv, luaReference and
 * errorFuncRef and keep no state of their own between calls.
 */
using System;
using System.Collections.Generic;
using XLua.LuaDLL;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with a Vector3, an object, a Vector3 and an object, in that
        /// order, and turns its single result back into a Vector3.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp40(UnityEngine.Vector3 p0, object p1, UnityEngine.Vector3 p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            // errFunc is the stack slot of the error handler, and every later index is taken from
            // it. The cleanup sets the top to errFunc - 1, so that is the height before this call.
            // errFunc + 1 holds the function and, after the call, its first result. Example: with
            // errFunc 6, the function goes to 7 and p0..p3 to 8..11.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must be pushed before its arguments, because lua_pcall takes the value
            // lying beneath the given number of arguments as the thing to call.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // Vector3 values use their own push call rather than PushAny. The push order is the
            // Lua parameter order, so swapping two of these lines swaps the arguments the Lua side
            // sees.
            translator.PushUnityEngineVector3(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushAny(L, p3);
            
            // lua_pcall pops the function and the 4 arguments and leaves exactly 1 result at
            // errFunc + 1. A Lua function that returns nothing leaves nil there, and any extra
            // return values are dropped. A nonzero code means the call raised an error, which
            // first passes through the handler at errFunc.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;
            // Get fills the Vector3 from the result slot through an out parameter instead of
            // returning an object to cast.
            translator.Get(L, errFunc + 1, out __gen_ret);
            
            // Setting the top to errFunc - 1 drops the result and the handler together, so the
            // caller's stack is as it was. This must follow the read above, because the slot no
            // longer exists afterwards. In the example the top goes back to 5.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with an object and two Vector3 values and returns its single
        /// result as a float.
        /// </summary>
        public float __Gen_Delegate_Imp41(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tonumber yields a double, so the cast narrows it. For example, a Lua result of
            // 0.1 comes back as the nearest float, about 0.100000001.
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            
            // The result has already been converted, so the slot can be dropped along with the
            // handler.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes four objects to the Lua function and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp42(object p0, object p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            // With a result count of 0, anything the Lua function returns is discarded, so there
            // is nothing to read before the cleanup.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // Here settop removes only the handler, since the call left no results above it.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes an object, an int and a bool and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp43(object p0, int p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Ints and bools go through direct Lua push calls, so the translator is needed only
            // for p0.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes an object followed by int, bool, bool, int and bool values, in the order of the
        /// Lua parameters, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp44(object p0, int p1, bool p2, bool p3, int p4, bool p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            LuaDLL.Lua.lua_pushboolean(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            LuaDLL.Lua.lua_pushboolean(L, p5);
            
            // The count 6 must equal the number of values pushed after the function. With a
            // different count, lua_pcall would pick a different slot as the function to call.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Calls the Lua function with two objects and returns its single result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp45(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger reads the one result slot as an int.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with one object and returns its result as a Camera.
        /// </summary>
        public UnityEngine.Camera __Gen_Delegate_Imp46(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the result slot for the requested type. The explicit cast then
            // passes null through but throws InvalidCastException for an object that is not a
            // Camera.
            UnityEngine.Camera __gen_ret = (UnityEngine.Camera)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Camera));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with two objects and returns its result as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp47(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The same convert-then-cast step as the Camera method, here for GameObject.
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Like the two-object GameObject method, with a bool pushed as a third argument.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp48(object p0, object p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is still at errFunc + 1; the extra argument changes only what is pushed,
            // not where the result lands.
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with two objects and returns its result as a Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp49(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // A null result passes through the cast as a null Transform.
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with no arguments and reads one Vector3 result.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp50()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            
            // With an argument count of 0, the function at errFunc + 1 is the only value above the
            // handler, and its result replaces it in that slot.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;
            // Like the Vector3 return of the first method, the value comes back through Get with
            // an out parameter.
            translator.Get(L, errFunc + 1, out __gen_ret);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as a bool. The
        /// translator is never fetched, because no push or read here needs it.
        /// </summary>
        public bool __Gen_Delegate_Imp51()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truth rules: only nil and false give false. A returned 0
            // therefore gives true, and a function that returns nothing gives false.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object, float, Vector3, int, float and Vector3 in that order and expects no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp52(object p0, float p1, UnityEngine.Vector3 p2, int p3, float p4, UnityEngine.Vector3 p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // A float widens to the double that lua_pushnumber takes without losing precision.
            LuaDLL.Lua.lua_pushnumber(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.lua_pushnumber(L, p4);
            translator.PushUnityEngineVector3(L, p5);
            
            // Six values sit above the function, so the count is 6.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// The same six arguments as the method above, plus a trailing object, making 7 pushed
        /// values.
        /// </summary>
        public void __Gen_Delegate_Imp53(object p0, float p1, UnityEngine.Vector3 p2, int p3, float p4, UnityEngine.Vector3 p5, object p6)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.lua_pushnumber(L, p4);
            translator.PushUnityEngineVector3(L, p5);
            translator.PushAny(L, p6);
            
            // The count 7 includes the trailing object p6.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Calls the Lua function with one object and returns its result narrowed to a float.
        /// </summary>
        public float __Gen_Delegate_Imp54(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The double result is narrowed to float, as in the three-parameter float method.
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with two objects and returns its result as an EffectElement.
        /// </summary>
        public EffectElement __Gen_Delegate_Imp55(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast throws InvalidCastException only for a non-null object of another type.
            EffectElement __gen_ret = (EffectElement)translator.GetObject(L, errFunc + 1, typeof(EffectElement));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes five objects and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp56(object p0, object p1, object p2, object p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            
            // One function and five arguments sit above the handler, hence 5 and 0.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes an object and an int and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp57(object p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes an object, an int and a bool and returns an int result.
        /// </summary>
        public int __Gen_Delegate_Imp58(object p0, int p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The int result comes from the single slot just above the handler.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes two objects and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp59(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Calls the Lua function with two objects and returns its result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp60(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The string is read before the cleanup below drops its slot.
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Like the two-object string method, with a bool pushed as a third argument.
        /// </summary>
        public string __Gen_Delegate_Imp61(object p0, object p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object and a bool and returns a bool result, using Lua truth rules.
        /// </summary>
        public bool __Gen_Delegate_Imp62(object p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // As in the parameterless bool method, only nil and false read as false.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object and a bool and returns a string result.
        /// </summary>
        public string __Gen_Delegate_Imp63(object p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object and a bool and returns the result cast to List&lt;int&gt;.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp64(object p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast needs GetObject to hand back a List<int> or null; anything else throws
            // InvalidCastException.
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Same as the List&lt;int&gt; method but casts the result to List&lt;long&gt;; the two
        /// list types do not convert into each other.
        /// </summary>
        public System.Collections.Generic.List<long> __Gen_Delegate_Imp65(object p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<long> __gen_ret = (System.Collections.Generic.List<long>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<long>));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as a Texture2D.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp66()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Texture2D __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture2D));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes one object and returns the result as a Texture2D.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp67(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Texture2D __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture2D));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result cast to Kernel.
        /// </summary>
        public Kernel __Gen_Delegate_Imp68()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Kernel __gen_ret = (Kernel)translator.GetObject(L, errFunc + 1, typeof(Kernel));
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes a LuaTable and returns a bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp69(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            // The table goes through the typed Push overload rather than PushAny, chosen by the
            // compiler from its static type.
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes a LuaTable and returns an int result.
        /// </summary>
        public int __Gen_Delegate_Imp70(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes a LuaTable and returns a Kernel.GameFrameRate read through Get, in the same way
        /// as the Vector3 results.
        /// </summary>
        public Kernel.GameFrameRate __Gen_Delegate_Imp71(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Kernel.GameFrameRate __gen_ret;
            // The out overload of Get is picked by the declared type of __gen_ret.
            translator.Get(L, errFunc + 1, out __gen_ret);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes a LuaTable and a Kernel.GameFrameRate and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp72(LuaTable p0, Kernel.GameFrameRate p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // p1 is pushed with the Push overload that matches its static type.
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes a LuaTable and an object and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp73(LuaTable p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes a single LuaTable and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp74(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes a LuaTable followed by three objects and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp75(LuaTable p0, object p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes a LuaTable, an object, an int and three objects, in that order, and expects no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp76(LuaTable p0, object p1, int p2, object p3, object p4, object p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            // The int uses a direct push between translator pushes; the order must still match the
            // Lua parameters.
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            translator.PushAny(L, p5);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Passes a LuaTable and a bool and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp77(LuaTable p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        /// <summary>
        /// Maps ref parameters onto Lua's multiple returns. p1 and p2 go in as arguments, and the
        /// Lua function is expected to return the bool result first, then the new p1, then the new
        /// p2.
        /// </summary>
        public bool __Gen_Delegate_Imp78(object p0, ref string p1, ref int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The current values of the ref parameters are passed in, so the Lua side sees what
            // the caller held.
            LuaDLL.Lua.lua_pushstring(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            // The result count 3 leaves three slots after the call. With errFunc 6 they are 7, 8
            // and 9, holding the bool, the string and the int. A Lua function that returns only
            // true leaves nil in 8 and 9.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The ref parameters are overwritten only on this path, after the call returned a zero
            // code.
            p1 = LuaDLL.Lua.lua_tostring(L, errFunc + 2);
            p2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 3);
            // The return value comes from the first slot even though it is read last. Each read
            // names a fixed slot, so the order of the reads does not change which value lands
            // where.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            // One settop drops all three results and the handler at once.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        
    }
}
