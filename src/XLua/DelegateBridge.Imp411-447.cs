/*
 * Calls Lua functions from C# through strongly typed methods. Each method calls the function
 * stored under luaReference with its C# arguments and converts what Lua returns back to C# types.
 * Every method follows the same stack protocol on the shared luaEnv state: push the error handler,
 * then the function, then the LuaTable p0, then the remaining arguments in order. It then runs
 * lua_pcall, passes any failure to luaEnv, reads the results and resets the stack top. Methods
 * differ only in argument count, in how each argument is pushed, and in how many results are read
 * and converted.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with four arguments, asks for one result and converts it to
        /// MainSceneDeckSelectionItem. Stack trace with entry top T: the handler sits at T+1
        /// (errFunc), the function at T+2, and p0 to p3 at T+3 to T+6. After lua_pcall the single
        /// result sits at errFunc + 1, and lua_settop(errFunc - 1) brings the stack back to T.
        /// </summary>
        public MainSceneDeckSelectionItem __Gen_Delegate_Imp411(LuaTable p0, object p1, object p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            // load_error_func pushes the error handler and returns its absolute stack index. Every
            // later index is relative to it, and errFunc - 1 is the stack top as it was on entry,
            // because exactly one slot was pushed.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            // Pushes the value registered under luaReference, the function to call. It lands at
            // errFunc + 1, directly above the handler and below all arguments, which is the layout
            // lua_pcall expects.
            LuaAPI.lua_getref(L, luaReference);
            // p0 is pushed first, so the Lua function receives the table as its first parameter.
            // The typed Push is used because the static type is known.
            _translator.Push(L, p0);
            // p1 is typed object, so PushAny chooses the conversion from its runtime type rather
            // than from the declared type.
            _translator.PushAny(L, p1);
            _translator.PushAny(L, p2);
            _translator.PushAny(L, p3);
            
            // Four arguments, one result, with errFunc as the message handler. Because the result
            // count is fixed, Lua pads missing values with nil and drops extras, so exactly one
            // value sits at errFunc + 1 on success.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            // A non-zero status means the call failed and the handler's output is on the stack.
            // Passing errFunc - 1 tells luaEnv which top to reset to when it reports the error.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result must be read before the stack is reset, because after lua_settop that
            // slot no longer holds it. If GetObject yields a non-null object of another type, the
            // cast throws InvalidCastException.
            MainSceneDeckSelectionItem __gen_ret = (MainSceneDeckSelectionItem)_translator.GetObject(L, errFunc + 1, typeof(MainSceneDeckSelectionItem));
            // Pops the result and the handler in one step, leaving the stack exactly as it was on
            // entry. Skipping this would leave two extra slots behind on every call.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Void call with three arguments and zero requested results, so lua_pcall discards
        /// whatever the Lua function returns. Afterwards only the handler remains above the entry
        /// top.
        /// </summary>
        public void __Gen_Delegate_Imp412(LuaTable p0, bool p1, GameConst.GameMode p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            // A C# bool maps directly to a Lua boolean, so it is pushed without the translator.
            LuaAPI.lua_pushboolean(L, p1);
            // The enum goes through the typed Push overload rather than PushAny, because its type
            // is known statically.
            _translator.Push(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Only the handler is left to pop here, since no results were requested.
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// One-argument call: only the table p0 is passed, and the single result is converted to
        /// float[].
        /// </summary>
        public float[] __Gen_Delegate_Imp413(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The requested type passed to GetObject decides how the Lua value is turned into a
            // float[]. The cast only checks the object that comes back.
            float[] __gen_ret = (float[])_translator.GetObject(L, errFunc + 1, typeof(float[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two results are requested: the first becomes the bool return value and the second
        /// becomes out p2. Example: if Lua returns true, 2.5, then p2 is 2.5 and the method returns
        /// true. If Lua returns only true, the padded nil makes lua_tonumber yield 0, so p2 is 0.
        /// </summary>
        public bool __Gen_Delegate_Imp414(LuaTable p0, object p1, out float p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            
            // The 2 in the result count is what makes room for the out value; with 1, errFunc + 2
            // would not hold a result.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Results lie in return order upward from errFunc + 1, so the second result is at
            // errFunc + 2. Both must be read before lua_settop discards them. The double from Lua
            // is narrowed to float.
            p2 = (float)LuaAPI.lua_tonumber(L, errFunc + 2);
            // lua_toboolean treats only nil and false as false, so a returned 0 or empty string
            // yields true.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two arguments, with p1 pushed by its runtime type, and one result converted to
        /// MatchSelectItem from errFunc + 1.
        /// </summary>
        public MatchSelectItem __Gen_Delegate_Imp415(LuaTable p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MatchSelectItem __gen_ret = (MatchSelectItem)_translator.GetObject(L, errFunc + 1, typeof(MatchSelectItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments and one result, read as an int through xlua_tointeger at errFunc + 1
        /// while it is still on the stack.
        /// </summary>
        public int __Gen_Delegate_Imp416(LuaTable p0, object p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            _translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a float. The Lua number is read as a double and narrowed, so a value such as 0.1
        /// comes back as the nearest float, not the exact double. A result that is neither a number
        /// nor a numeric string reads as 0.
        /// </summary>
        public float __Gen_Delegate_Imp417(LuaTable p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Carries a ref parameter across the call. p1 is pushed in as the second argument, and the
        /// single Lua result replaces it. Whatever arrives at errFunc + 1, including a padded nil
        /// when Lua returns nothing, is what gets converted and written back. The Lua function
        /// therefore has to return the value p1 should hold afterwards.
        /// </summary>
        public void __Gen_Delegate_Imp418(LuaTable p0, ref EffectElement p1, object p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.Push(L, p1);
            _translator.PushAny(L, p2);
            _translator.PushAny(L, p3);
            
            // One result is requested only to receive the new value of p1; the method itself
            // returns nothing.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The write-back happens before lua_settop, because the value has to be read while it
            // is still on the stack.
            p1 = (EffectElement)_translator.GetObject(L, errFunc + 1, typeof(EffectElement));
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Void call with two arguments; CardPackageInfo goes through the typed Push, and no
        /// results are kept.
        /// </summary>
        public void __Gen_Delegate_Imp419(LuaTable p0, CardPackageInfo p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.Push(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Void call. p1 is pushed as a Lua integer through xlua_pushinteger, then p2 by its
        /// runtime type; no results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp420(LuaTable p0, int p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Four arguments with an int in second place, and one result converted to ReversibleCard.
        /// The argument order on the stack matches the parameter order, which the Lua function's
        /// parameter list must follow.
        /// </summary>
        public ReversibleCard __Gen_Delegate_Imp421(LuaTable p0, int p1, object p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            _translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ReversibleCard __gen_ret = (ReversibleCard)_translator.GetObject(L, errFunc + 1, typeof(ReversibleCard));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same argument layout as the four-argument ReversibleCard call above; only the conversion
        /// target differs, here CardBagOpenCardResult.
        /// </summary>
        public CardBagOpenCardResult __Gen_Delegate_Imp422(LuaTable p0, int p1, object p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            _translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CardBagOpenCardResult __gen_ret = (CardBagOpenCardResult)_translator.GetObject(L, errFunc + 1, typeof(CardBagOpenCardResult));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments: the table, a CardPackageInfo through the typed Push, and an object
        /// through PushAny. The one result is converted to CardBagItem.
        /// </summary>
        public CardBagItem __Gen_Delegate_Imp423(LuaTable p0, CardPackageInfo p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.Push(L, p1);
            _translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CardBagItem __gen_ret = (CardBagItem)_translator.GetObject(L, errFunc + 1, typeof(CardBagItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Void call: the nested config type is pushed with the typed Push and the int with
        /// xlua_pushinteger. Three arguments are passed and no results requested.
        /// </summary>
        public void __Gen_Delegate_Imp424(LuaTable p0, BaseDataConfig.DailyRewardConfigData.KeyValueData p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.Push(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Three-argument variant returning ReversibleCard. Unlike the four-argument version, only
        /// one object follows the int, so nargs is 3.
        /// </summary>
        public ReversibleCard __Gen_Delegate_Imp425(LuaTable p0, int p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ReversibleCard __gen_ret = (ReversibleCard)_translator.GetObject(L, errFunc + 1, typeof(ReversibleCard));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The float argument is widened to double by lua_pushnumber without loss, and the result
        /// is narrowed back to float. A value that Lua returns unchanged therefore compares equal
        /// to p1.
        /// </summary>
        public float __Gen_Delegate_Imp426(LuaTable p0, float p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Void call passing a CardInfo through the typed Push and a bool as a plain Lua boolean;
        /// results are discarded because nresults is 0.
        /// </summary>
        public void __Gen_Delegate_Imp427(LuaTable p0, CardInfo p1, bool p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.Push(L, p1);
            LuaAPI.lua_pushboolean(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes only the table and converts the single result to DeckPanel.
        /// </summary>
        public DeckPanel __Gen_Delegate_Imp428(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckPanel __gen_ret = (DeckPanel)_translator.GetObject(L, errFunc + 1, typeof(DeckPanel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes only the table and asks GetObject for a List&lt;CardConfigData&gt;. The requested
        /// type decides how the returned Lua value is converted.
        /// </summary>
        public System.Collections.Generic.List<CardConfigData> __Gen_Delegate_Imp429(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CardConfigData> __gen_ret = (System.Collections.Generic.List<CardConfigData>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardConfigData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two arguments, the table and a bool, and one result converted to UnityEngine.UI.Toggle.
        /// </summary>
        public UnityEngine.UI.Toggle __Gen_Delegate_Imp430(LuaTable p0, bool p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.UI.Toggle __gen_ret = (UnityEngine.UI.Toggle)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Toggle));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a bool, using Lua truthiness: any result other than nil or false, including a
        /// missing one padded as nil, maps accordingly. A missing result therefore gives false.
        /// </summary>
        public bool __Gen_Delegate_Imp431(LuaTable p0, object p1, GameConst.CardPowerRank p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            _translator.Push(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the previous predicate, with a GameConst.CardType enum as the third
        /// argument.
        /// </summary>
        public bool __Gen_Delegate_Imp432(LuaTable p0, object p1, GameConst.CardType p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            _translator.Push(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Predicate taking a CardConfigData through the typed Push; the result is read by
        /// lua_toboolean, so only nil or false give false.
        /// </summary>
        public bool __Gen_Delegate_Imp433(LuaTable p0, object p1, CardConfigData p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            _translator.Push(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Void call with the bool in second place and a CardInfo third. Swapping the push order
        /// would shift every parameter on the Lua side.
        /// </summary>
        public void __Gen_Delegate_Imp434(LuaTable p0, bool p1, CardInfo p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            _translator.Push(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Three arguments with a bool and an enum; the one result is converted to
        /// UnityEngine.GameObject before the stack is reset.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp435(LuaTable p0, bool p1, GameConst.CardType p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            _translator.Push(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Void two-argument call with a CardConfigData; only the handler remains to pop after
        /// lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp436(LuaTable p0, CardConfigData p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.Push(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes only the table and converts the result to List&lt;CardInfo&gt; from errFunc + 1.
        /// </summary>
        public System.Collections.Generic.List<CardInfo> __Gen_Delegate_Imp437(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CardInfo> __gen_ret = (System.Collections.Generic.List<CardInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CardInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Bool-returning call with an int and an object argument; three arguments in total, one
        /// result.
        /// </summary>
        public bool __Gen_Delegate_Imp438(LuaTable p0, int p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments, with the int in third place between two objects pushed by runtime type.
        /// The result is converted to DeckListObjectItem.
        /// </summary>
        public DeckListObjectItem __Gen_Delegate_Imp439(LuaTable p0, object p1, int p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            _translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckListObjectItem __gen_ret = (DeckListObjectItem)_translator.GetObject(L, errFunc + 1, typeof(DeckListObjectItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes only the table and converts the single result to DeckListObjPanel.
        /// </summary>
        public DeckListObjPanel __Gen_Delegate_Imp440(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckListObjPanel __gen_ret = (DeckListObjPanel)_translator.GetObject(L, errFunc + 1, typeof(DeckListObjPanel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments, two of them ints pushed through xlua_pushinteger, and one result
        /// converted to BaseDescCardLeader.
        /// </summary>
        public BaseDescCardLeader __Gen_Delegate_Imp441(LuaTable p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            BaseDescCardLeader __gen_ret = (BaseDescCardLeader)_translator.GetObject(L, errFunc + 1, typeof(BaseDescCardLeader));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call returning DeckCollectionPanel, following the one-argument, one-result
        /// stack layout.
        /// </summary>
        public DeckCollectionPanel __Gen_Delegate_Imp442(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckCollectionPanel __gen_ret = (DeckCollectionPanel)_translator.GetObject(L, errFunc + 1, typeof(DeckCollectionPanel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call returning DeckEditePanel. The result is read at errFunc + 1 and the
        /// stack is reset to errFunc - 1.
        /// </summary>
        public DeckEditePanel __Gen_Delegate_Imp443(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckEditePanel __gen_ret = (DeckEditePanel)_translator.GetObject(L, errFunc + 1, typeof(DeckEditePanel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call returning DeckRecommendPanel.
        /// </summary>
        public DeckRecommendPanel __Gen_Delegate_Imp444(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeckRecommendPanel __gen_ret = (DeckRecommendPanel)_translator.GetObject(L, errFunc + 1, typeof(DeckRecommendPanel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call whose result is requested as a List of DeckScreenPanel.BattleANum.
        /// </summary>
        public System.Collections.Generic.List<DeckScreenPanel.BattleANum> __Gen_Delegate_Imp445(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<DeckScreenPanel.BattleANum> __gen_ret = (System.Collections.Generic.List<DeckScreenPanel.BattleANum>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DeckScreenPanel.BattleANum>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call whose result is requested as a List of GameConst.CardPowerRank. The
        /// element type given to GetObject drives the conversion.
        /// </summary>
        public System.Collections.Generic.List<GameConst.CardPowerRank> __Gen_Delegate_Imp446(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<GameConst.CardPowerRank> __gen_ret = (System.Collections.Generic.List<GameConst.CardPowerRank>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<GameConst.CardPowerRank>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Table-only call whose result is requested as a List of GameConst.CardType. It is read
        /// and cast before lua_settop releases the slot.
        /// </summary>
        public System.Collections.Generic.List<GameConst.CardType> __Gen_Delegate_Imp447(LuaTable p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<GameConst.CardType> __gen_ret = (System.Collections.Generic.List<GameConst.CardType>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<GameConst.CardType>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
    }
}
