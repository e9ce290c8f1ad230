/*
 * Lets C# code call one Lua function, the one stored under luaReference, through strongly typed
 * methods that move C# arguments onto the Lua stack, run the function in protected mode and
 * convert its results back. Every method follows the same sequence: push the error handler and
 * keep its index, push the function, push any arguments in parameter order, call lua_pcall, raise
 * on failure, read results from the slots just above the handler, then cut the stack back to where
 * it began. All of them share luaEnv's raw state and its ObjectTranslator, so each must leave the
 * stack exactly as found or later calls would read shifted slots. Results are always addressed
 * relative to errFunc rather than the top, which keeps the reads correct however many values were
 * pushed.
 */
using System;
using UnityEngine;
using XLua;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with a table, three integers and an object, and expects no
        /// results, so nothing is read back after the call. The integers go through
        /// xlua_pushinteger directly, while the object, typed only as object, goes through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp630(LuaTable p0, int p1, int p2, int p3, System.Object p4)
        {
            // Every LuaDLL call below operates on this raw state pointer, which all methods here
            // take from the same luaEnv.
            System.IntPtr L = luaEnv.rawL;
            // The returned index is what lua_pcall later receives as its handler, and the final
            // settop to errFunc - 1 removes it, so errFunc is the handler's slot; the function
            // then sits at errFunc + 1, which is also where the first result will appear.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must sit directly below its arguments, because lua_pcall takes the
            // function from just under the top nargs values.
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            
            // Five arguments and zero results: with the handler at index h the stack holds h, the
            // function and p0 to p4, and a successful lua_pcall removes the function and all five
            // arguments, leaving only the handler. A nonzero status means the Lua code raised an
            // error.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Drops the handler and anything above it, returning the stack to its height on entry;
            // without this each call would leave at least one extra slot in the shared state.
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
        }
        
        /// <summary>
        /// Expects two results from Lua: the first becomes the bool return value and the second
        /// fills the out parameter, so a Lua function returning true and an info value sets p3 from
        /// that info value.
        /// </summary>
        public bool __Gen_Delegate_Imp631(LuaTable p0, int p1, System.Object p2, out BattleCardInfo p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            
            // Three arguments in, two results requested; lua_pcall pads missing results with nil,
            // so after the call the results occupy errFunc + 1 and errFunc + 2 however many values
            // the Lua function actually returned.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The out value is read from the second result slot before the first is converted; the
            // order does not matter because both reads use fixed indices rather than the stack
            // top.
            translator.Get(L, errFunc + 2, out p3);
            
            // lua_toboolean follows Lua truthiness: only nil and false give false, so a Lua result
            // of 0 or an empty string still returns true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns one object; lua_pcall is told 0 arguments, so the
        /// function itself is the only value above the handler.
        /// </summary>
        public DeckManager __Gen_Delegate_Imp632()
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the single result at errFunc + 1 with DeckManager as the expected
            // type, and the C# cast then requires the object it hands back to be compatible with
            // DeckManager.
            DeckManager __gen_ret = (DeckManager)translator.GetObject(L, errFunc + 1, typeof(DeckManager));
            // The result has to be converted before this line, because settop removes the result
            // slot along with the handler.
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes only the table and converts the one result through GetObject with the list type,
        /// so the Lua side must return a value the translator can turn into a
        /// List&lt;DeckListObjectInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<DeckListObjectInfo> __Gen_Delegate_Imp633(LuaTable p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<DeckListObjectInfo> __gen_ret = (System.Collections.Generic.List<DeckListObjectInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DeckListObjectInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the table-only list lookup, but with an integer second argument pushed by
        /// xlua_pushinteger and a single DeckListObjectInfo result.
        /// </summary>
        public DeckListObjectInfo __Gen_Delegate_Imp634(LuaTable p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckListObjectInfo __gen_ret = (DeckListObjectInfo)translator.GetObject(L, errFunc + 1, typeof(DeckListObjectInfo));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns an enum: instead of GetObject and a cast, the result slot is converted with
        /// translator.Get into a typed local. That is the path used here for both enum results and
        /// for the CardInfo, DateTime and BattleCardInfo values.
        /// </summary>
        public GameConst.CardFaction __Gen_Delegate_Imp635(LuaTable p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The declaration and the Get call share one line; __gen_ret is assigned only through
            // the out argument.
            GameConst.CardFaction __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes the table and two CardConfigData values with translator.Push, then reads a single
        /// integer result, so a Lua function returning 3 comes back as the Int32 3.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp636(LuaTable p0, CardConfigData p1, CardConfigData p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger reads the result slot directly as an Int32, without going through the
            // translator.
            System.Int32 __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The two enum arguments are pushed with translator.Push rather than as integers, so the
        /// Lua function receives them in whatever form the translator gives these enum types.
        /// </summary>
        public System.Collections.Generic.List<CardConfigData> __Gen_Delegate_Imp637(LuaTable p0, GameConst.CardFaction p1, GameConst.CardType p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CardConfigData> __gen_ret = (System.Collections.Generic.List<CardConfigData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardConfigData>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Stack handling is identical to the method above; only the element type of the returned
        /// list differs, CardInfo instead of CardConfigData.
        /// </summary>
        public System.Collections.Generic.List<CardInfo> __Gen_Delegate_Imp638(LuaTable p0, GameConst.CardFaction p1, GameConst.CardType p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CardInfo> __gen_ret = (System.Collections.Generic.List<CardInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two-argument form of the CardInfo list lookup: the table and one faction, with nargs set
        /// to 2 to match exactly the two values pushed after the function.
        /// </summary>
        public System.Collections.Generic.List<CardInfo> __Gen_Delegate_Imp639(LuaTable p0, GameConst.CardFaction p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CardInfo> __gen_ret = (System.Collections.Generic.List<CardInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Reads the single result with translator.Get into a CardInfo local, the typed conversion
        /// path, rather than with GetObject and a cast.
        /// </summary>
        public CardInfo __Gen_Delegate_Imp640(LuaTable p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CardInfo __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Mixes push styles: Push for the table and the enum, PushAny for the object-typed middle
        /// argument; the argument order on the Lua side matches the parameter order.
        /// </summary>
        public System.Collections.Generic.List<CardConfigData> __Gen_Delegate_Imp641(LuaTable p0, System.Object p1, GameConst.CardPowerRank p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CardConfigData> __gen_ret = (System.Collections.Generic.List<CardConfigData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardConfigData>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No-argument getter that returns the only result slot converted to DeviceNotifyManager
        /// through GetObject.
        /// </summary>
        public DeviceNotifyManager __Gen_Delegate_Imp642()
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeviceNotifyManager __gen_ret = (DeviceNotifyManager)translator.GetObject(L, errFunc + 1, typeof(DeviceNotifyManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes a table and a DeviceNotifyManager.NotifycationMsgType value and asks for no
        /// results, so after a successful call only the handler remains to be discarded.
        /// </summary>
        public void __Gen_Delegate_Imp643(LuaTable p0, DeviceNotifyManager.NotifycationMsgType p1)
        {
            System.IntPtr L = luaEnv.rawL;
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
        /// Three results are requested and mapped by position: errFunc + 1 to the bool return
        /// value, errFunc + 2 to the DateTime out parameter through translator.Get, and errFunc + 3
        /// to the string out parameter through lua_tostring. A Lua function that returns only its
        /// first value leaves the other two slots nil, since lua_pcall adjusts the result count to
        /// three.
        /// </summary>
        public bool __Gen_Delegate_Imp644(LuaTable p0, DeviceNotifyManager.NotifycationMsgType p1, out System.DateTime p2, out System.String p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            translator.Get(L, errFunc + 2, out p2);
            // Both out parameters are assigned before the boolean is read, and all three reads
            // happen before settop discards the slots they come from.
            p3 = LuaDLL.Lua.lua_tostring(L, errFunc + 3);
            
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No-argument getter for a FactionWarManager; it matches the other manager getters in this
        /// class except for the target type passed to GetObject.
        /// </summary>
        public FactionWarManager __Gen_Delegate_Imp645()
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarManager __gen_ret = (FactionWarManager)translator.GetObject(L, errFunc + 1, typeof(FactionWarManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes the table alone and returns a FactionWarBaseMap converted with GetObject and a
        /// cast.
        /// </summary>
        public FactionWarBaseMap __Gen_Delegate_Imp646(LuaTable p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarBaseMap __gen_ret = (FactionWarBaseMap)translator.GetObject(L, errFunc + 1, typeof(FactionWarBaseMap));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments and no results, pushed with Push, PushAny, Push, xlua_pushinteger and
        /// PushAny in that order. The nargs value 5 must match the number of pushes, or lua_pcall
        /// would take the wrong stack slot as the function.
        /// </summary>
        public void __Gen_Delegate_Imp647(LuaTable p0, System.Object p1, GameConst.CardFaction p2, System.Int32 p3, System.Object p4)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
        }
        
        /// <summary>
        /// Two arguments, the table and an object-typed value through PushAny, and a single result
        /// converted into a List&lt;FactionWarLogInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<FactionWarLogInfo> __Gen_Delegate_Imp648(LuaTable p0, System.Object p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FactionWarLogInfo> __gen_ret = (System.Collections.Generic.List<FactionWarLogInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FactionWarLogInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Zero-argument getter returning the only result as a GameMsgManager.
        /// </summary>
        public GameMsgManager __Gen_Delegate_Imp649()
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            GameMsgManager __gen_ret = (GameMsgManager)translator.GetObject(L, errFunc + 1, typeof(GameMsgManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Variadic call with no table: p0 and p1 go through PushAny, then each element of p2 in
        /// order, so the argument count is only known at run time. With p2 holding three values the
        /// stack gets five arguments and lua_pcall is passed 2 + 3 = 5.
        /// </summary>
        public System.String __Gen_Delegate_Imp650(System.Object p0, System.Object p1, params System.Object[] p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // The null check lets callers pass an explicit null params array; it then pushes
            // nothing extra, the same as an empty array.
            if (p2 != null)
            {
                for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                {
                    translator.PushAny(L, p2[__gen_i]);
                }
            }
            
            // The count expression repeats the null test so that it agrees with the loop above on
            // how many values were pushed: 2 when p2 is null or empty.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2 != null ? p2.Length : 0), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result is read as a string with lua_tostring.
            System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes an Int32 with xlua_pushinteger and a GameMsgConst.Key value with translator.Push,
        /// then returns the one result as a string.
        /// </summary>
        public System.String __Gen_Delegate_Imp651(LuaTable p0, System.Int32 p1, GameMsgConst.Key p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The enum argument goes through translator.Push; the result is read with lua_tostring
        /// from the slot right after the handler.
        /// </summary>
        public System.String __Gen_Delegate_Imp652(LuaTable p0, GameConst.CardPowerRank p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the previous method, with a GameConst.CardKeyWord argument in place of the
        /// power rank.
        /// </summary>
        public System.String __Gen_Delegate_Imp653(LuaTable p0, GameConst.CardKeyWord p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The Boolean argument uses lua_pushboolean, so Lua receives a real boolean; the integer
        /// before it uses xlua_pushinteger.
        /// </summary>
        public System.String __Gen_Delegate_Imp654(LuaTable p0, System.Int32 p1, System.Boolean p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Zero-argument getter returning the only result as a GuideManager through GetObject.
        /// </summary>
        public GuideManager __Gen_Delegate_Imp655()
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            GuideManager __gen_ret = (GuideManager)translator.GetObject(L, errFunc + 1, typeof(GuideManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call whose single result is converted to GuideConst.GuideBattleLevel with
        /// translator.Get.
        /// </summary>
        public GuideConst.GuideBattleLevel __Gen_Delegate_Imp656(LuaTable p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            GuideConst.GuideBattleLevel __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes a table and a battle-level enum and discards any return values by requesting zero
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp657(LuaTable p0, GuideConst.GuideBattleLevel p1)
        {
            System.IntPtr L = luaEnv.rawL;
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
        /// A Lua function that returns nothing still yields false here, because lua_pcall fills the
        /// one requested result slot with nil.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp658(LuaTable p0, GuideConst.GuideBattleLevel p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Converts the single result to BattleRecordData with GetObject and a cast; the enum
        /// argument goes through translator.Push.
        /// </summary>
        public BattleRecordData __Gen_Delegate_Imp659(LuaTable p0, GuideConst.GuideBattleLevel p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            BattleRecordData __gen_ret = (BattleRecordData)translator.GetObject(L, errFunc + 1, typeof(BattleRecordData));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Variadic like the string-returning form above, but with a table pushed by Push as the
        /// first argument and a bool result. With two extra values in p2 the call passes 4
        /// arguments.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp660(LuaTable p0, System.Object p1, params System.Object[] p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            if (p2 != null)
            {
                for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                {
                    translator.PushAny(L, p2[__gen_i]);
                }
            }
            
            // One result is requested whatever the argument count, so the boolean is always read
            // from errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2 != null ? p2.Length : 0), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// GuideTriggerEventType is pushed with translator.Push and the trailing object with
        /// PushAny; three arguments, no results.
        /// </summary>
        public void __Gen_Delegate_Imp661(LuaTable p0, GuideTriggerEventType p1, System.Object p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
        }
        
        /// <summary>
        /// Variadic and void: the argument count is worked out at run time as in the other params
        /// methods, and with zero results requested a successful call leaves only the handler.
        /// </summary>
        public void __Gen_Delegate_Imp662(LuaTable p0, System.Object p1, params System.Object[] p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            if (p2 != null)
            {
                for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                {
                    translator.PushAny(L, p2[__gen_i]);
                }
            }
            
            // The argument count here must agree with the pushes above; a null p2 gives 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2 != null ? p2.Length : 0), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
        }
        
        /// <summary>
        /// Four fixed arguments, the table, the event type and two object-typed values, and a bool
        /// result read with lua_toboolean.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp663(LuaTable p0, GuideTriggerEventType p1, System.Object p2, System.Object p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Like the method above, except that the last argument is an Int32 pushed with
        /// xlua_pushinteger instead of PushAny.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp664(LuaTable p0, GuideTriggerEventType p1, System.Object p2, System.Int32 p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes a PaymentChannelType value with translator.Push and returns the single result as
        /// a string.
        /// </summary>
        public System.String __Gen_Delegate_Imp665(LuaTable p0, PaymentChannelType p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.String __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Zero-argument getter returning an InfoManager; as in the other getters, the stack is cut
        /// back to errFunc - 1 only after the result has been converted.
        /// </summary>
        public InfoManager __Gen_Delegate_Imp666()
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            InfoManager __gen_ret = (InfoManager)translator.GetObject(L, errFunc + 1, typeof(InfoManager));
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            return __gen_ret;
        }
        
    }
}
