/*
 * Lets Lua functions stand in for C# delegates: each method here calls one Lua function, the one
 * pushed from luaReference, with C# arguments and turns what it returns back into C# values. Every
 * method uses the same stack steps on the shared state luaEnv.rawL. It pushes the error handler,
 * then the function, then the arguments in parameter order, and runs lua_pcall. It then reads
 * results at fixed offsets above the handler and cuts the stack back to its height before the
 * call. Out parameters take the extra Lua return values after the first, so one Lua call can fill
 * several C# outputs.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {

        
        /// <summary>
        /// Calls the Lua function with a table and one value of any type, and reads one result as a
        /// Boolean. Its steps are the model for every method below, which change only the pushes,
        /// the counts given to lua_pcall and how results are read.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp192(LuaTable p0, System.Object p1)
        {
            var L = luaEnv.rawL;
            // load_error_func pushes the handler and returns its stack index. Every later index in
            // the method is an offset from it. For example, on an empty stack the handler lands at
            // index 1, so errFunc is 1.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            // The function must sit above the handler and directly below its arguments, because
            // lua_pcall takes the callee from just under the nargs values on top of the stack.
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // p1 is typed System.Object, so PushAny picks the Lua form from the value it holds
            // when the call is made, not from a declared type.
            translator.PushAny(L, p1);
            
            
            // Two arguments, one result, handler at errFunc. With errFunc 1, the function is at 2
            // and the arguments are at 3 and 4. After the call, those three slots are replaced by
            // the single result at index 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Lua truthiness applies: only nil and false read as false, so a returned number 0
            // reads as true. If the function returns nothing, lua_pcall pads the one requested
            // result with nil, which reads as false.
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            // Pops the result and the handler in one step, which is why the result is read first.
            // With errFunc 1 this is settop(0), leaving the stack as it was on entry.
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments: a table, two enum values, a value of any type and a third enum, with a
        /// Boolean result. Enum-typed parameters go through Push, and only the System.Object one
        /// goes through PushAny.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp193(LuaTable p0, CampType p1, GameConst.CardArea p2, System.Object p3, GameConst.CardKeyWord p4)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            translator.PushAny(L, p3);
            translator.Push(L, p4);
            
            
            // The 5 must equal the number of pushes after lua_getref. If it were smaller,
            // lua_pcall would take an argument as the function, and if larger, it would take the
            // function as an argument.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments, with an enum after a value of any type, returning a Boolean. With
        /// errFunc 1 the arguments sit at 3, 4 and 5 during the call.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp194(LuaTable p0, System.Object p1, GameConst.CardKeyWord p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Same layout as the five-argument method above, except the last argument is also a value
        /// of any type, so both p3 and p4 go through PushAny.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp195(LuaTable p0, CampType p1, GameConst.CardArea p2, System.Object p3, System.Object p4)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A table and two values of any type, returning a Boolean read by Lua truthiness at
        /// errFunc + 1.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp196(LuaTable p0, System.Object p1, System.Object p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes a table, two enums and a value of any type, and returns a List of BattleCardInfo
        /// built from the single Lua result.
        /// </summary>
        public System.Collections.Generic.List<BattleCardInfo> __Gen_Delegate_Imp197(LuaTable p0, CampType p1, GameConst.CardArea p2, System.Object p3)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            translator.PushAny(L, p3);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the Lua value at errFunc + 1 into the requested type, and the
            // cast gives it its static type. The cast can throw if GetObject yields an object of
            // another type.
            System.Collections.Generic.List<BattleCardInfo> __gen_ret = (System.Collections.Generic.List<BattleCardInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BattleCardInfo>));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Both class-typed arguments go through the typed Push, like the table. The result is a
        /// Boolean.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp198(LuaTable p0, BattleFieldTargetInfo p1, BattleCardInfo p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns two values from one Lua call: the first becomes the Boolean return, and the
        /// second fills the out Int32.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp199(LuaTable p0, out System.Int32 p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            // Requesting exactly two results makes Lua pad missing ones with nil or drop extras.
            // Index errFunc + 2 therefore exists even when the function returns a single value.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With errFunc 1, the Boolean is at 2 and this integer is at 3. The out parameter is
            // assigned before the Boolean is read, but both reads use fixed indexes, so their
            // order does not change the values.
            p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
                
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes an Int32 after the table and takes back a Boolean plus an out BattleCardInfo from
        /// the second Lua result.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp200(LuaTable p0, System.Int32 p1, out BattleCardInfo p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // Int32 arguments skip the translator and go straight onto the stack as Lua integers.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Fills the out parameter through the translator's Get overload instead of GetObject
            // and a cast. It reads the second result, above the Boolean at errFunc + 1.
            translator.Get(L, errFunc + 2, out p2);
                
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Has no table argument: two BattleCardInfo values in, one Int32 out, the same shape as
        /// Comparison of BattleCardInfo.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp201(BattleCardInfo p0, BattleCardInfo p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The first result, read as an integer by xlua_tointeger, becomes the return value.
            System.Int32 __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A single table argument, with the one result converted to FactionWarVertexNode. With
        /// errFunc 1 the function is at 2 and the table at 3 before the call.
        /// </summary>
        public FactionWarVertexNode __Gen_Delegate_Imp202(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarVertexNode __gen_ret = (FactionWarVertexNode)translator.GetObject(L, errFunc + 1, typeof(FactionWarVertexNode));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Same steps as the method above, but the result is converted to FactionWarEdgeNode.
        /// </summary>
        public FactionWarEdgeNode __Gen_Delegate_Imp203(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarEdgeNode __gen_ret = (FactionWarEdgeNode)translator.GetObject(L, errFunc + 1, typeof(FactionWarEdgeNode));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Same steps again, with the result converted to FactionWarBaseNode.
        /// </summary>
        public FactionWarBaseNode __Gen_Delegate_Imp204(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarBaseNode __gen_ret = (FactionWarBaseNode)translator.GetObject(L, errFunc + 1, typeof(FactionWarBaseNode));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns an array rather than a single node. The conversion target passed to GetObject is
        /// the array type itself.
        /// </summary>
        public FactionWarVertexNode[] __Gen_Delegate_Imp205(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The Lua result at errFunc + 1 is turned into FactionWarVertexNode[] by the
            // translator before the stack is cut back.
            FactionWarVertexNode[] __gen_ret = (FactionWarVertexNode[])translator.GetObject(L, errFunc + 1, typeof(FactionWarVertexNode[]));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A table and an Int32, returning one FactionWarVertexNode from the single Lua result.
        /// </summary>
        public FactionWarVertexNode __Gen_Delegate_Imp206(LuaTable p0, System.Int32 p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarVertexNode __gen_ret = (FactionWarVertexNode)translator.GetObject(L, errFunc + 1, typeof(FactionWarVertexNode));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments in the order table, any-typed value, Int32, each pushed by the call that
        /// matches its type, with a FactionWarVertexNode result.
        /// </summary>
        public FactionWarVertexNode __Gen_Delegate_Imp207(LuaTable p0, System.Object p1, System.Int32 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarVertexNode __gen_ret = (FactionWarVertexNode)translator.GetObject(L, errFunc + 1, typeof(FactionWarVertexNode));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A single table argument, with the result converted to a List of FactionWarPointInfo.
        /// </summary>
        public System.Collections.Generic.List<FactionWarPointInfo> __Gen_Delegate_Imp208(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FactionWarPointInfo> __gen_ret = (System.Collections.Generic.List<FactionWarPointInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FactionWarPointInfo>));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A single table argument, with the result converted to a List of the FactionWarEffect
        /// enum.
        /// </summary>
        public System.Collections.Generic.List<GameConst.FactionWarEffect> __Gen_Delegate_Imp209(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<GameConst.FactionWarEffect> __gen_ret = (System.Collections.Generic.List<GameConst.FactionWarEffect>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<GameConst.FactionWarEffect>));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A single table argument, with the result converted to a Dictionary from FactionWarEffect
        /// to Int32 by GetObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<GameConst.FactionWarEffect, System.Int32> __Gen_Delegate_Imp210(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<GameConst.FactionWarEffect, System.Int32> __gen_ret = (System.Collections.Generic.Dictionary<GameConst.FactionWarEffect, System.Int32>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<GameConst.FactionWarEffect, System.Int32>));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls the Lua function for its effect only. It passes a table, an enum and an Int32 and
        /// returns nothing to C#.
        /// </summary>
        public void __Gen_Delegate_Imp211(LuaTable p0, GameConst.CardFaction p1, System.Int32 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            
            // Zero requested results means Lua discards whatever the function returns, so nothing
            // is left above the handler.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            // Still needed with no results, because the handler pushed at errFunc would otherwise
            // stay on the stack after every call.
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            
        }
        
        /// <summary>
        /// A table and an enum in, and the first Lua result read as an Int32 out.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp212(LuaTable p0, GameConst.CardFaction p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Int32 __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Like the method above with an extra Int32 argument, making three pushes to match the 3
        /// given to lua_pcall.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp213(LuaTable p0, GameConst.CardFaction p1, System.Int32 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Int32 __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A single table argument, with the result converted to a List of
        /// FactionWarEffectingEffect.
        /// </summary>
        public System.Collections.Generic.List<FactionWarEffectingEffect> __Gen_Delegate_Imp214(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FactionWarEffectingEffect> __gen_ret = (System.Collections.Generic.List<FactionWarEffectingEffect>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FactionWarEffectingEffect>));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a Boolean and an out FactionWarPointInfo from two Lua results, after passing a
        /// table and an enum.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp215(LuaTable p0, GameConst.CardFaction p1, out FactionWarPointInfo p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The second result at errFunc + 2 is converted and cast into the out parameter. With
            // errFunc 1 that is index 3, above the Boolean at 2.
            p2 = (FactionWarPointInfo)translator.GetObject(L, errFunc + 2, typeof(FactionWarPointInfo));
                
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Has no table argument: two values of any type and an Int32 go in, and a LuaTable comes
        /// back.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp216(System.Object p0, System.Object p1, System.Int32 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is requested as a LuaTable through the same GetObject-and-cast step the
            // class-typed results use.
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A table and a value of any type in, with the first Lua result read as an Int32.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp217(LuaTable p0, System.Object p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Int32 __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A value of any type, an enum and an Int32 in, with the single result converted to a
        /// LuaTable.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp218(System.Object p0, GameConst.CardFaction p1, System.Int32 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Two values of any type and a FactionWarEffect enum in, with a LuaTable result.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp219(System.Object p0, System.Object p1, GameConst.FactionWarEffect p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments, so the function sits directly above the handler. The result is
        /// converted to FactionWarOperater.
        /// </summary>
        public FactionWarOperater __Gen_Delegate_Imp220()
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            
            // With zero arguments and errFunc 1, the function is at 2 and its single result
            // replaces it at index 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarOperater __gen_ret = (FactionWarOperater)translator.GetObject(L, errFunc + 1, typeof(FactionWarOperater));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A table and a value of any type in, with the result converted to FactionWarBaseMap.
        /// </summary>
        public FactionWarBaseMap __Gen_Delegate_Imp221(LuaTable p0, System.Object p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FactionWarBaseMap __gen_ret = (FactionWarBaseMap)translator.GetObject(L, errFunc + 1, typeof(FactionWarBaseMap));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A table, a value of any type and a CardFaction enum in, with a Boolean result read by
        /// Lua truthiness.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp222(LuaTable p0, System.Object p1, GameConst.CardFaction p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes a table and two Int32 values and returns three things from one Lua call: a Boolean
        /// and two out lists of FactionWarEffect.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp223(LuaTable p0, System.Int32 p1, System.Int32 p2, out System.Collections.Generic.List<GameConst.FactionWarEffect> p3, out System.Collections.Generic.List<GameConst.FactionWarEffect> p4)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            
            // Three requested results land at errFunc + 1, + 2 and + 3. With errFunc 1 they are at
            // indexes 2, 3 and 4, padded with nil if the function returns fewer.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The second Lua result goes to p3, and the next line takes the third for p4. Both
            // reads must happen before settop removes the values.
            p3 = (System.Collections.Generic.List<GameConst.FactionWarEffect>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<GameConst.FactionWarEffect>));
            p4 = (System.Collections.Generic.List<GameConst.FactionWarEffect>)translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.List<GameConst.FactionWarEffect>));
                
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Same three-result layout as the method above, but with two values of any type in place
        /// of the two Int32 arguments.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp224(LuaTable p0, System.Object p1, System.Object p2, out System.Collections.Generic.List<GameConst.FactionWarEffect> p3, out System.Collections.Generic.List<GameConst.FactionWarEffect> p4)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The second and third Lua results fill p3 and p4, while the first, at errFunc + 1,
            // becomes the Boolean return below.
            p3 = (System.Collections.Generic.List<GameConst.FactionWarEffect>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<GameConst.FactionWarEffect>));
            p4 = (System.Collections.Generic.List<GameConst.FactionWarEffect>)translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.List<GameConst.FactionWarEffect>));
                
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A table and a value of any type in, with the result converted to a List of
        /// FactionWarEffectingEffect.
        /// </summary>
        public System.Collections.Generic.List<FactionWarEffectingEffect> __Gen_Delegate_Imp225(LuaTable p0, System.Object p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FactionWarEffectingEffect> __gen_ret = (System.Collections.Generic.List<FactionWarEffectingEffect>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FactionWarEffectingEffect>));
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a Single. The function receives a table, a value of any type and a CardFaction
        /// enum.
        /// </summary>
        public System.Single __Gen_Delegate_Imp226(LuaTable p0, System.Object p1, GameConst.CardFaction p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tonumber yields a double, and the cast narrows it to float. For example, 0.1
            // keeps only float precision, and a value beyond the float range becomes infinity.
            System.Single __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            
            LuaDLL.Lua.lua_settop(L, errFunc-1);
            
            return __gen_ret;
        }
        
    }
}
