/*
 * Each method calls the one Lua function held by luaReference, passing its C# arguments in a
 * protected call, and converts that function's result, if there is one, back to C#. All the
 * methods share the same sequence. They load the error handler, push the function, push the
 * arguments in parameter order, and call lua_pcall with the handler's index. On an error status
 * they hand off to luaEnv.ThrowExceptionFromError; otherwise they read any result at errFunc + 1
 * and reset the stack top to errFunc - 1. The methods differ only in how each argument is pushed
 * (translator Push, PushAny or a native push) and how the result is read. They all use the shared
 * state luaEnv, errorFuncRef and luaReference.
 */
using System;
using XLua;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes one table, calls the Lua function and converts its single result to PlayerInfo.
        /// The stack steps here are the template that every other method in this class repeats, so
        /// the comments on this method explain the shared sequence.
        /// </summary>
        public PlayerInfo __Gen_Delegate_Imp667(LuaTable p0)
        {
            // The raw state pointer is read from luaEnv on every call rather than kept in a field,
            // so each call works on the state luaEnv holds at that moment.
            IntPtr L = luaEnv.rawL;
            // errFunc is the stack index later handed to lua_pcall as its message handler, and
            // every other index below is relative to it. For example, if errFunc is 4, the
            // function lands at 5 and the argument at 6, and after the call the one result sits at
            // 5.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must sit directly above the handler and below every argument. lua_pcall
            // finds the function by counting down past the number of arguments it is given.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // Arguments are pushed in declaration order, so p0 becomes the Lua function's first
            // parameter.
            translator.Push(L, p0);
            
            // The second number is the argument count and must equal the values pushed above the
            // function. The third requests exactly one result; Lua pads a missing result with nil
            // and drops extra ones, so errFunc + 1 always holds a value to read.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            // A nonzero status means the Lua function raised an error. ThrowExceptionFromError
            // receives errFunc - 1, the same level the success path restores below.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result must be converted before lua_settop runs, because that call pops the slot
            // the result lives in.
            PlayerInfo __gen_ret = (PlayerInfo)translator.GetObject(L, errFunc + 1, typeof(PlayerInfo));
            // Setting the top to errFunc - 1 removes the result and the handler together,
            // returning the stack to its height before the call. With errFunc at 4, the top goes
            // back to 3.
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same sequence as Imp667. Only the type given to GetObject and the cast differ; here it
        /// is a List of CardRewardPoolInfo.
        /// </summary>
        public System.Collections.Generic.List<CardRewardPoolInfo> __Gen_Delegate_Imp668(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The typeof argument names the C# type the translator should build from the Lua
            // value, and the cast then assumes that type. The two must name the same type.
            System.Collections.Generic.List<CardRewardPoolInfo> __gen_ret = (System.Collections.Generic.List<CardRewardPoolInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardRewardPoolInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-table, one-result shape as Imp667, converting the result to a List of
        /// PaymentInfo.
        /// </summary>
        public System.Collections.Generic.List<PaymentInfo> __Gen_Delegate_Imp669(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<PaymentInfo> __gen_ret = (System.Collections.Generic.List<PaymentInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<PaymentInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-table, one-result shape, converting the result to a List of SystemItemInfo.
        /// </summary>
        public System.Collections.Generic.List<SystemItemInfo> __Gen_Delegate_Imp670(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<SystemItemInfo> __gen_ret = (System.Collections.Generic.List<SystemItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SystemItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two arguments and no result. The enum p1 goes through the translator's Push, and
        /// lua_pcall asks for zero results.
        /// </summary>
        public void __Gen_Delegate_Imp671(LuaTable p0, GameConst.GameMode p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            // With zero results, nothing is left above the handler after a successful call. The
            // lua_settop below is still needed to pop the handler itself.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// DateTime is a struct, so the result is read through the translator's out-parameter Get
        /// rather than cast from GetObject.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp672(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Two statements share this line: the declaration, and the Get call that fills it from
            // the slot just above the handler.
            System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The single Lua result is converted by GetObject into a Dictionary of int to int.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, int> __Gen_Delegate_Imp673(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, int> __gen_ret = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No result is requested. The DateTime p1 is pushed through the translator, like the other
        /// non-integer value types in this class.
        /// </summary>
        public void __Gen_Delegate_Imp674(LuaTable p0, System.DateTime p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// The int p1 is pushed natively with xlua_pushinteger without going through the
        /// translator, while the table still uses Push. The result is converted to PaymentInfo.
        /// </summary>
        public PaymentInfo __Gen_Delegate_Imp675(LuaTable p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            // Two values sit above the function, so nargs is 2. Adding a parameter means this
            // count must grow with it.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            PaymentInfo __gen_ret = (PaymentInfo)translator.GetObject(L, errFunc + 1, typeof(PaymentInfo));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes a table and a BattleGameCompleteInfo and discards any Lua return value, since
        /// zero results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp676(LuaTable p0, BattleGameCompleteInfo p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// A bool result is read with lua_toboolean, which follows Lua truthiness: nil and false
        /// give false, and any other value, 0 included, gives true.
        /// </summary>
        public bool __Gen_Delegate_Imp677(LuaTable p0, GameConst.LockableTag p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Because of that rule, a Lua function that returns nothing also yields false here.
            // The one requested result is padded with nil.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same as Imp677, with a third argument, a bool, pushed natively with lua_pushboolean.
        /// </summary>
        public bool __Gen_Delegate_Imp678(LuaTable p0, GameConst.LockableTag p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            // Three pushes (table, enum, bool) match the nargs of 3. The single bool result is
            // read the same way as in Imp677.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Parameters declared as object go through PushAny. The table uses Push and the int a
        /// native push, giving five values in declaration order.
        /// </summary>
        public void __Gen_Delegate_Imp679(LuaTable p0, object p1, object p2, int p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            
            // Five values were pushed above the function, so nargs is 5, and no result is kept.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// With no parameters, only the function sits above the handler and nargs is 0. The result
        /// still lands at errFunc + 1, as in the one-argument methods.
        /// </summary>
        public ItemManager __Gen_Delegate_Imp680()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result is converted to ItemManager through GetObject before the stack is
            // reset.
            ItemManager __gen_ret = (ItemManager)translator.GetObject(L, errFunc + 1, typeof(ItemManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The table and the SystemItemInfo go through Push, and the two object values through
        /// PushAny. The one result is converted to RewardItem.
        /// </summary>
        public RewardItem __Gen_Delegate_Imp681(LuaTable p0, SystemItemInfo p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            // Four pushes above the function, with one result requested.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RewardItem __gen_ret = (RewardItem)translator.GetObject(L, errFunc + 1, typeof(RewardItem));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The first argument is a plain int pushed natively rather than a table. The object p1
        /// follows through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp682(int p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// Pushes an int, an object and a DateTime in that order and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp683(int p0, object p1, System.DateTime p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// Five arguments mixing a native int, two PushAny values, a translator-pushed DateTime and
        /// a native bool. No result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp684(int p0, object p1, object p2, System.DateTime p3, bool p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.Push(L, p3);
            LuaDLL.Lua.lua_pushboolean(L, p4);
            
            // The count of 5 must match the five pushes above, or lua_pcall would treat the wrong
            // slot as the function.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// This method never fetches luaEnv.translator: its single int argument uses a native push
        /// and there is no result to convert.
        /// </summary>
        public void __Gen_Delegate_Imp685(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            
            // One argument, zero results. Only the handler remains above the starting level after
            // the call.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// The TimeSpan p1 goes through the translator, while the int is pushed natively and the
        /// two object values use PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp686(int p0, System.TimeSpan p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// The long p1 is pushed with lua_pushint64, which keeps all 64 bits, while the int uses
        /// xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp687(int p0, long p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.lua_pushint64(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// Ten arguments in declaration order, p0 through p9. The Color32 and the enum go through
        /// the translator, the three bools are pushed natively and the object values use PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp688(int p0, long p1, object p2, object p3, UnityEngine.Color32 p4, bool p5, bool p6, bool p7, object p8, LocalNotifycation.NotificationExecuteMode p9)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.lua_pushint64(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.Push(L, p4);
            LuaDLL.Lua.lua_pushboolean(L, p5);
            LuaDLL.Lua.lua_pushboolean(L, p6);
            LuaDLL.Lua.lua_pushboolean(L, p7);
            translator.PushAny(L, p8);
            translator.Push(L, p9);
            
            // lua_pcall finds the function by counting this many slots down from the top, so the
            // number must equal the ten pushes above.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// Same mix as Imp687 with a second long, so both 64-bit values use lua_pushint64. Five
        /// arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp689(int p0, long p1, long p2, object p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.lua_pushint64(L, p1);
            LuaDLL.Lua.lua_pushint64(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// Ten arguments like Imp688, but with two longs and no trailing enum. The order of pushes
        /// must match the Lua function's parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp690(int p0, long p1, long p2, object p3, object p4, UnityEngine.Color32 p5, bool p6, bool p7, bool p8, object p9)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.lua_pushint64(L, p1);
            LuaDLL.Lua.lua_pushint64(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            translator.Push(L, p5);
            LuaDLL.Lua.lua_pushboolean(L, p6);
            LuaDLL.Lua.lua_pushboolean(L, p7);
            LuaDLL.Lua.lua_pushboolean(L, p8);
            translator.PushAny(L, p9);
            
            // Ten pushes, zero results.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// A variadic call: p0 is pushed first, then each element of p1 becomes its own Lua
        /// argument, in array order.
        /// </summary>
        public void __Gen_Delegate_Imp691(object p0, object[] p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // A null array adds no arguments, so the Lua function receives only p0.
            if(p1 != null)
            {
                // Each element goes through PushAny, so the Lua function sees the elements as
                // separate arguments, not as one table.
                for(int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                {
                    translator.PushAny(L, p1[__gen_i]);
                }
            }
            
            // The argument count is worked out the same way as the pushes. For example, a
            // three-element p1 gives 4 arguments, and a null or empty p1 gives 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + (p1 == null ? 0 : p1.Length), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// A parameterless call whose one result is converted to MailManager.
        /// </summary>
        public MailManager __Gen_Delegate_Imp692()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MailManager __gen_ret = (MailManager)translator.GetObject(L, errFunc + 1, typeof(MailManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A one-table call whose result is converted to a List of MailItemInfo.
        /// </summary>
        public System.Collections.Generic.List<MailItemInfo> __Gen_Delegate_Imp693(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<MailItemInfo> __gen_ret = (System.Collections.Generic.List<MailItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MailItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes a table and two MailItemInfo values, then reads a single integer result.
        /// </summary>
        public int __Gen_Delegate_Imp694(LuaTable p0, MailItemInfo p1, MailItemInfo p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read from errFunc + 1 with xlua_tointeger rather than through the
            // translator.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A parameterless call whose one result is converted to MallManager.
        /// </summary>
        public MallManager __Gen_Delegate_Imp695()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MallManager __gen_ret = (MallManager)translator.GetObject(L, errFunc + 1, typeof(MallManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The CardPackagePriceInfo result is read through the out-parameter Get, like the DateTime
        /// result in Imp672, rather than cast from GetObject.
        /// </summary>
        public CardPackagePriceInfo __Gen_Delegate_Imp696(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The declaration and the Get call share this line. Get fills the variable from the
            // slot just above the handler.
            CardPackagePriceInfo __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A one-table call whose result is converted to a List of ShopItemInfo.
        /// </summary>
        public System.Collections.Generic.List<ShopItemInfo> __Gen_Delegate_Imp697(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ShopItemInfo> __gen_ret = (System.Collections.Generic.List<ShopItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ShopItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A table and a natively pushed int go in. The ShopItemInfo result comes back through the
        /// out-parameter Get.
        /// </summary>
        public ShopItemInfo __Gen_Delegate_Imp698(LuaTable p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The read must come before lua_settop below, which pops the result slot.
            ShopItemInfo __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The MoneyType enum goes through the translator's Push, the int natively and the object
        /// through PushAny. There are four arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp699(LuaTable p0, GameConst.MoneyType p1, int p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// Five arguments: an int, the MoneyType enum, another int and an object, after the table.
        /// No result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp700(LuaTable p0, int p1, GameConst.MoneyType p2, int p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.Push(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            
            // The count of 5 matches the table plus the four pushes that follow it.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
        }
        
        /// <summary>
        /// A parameterless call whose one result is converted to MatchmakingManager.
        /// </summary>
        public MatchmakingManager __Gen_Delegate_Imp701()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MatchmakingManager __gen_ret = (MatchmakingManager)translator.GetObject(L, errFunc + 1, typeof(MatchmakingManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A one-table call whose result is converted to RankCompletedRewardInfo.
        /// </summary>
        public RankCompletedRewardInfo __Gen_Delegate_Imp702(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RankCompletedRewardInfo __gen_ret = (RankCompletedRewardInfo)translator.GetObject(L, errFunc + 1, typeof(RankCompletedRewardInfo));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object pushed through PushAny is followed by four natively pushed ints. The result is
        /// requested from GetObject as a LuaTable, so the caller receives a LuaTable object rather
        /// than a converted C# collection.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp703(object p0, int p1, int p2, int p3, int p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            
            // Five arguments and one result; the result again sits at errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A parameterless call whose one result is converted to MissionManager before the stack is
        /// reset to errFunc - 1.
        /// </summary>
        public MissionManager __Gen_Delegate_Imp704()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MissionManager __gen_ret = (MissionManager)translator.GetObject(L, errFunc + 1, typeof(MissionManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
    }
}
