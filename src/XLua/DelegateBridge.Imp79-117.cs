/*
 * Calls a Lua function from C# through typed methods, one per delegate shape, all working on the
 * Lua state luaEnv.rawL, the Lua function held by luaReference and the error handler held by
 * errorFuncRef. Each method runs the same sequence: push the handler and keep its stack index,
 * push the function, push the arguments in parameter order, run lua_pcall with that handler, raise
 * a C# exception on a nonzero status, read any results from just above the handler, then cut the
 * stack back to its height before the call. The steps must stay in that order, since every stack
 * index a method uses is an offset from errFunc. Arguments are converted by the shared
 * ObjectTranslator, and results come back through GetObject with a cast, through Get with an out
 * value, or through lua_toboolean.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Hands a table and two loosely typed values to the Lua function and returns the
		/// IEnumerator it produces.
		/// </summary>
		public System.Collections.IEnumerator __Gen_Delegate_Imp79(LuaTable p0, object p1, object p2)
		{
            System.IntPtr L = luaEnv.rawL;
            // errFunc is the stack index of the pushed handler; the Lua function goes in at
            // errFunc + 1 with its arguments above it. Example: with 4 slots already in use, the
            // handler lands at 5, the function at 6 and the three arguments at 7 to 9.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must be pushed before its arguments, because lua_pcall expects it
            // directly below the nargs values on top of the stack.
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
            
            // Three arguments and one expected result: lua_pcall replaces the function and its
            // arguments with exactly one value, padding with nil if the Lua function returned
            // nothing and dropping any extra return values.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // The result sits at errFunc + 1, the slot the function occupied; in the earlier
            // example that is 6. The explicit cast throws InvalidCastException if GetObject yields
            // a non-null object that is not an IEnumerator.
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            // Setting the top to errFunc - 1 removes the result and the handler together,
            // returning the stack to 4 in the example; it has to come after the read because the
            // value is gone from the stack afterwards.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Variadic form: each element of p2 becomes a separate Lua argument after the two fixed
        /// ones.
        /// </summary>
        public object __Gen_Delegate_Imp80(LuaTable p0, object p1, object[] p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			// A null p2 pushes nothing, the same as an empty array, rather than passing a single
			// nil.
			if(p2!= null) {
	for(int __gen_i = 0; __gen_i < p2.Length; ++__gen_i)
	{
            translator.PushAny(L, p2[__gen_i]);
	}
}
            
            // The argument count must match what was actually pushed: 2 fixed plus the length of
            // p2. With p2 holding three items that is 5; with p2 null or empty it is 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2==null?0:p2.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // Asking for typeof(object) leaves the choice of C# type to the translator, so callers
            // receive whatever it maps the Lua value to.
            object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes one value of any type and returns the Lua result converted to LuaTable.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp81(object p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Void call: the Lua function gets the table and an integer, and nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp82(LuaTable p0, int p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			// The int goes through xlua_pushinteger, so Lua receives it as an integer instead of
			// passing through the translator's object path.
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
            // nresults 0 discards whatever the Lua function returns, so after a successful call
            // only the handler remains above the original stack.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Still required on success to pop the handler pushed by load_error_func; without it
            // each call would leave one extra slot behind.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Same shape as the table-and-integer call, but the second argument is a float.
        /// </summary>
        public void __Gen_Delegate_Imp83(LuaTable p0, float p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			// lua_pushnumber takes a Lua number, so the float is widened to double; the widening
			// is exact, which means 0.1f arrives in Lua as 0.10000000149011612, not 0.1.
			LuaDLL.Lua.lua_pushnumber(L, p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a table, a bool and a value of any type, in that order, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp84(LuaTable p0, bool p1, object p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.lua_pushboolean(L, p1);
			translator.PushAny(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Returns the IQueueble built from the Lua function's result for the given table.
        /// </summary>
        public IQueueble __Gen_Delegate_Imp85(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // A Lua-side error has already been raised above, so reaching this line means the call
            // succeeded; the cast still throws if the converted value is not an IQueueble.
            IQueueble __gen_ret = (IQueueble)translator.GetObject(L, errFunc + 1, typeof(IQueueble));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Like the previous method, with one extra argument of any type pushed after the table.
        /// </summary>
        public IQueueble __Gen_Delegate_Imp86(LuaTable p0, object p1)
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
            
            IQueueble __gen_ret = (IQueueble)translator.GetObject(L, errFunc + 1, typeof(IQueueble));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Table, value of any type and bool, in that order; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp87(LuaTable p0, object p1, bool p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			LuaDLL.Lua.lua_pushboolean(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Two values of any type in, LuaTable out; unlike most methods here no typed table
        /// argument comes first.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp88(object p0, object p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Three-argument void call with the same pushes as the IEnumerator method but nresults 0.
        /// </summary>
        public void __Gen_Delegate_Imp89(LuaTable p0, object p1, object p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Variadic void call: a table and a bool come first, then each element of p2 as its own
        /// argument.
        /// </summary>
        public void __Gen_Delegate_Imp90(LuaTable p0, bool p1, object[] p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.lua_pushboolean(L, p1);
			if(p2!= null) {
	for(int __gen_i = 0; __gen_i < p2.Length; ++__gen_i)
	{
            translator.PushAny(L, p2[__gen_i]);
	}
}
            
            // Example: p2 with one element gives 3 arguments; a null p2 gives 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2==null?0:p2.Length), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Returns the IManager produced from the table.
        /// </summary>
        public IManager __Gen_Delegate_Imp91(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            IManager __gen_ret = (IManager)translator.GetObject(L, errFunc + 1, typeof(IManager));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to BaseDataConfig.
        /// </summary>
        public BaseDataConfig __Gen_Delegate_Imp92()
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            // With zero arguments only the function is above the handler, so the single result
            // still lands at errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BaseDataConfig __gen_ret = (BaseDataConfig)translator.GetObject(L, errFunc + 1, typeof(BaseDataConfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// No-argument call converting the result to CardConfig.
        /// </summary>
        public CardConfig __Gen_Delegate_Imp93()
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            CardConfig __gen_ret = (CardConfig)translator.GetObject(L, errFunc + 1, typeof(CardConfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Returns the Lua result converted to a Dictionary keyed by int; how a Lua table maps onto
        /// it is left to the translator.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CardConfigData> __Gen_Delegate_Imp94(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.Dictionary<int, CardConfigData> __gen_ret = (System.Collections.Generic.Dictionary<int, CardConfigData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, CardConfigData>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// The Lua function is expected to return two values: a truth value for the return and the
        /// data for the out parameter.
        /// </summary>
        public bool __Gen_Delegate_Imp95(LuaTable p0, int p1, out CardConfigData p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
            // nresults 2 places the first return value at errFunc + 1 and the second at errFunc +
            // 2, padding with nil if the function returns fewer. Example: handler at 5 gives
            // results at 6 and 7.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // p2 is filled from the second result and the bool read from the first, both before
            // lua_settop, because the two slots are gone afterwards.
            translator.Get(L, errFunc + 2, out p2);
            // lua_toboolean follows Lua truthiness: only nil and false give false, so a returned 0
            // or empty string gives true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Three values of any type in, LuaTable out.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp96(object p0, object p1, object p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Result converted to LitJson.JsonData, the JSON value type of the LitJson library.
        /// </summary>
        public LitJson.JsonData __Gen_Delegate_Imp97(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            LitJson.JsonData __gen_ret = (LitJson.JsonData)translator.GetObject(L, errFunc + 1, typeof(LitJson.JsonData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Result converted to an array of BattleRecordActionData.
        /// </summary>
        public BattleRecordActionData[] __Gen_Delegate_Imp98(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleRecordActionData[] __gen_ret = (BattleRecordActionData[])translator.GetObject(L, errFunc + 1, typeof(BattleRecordActionData[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Table and integer in, BattleRecordActionData out through the translator's out-parameter
        /// Get instead of GetObject and a cast.
        /// </summary>
        public BattleRecordActionData __Gen_Delegate_Imp99(LuaTable p0, int p1)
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
            
            BattleRecordActionData __gen_ret;
            // Get fills __gen_ret from the slot at errFunc + 1; the read must come before
            // lua_settop removes that slot.
            translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// No-argument call returning BattleRecordMgr.
        /// </summary>
        public BattleRecordMgr __Gen_Delegate_Imp100()
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleRecordMgr __gen_ret = (BattleRecordMgr)translator.GetObject(L, errFunc + 1, typeof(BattleRecordMgr));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Converts the result for the given table to BattleRecordPlayer.
        /// </summary>
        public BattleRecordPlayer __Gen_Delegate_Imp101(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleRecordPlayer __gen_ret = (BattleRecordPlayer)translator.GetObject(L, errFunc + 1, typeof(BattleRecordPlayer));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Converts the result for the given table to BattleRecordData.
        /// </summary>
        public BattleRecordData __Gen_Delegate_Imp102(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleRecordData __gen_ret = (BattleRecordData)translator.GetObject(L, errFunc + 1, typeof(BattleRecordData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Like the table-and-integer variant above without the integer; the result is also read
        /// with Get.
        /// </summary>
        public BattleRecordActionData __Gen_Delegate_Imp103(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleRecordActionData __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Returns the truth value of the Lua result for a table and a BattleRecordActionData.
        /// </summary>
        public bool __Gen_Delegate_Imp104(LuaTable p0, BattleRecordActionData p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			// The cast to object makes the call bind to the Push overload that accepts object.
			translator.Push(L, (object)p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // A missing return value is padded to nil and so reads as false; any value other than
            // nil or false reads as true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Result converted to a UnityEngine.Camera.
        /// </summary>
        public UnityEngine.Camera __Gen_Delegate_Imp105(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            UnityEngine.Camera __gen_ret = (UnityEngine.Camera)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Camera));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Result converted to BattleCard.
        /// </summary>
        public BattleCard __Gen_Delegate_Imp106(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleCard __gen_ret = (BattleCard)translator.GetObject(L, errFunc + 1, typeof(BattleCard));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Result converted to a List of BattleCardInfo.
        /// </summary>
        public System.Collections.Generic.List<BattleCardInfo> __Gen_Delegate_Imp107(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.List<BattleCardInfo> __gen_ret = (System.Collections.Generic.List<BattleCardInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BattleCardInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Result converted to a List of BattleFieldTargetInfo.
        /// </summary>
        public System.Collections.Generic.List<BattleFieldTargetInfo> __Gen_Delegate_Imp108(LuaTable p0)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            System.Collections.Generic.List<BattleFieldTargetInfo> __gen_ret = (System.Collections.Generic.List<BattleFieldTargetInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BattleFieldTargetInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes a table and a Vector3 and returns a BattleArea.
        /// </summary>
        public BattleArea __Gen_Delegate_Imp109(LuaTable p0, UnityEngine.Vector3 p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			// The Vector3 goes through the translator's dedicated PushUnityEngineVector3 instead
			// of the general Push.
			translator.PushUnityEngineVector3(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleArea __gen_ret = (BattleArea)translator.GetObject(L, errFunc + 1, typeof(BattleArea));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Table and BattleCardInfo in, BattleArea out.
        /// </summary>
        public BattleArea __Gen_Delegate_Imp110(LuaTable p0, BattleCardInfo p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, (object)p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            BattleArea __gen_ret = (BattleArea)translator.GetObject(L, errFunc + 1, typeof(BattleArea));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Table and integer in, bool out by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp111(LuaTable p0, int p1)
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
            
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Table and BattleFieldTargetInfo in, bool out.
        /// </summary>
        public bool __Gen_Delegate_Imp112(LuaTable p0, BattleFieldTargetInfo p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, (object)p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Void call with a table and a BattleCardInfo.
        /// </summary>
        public void __Gen_Delegate_Imp113(LuaTable p0, BattleCardInfo p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, (object)p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Void call with a table, a BattleCardInfo and a bool.
        /// </summary>
        public void __Gen_Delegate_Imp114(LuaTable p0, BattleCardInfo p1, bool p2)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, (object)p1);
			LuaDLL.Lua.lua_pushboolean(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Void call with a table and a BattleFieldTargetInfo.
        /// </summary>
        public void __Gen_Delegate_Imp115(LuaTable p0, BattleFieldTargetInfo p1)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, (object)p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Four arguments: after the table come the card info, a value of any type and an integer.
        /// </summary>
        public void __Gen_Delegate_Imp116(LuaTable p0, BattleCardInfo p1, object p2, int p3)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, (object)p1);
			translator.PushAny(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
			
            // nargs 4 counts the table, p1, p2 and p3; it has to change with any added or removed
            // push.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Table and integer in, UnityEngine.Transform out.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp117(LuaTable p0, int p1)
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
            
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

	}
}
