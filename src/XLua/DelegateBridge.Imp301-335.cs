/*
 * Each method lets a C# call with one fixed signature run the single Lua function that this bridge
 * instance holds under luaReference, so Lua code can stand behind delegates of these shapes. Every
 * method follows the same path. It pushes the error handler named by errorFuncRef, then the
 * function, then the LuaTable p0 and the remaining arguments, each converted according to its C#
 * type. It then makes a protected call and hands any failure to luaEnv. On success it reads the
 * results from the slots directly above the handler, converts them to the declared return or out
 * types, and cuts the stack back to just below the handler. All methods share luaEnv, luaReference
 * and errorFuncRef and differ only in the argument pushes, the two counts given to lua_pcall and
 * the result conversions.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes a LuaTable and an arbitrary object to the referenced Lua function and converts
        /// its single result to DOTweenSequence. The methods below repeat this exact stack
        /// protocol, so a change to it here has to be mirrored in each of them.
        /// </summary>
        public DOTweenSequence __Gen_Delegate_Imp301(LuaTable p0, object p1)
        {
            // Every LuaDLL call below works on this one raw state, so the pushes, the call and the
            // cleanup all act on the same stack.
            IntPtr L = luaEnv.rawL;
			// load_error_func leaves the message handler on the stack and returns its index, and
			// every later index is counted from it. For example, starting from an empty stack,
			// errFunc is 1, the function lands at 2, p0 at 3 and p1 at 4, and after the call the
			// one result sits at 2, which is errFunc + 1.
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function has to be pushed after the handler and before the arguments, because
            // lua_pcall takes the function from directly below its arguments. The result reads
            // also assume the function occupied errFunc + 1.
            LuaDLL.Lua.lua_getref(L, luaReference);
			// p0 always goes first, so a Lua function defined with colon syntax receives it as
			// self.
			translator.Push(L, p0);
			// p1 is statically only object, so PushAny chooses its Lua representation from the
			// runtime type.
			translator.PushAny(L, p1);
			
		    
		    // The argument count 2 must equal the number of values pushed after the function. If
		    // it is too small, Lua would take an argument slot as the function to call. The result
		    // count 1 makes Lua drop extra returns or pad a missing one with nil, so exactly one
		    // value sits at errFunc + 1 on success.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				// A nonzero status means the Lua function raised an error that went through the
				// handler at errFunc. The index passed is the slot just below the handler, the
				// same level the stack is cut back to on success.
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			// The result must be read before lua_settop, which discards its slot. GetObject
			// converts the Lua value to the requested type, and the explicit cast throws
			// InvalidCastException if the object it returns is of some other type.
			DOTweenSequence __gen_ret = (DOTweenSequence)translator.GetObject(L, errFunc + 1, typeof(DOTweenSequence));
            // Truncating to errFunc - 1 removes the handler and the result together, so repeated
            // calls leave the Lua stack at the height it had before load_error_func.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Six arguments, each pushed by type. The two ints become Lua integers through
        /// xlua_pushinteger. The card info and the field-type enum go through the typed Push, and
        /// only the trailing object p5 goes through PushAny.
        /// </summary>
        public BattleCard3D __Gen_Delegate_Imp302(LuaTable p0, int p1, BattleCardInfo p2, int p3, GameConst.BattleFieldType p4, object p5)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			translator.Push(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
			translator.Push(L, p4);
			translator.PushAny(L, p5);
			
		    
		    // The count 6 covers p0 through p5, and any parameter added to this signature must
		    // raise it by one.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			// The single result at errFunc + 1 is converted to BattleCard3D, and the same slot
			// holds it whatever the Lua function returned beyond the first value.
			BattleCard3D __gen_ret = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Matches the previous method's argument list with a GameConst.CardArea inserted after the
        /// card info. This moves the second int to p4 and adds one argument.
        /// </summary>
        public BattleCard3D __Gen_Delegate_Imp303(LuaTable p0, int p1, BattleCardInfo p2, GameConst.CardArea p3, int p4, GameConst.BattleFieldType p5, object p6)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			translator.Push(L, p2);
			// The CardArea enum goes through the typed Push in the same way as the BattleFieldType
			// in p5.
			translator.Push(L, p3);
			LuaDLL.Lua.xlua_pushinteger(L, p4);
			translator.Push(L, p5);
			translator.PushAny(L, p6);
			
		    
		    // The count 7 matches the seven pushes p0 through p6. A mismatch would shift which
		    // stack slot Lua treats as the function.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3D __gen_ret = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same two-argument shape as the DOTweenSequence method. Only the result conversion
        /// differs, here to BattleStratagemCardAnimInfo.
        /// </summary>
        public BattleStratagemCardAnimInfo __Gen_Delegate_Imp304(LuaTable p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleStratagemCardAnimInfo __gen_ret = (BattleStratagemCardAnimInfo)translator.GetObject(L, errFunc + 1, typeof(BattleStratagemCardAnimInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Pushes the table and two untyped objects and returns the Lua result requested as the
        /// closed generic type List&lt;IQueueble&gt;.
        /// </summary>
        public System.Collections.Generic.List<IQueueble> __Gen_Delegate_Imp305(LuaTable p0, object p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			
		    
		    // Three arguments, namely the table and both objects, and one result.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			// GetObject is asked for the exact list type, and the cast then needs the returned
			// object to be that list or a subclass of it.
			System.Collections.Generic.List<IQueueble> __gen_ret = (System.Collections.Generic.List<IQueueble>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<IQueueble>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same pushes and counts as the List&lt;IQueueble&gt; method above, but the single result
        /// is converted to BattleAnimInfo.
        /// </summary>
        public BattleAnimInfo __Gen_Delegate_Imp306(LuaTable p0, object p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleAnimInfo __gen_ret = (BattleAnimInfo)translator.GetObject(L, errFunc + 1, typeof(BattleAnimInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Adds a trailing bool to the previous shape, which raises the argument count to 4.
        /// </summary>
        public BattleAnimInfo __Gen_Delegate_Imp307(LuaTable p0, object p1, object p2, bool p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			// lua_pushboolean gives Lua a native boolean rather than a wrapped object, so the
			// callee can test it directly.
			LuaDLL.Lua.lua_pushboolean(L, p3);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleAnimInfo __gen_ret = (BattleAnimInfo)translator.GetObject(L, errFunc + 1, typeof(BattleAnimInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Both arguments are typed, so neither goes through PushAny, and the card info reaches Lua
        /// through the typed Push.
        /// </summary>
        public BattleCard3D __Gen_Delegate_Imp308(LuaTable p0, BattleCardInfo p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3D __gen_ret = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// A typed card info followed by an untyped object, with the single result converted to
        /// BattleCard3D.
        /// </summary>
        public BattleCard3D __Gen_Delegate_Imp309(LuaTable p0, BattleCardInfo p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3D __gen_ret = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Table and object in, and the first Lua return value converted to BattleCard3DPosAnchor.
        /// </summary>
        public BattleCard3DPosAnchor __Gen_Delegate_Imp310(LuaTable p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3DPosAnchor __gen_ret = (BattleCard3DPosAnchor)translator.GetObject(L, errFunc + 1, typeof(BattleCard3DPosAnchor));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Returns nothing, so the call asks Lua for zero results and no value is read back.
        /// </summary>
        public void __Gen_Delegate_Imp311(LuaTable p0, object p1, UnityEngine.Vector2 p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			// The Vector2 value uses its own push method on the translator instead of PushAny.
			translator.PushUnityEngineVector2(L, p2);
			
		    
		    // With a result count of 0, Lua discards anything the function returns. After the call
		    // only the handler remains above the old top, and the settop below removes it.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The same result type as the earlier anchor method, but the second argument is a bool
        /// pushed as a Lua boolean.
        /// </summary>
        public BattleCard3DPosAnchor __Gen_Delegate_Imp312(LuaTable p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.lua_pushboolean(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3DPosAnchor __gen_ret = (BattleCard3DPosAnchor)translator.GetObject(L, errFunc + 1, typeof(BattleCard3DPosAnchor));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Returns two cards through out parameters, taken in order from the Lua function's first
        /// and second return values.
        /// </summary>
        public void __Gen_Delegate_Imp313(LuaTable p0, object p1, out BattleCard3D p2, out BattleCard3D p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			
		    
		    // A result count of 2 makes both slots exist even when the Lua function returns fewer
		    // values. For example, a function that returns only one card leaves nil at errFunc +
		    // 2.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			// The first return value maps to p2 and the second, read on the next line, maps to p3.
			// Swapping the index offsets would swap the two cards.
			p2 = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
			p3 = (BattleCard3D)translator.GetObject(L, errFunc + 2, typeof(BattleCard3D));
            // Both out values are read before this truncation, which removes the handler and both
            // result slots.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A typed card info plus an int pushed as a Lua integer, with one BattleCard3D result.
        /// </summary>
        public BattleCard3D __Gen_Delegate_Imp314(LuaTable p0, BattleCardInfo p1, int p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3D __gen_ret = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Takes only the table, so the argument count is 1, and the result is converted to
        /// BattleHandCardArea3D.
        /// </summary>
        public BattleHandCardArea3D __Gen_Delegate_Imp315(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
		    
		    // One argument and one result, with the result at errFunc + 1 as in every
		    // single-result method here.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleHandCardArea3D __gen_ret = (BattleHandCardArea3D)translator.GetObject(L, errFunc + 1, typeof(BattleHandCardArea3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same table-only shape, and the result is converted to BattlePlayerInfoPanel3D.
        /// </summary>
        public BattlePlayerInfoPanel3D __Gen_Delegate_Imp316(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattlePlayerInfoPanel3D __gen_ret = (BattlePlayerInfoPanel3D)translator.GetObject(L, errFunc + 1, typeof(BattlePlayerInfoPanel3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same table-only shape, and the result is converted to BattleSceneController3D.
        /// </summary>
        public BattleSceneController3D __Gen_Delegate_Imp317(LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleSceneController3D __gen_ret = (BattleSceneController3D)translator.GetObject(L, errFunc + 1, typeof(BattleSceneController3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// The field-type enum goes through the typed Push, and the result is converted to
        /// BattleField3D.
        /// </summary>
        public BattleField3D __Gen_Delegate_Imp318(LuaTable p0, GameConst.BattleFieldType p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleField3D __gen_ret = (BattleField3D)translator.GetObject(L, errFunc + 1, typeof(BattleField3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// A typed card info followed by two untyped objects, so the call passes four arguments and
        /// expects one result.
        /// </summary>
        public BattleCard3D __Gen_Delegate_Imp319(LuaTable p0, BattleCardInfo p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleCard3D __gen_ret = (BattleCard3D)translator.GetObject(L, errFunc + 1, typeof(BattleCard3D));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Returns a bool as the method result and a BattleLeaderCard3D through out. The first Lua
        /// return value supplies the bool and the second supplies the out card.
        /// </summary>
        public bool __Gen_Delegate_Imp320(LuaTable p0, int p1, out BattleLeaderCard3D p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
		    
		    // Two results are requested even though the method has one return value, because the
		    // out parameter takes the second.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			// The out value is read from errFunc + 2 before the bool at errFunc + 1. The order
			// does not matter because both indices are fixed, as long as both reads come before
			// the settop.
			p2 = (BattleLeaderCard3D)translator.GetObject(L, errFunc + 2, typeof(BattleLeaderCard3D));
			// lua_toboolean follows Lua truth rules, where only nil and false are false. A Lua
			// function returning 0 therefore makes this method return true.
			bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Two ints are pushed as Lua integers, and the result is converted to
        /// UnityEngine.Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp321(LuaTable p0, int p1, int p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Table and object in, and the single result is converted to BattleEffectElement.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp322(LuaTable p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Returns nothing and passes six arguments: three untyped objects pushed with PushAny
        /// followed by two Lua booleans.
        /// </summary>
        public void __Gen_Delegate_Imp323(LuaTable p0, object p1, object p2, object p3, bool p4, bool p5)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
			LuaDLL.Lua.lua_pushboolean(L, p4);
			LuaDLL.Lua.lua_pushboolean(L, p5);
			
		    
		    // Six arguments and zero results, so success leaves only the handler for the settop to
		    // remove.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The same void shape with two objects and a single trailing bool, giving four arguments.
        /// </summary>
        public void __Gen_Delegate_Imp324(LuaTable p0, object p1, object p2, bool p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			LuaDLL.Lua.lua_pushboolean(L, p3);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The BattleEffectName value goes through the typed Push, followed by an untyped object.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp325(LuaTable p0, BattleEffectName p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Extends the previous shape with one bool, which raises the argument count to 4.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp326(LuaTable p0, BattleEffectName p1, object p2, bool p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			LuaDLL.Lua.lua_pushboolean(L, p3);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Adds a second bool, which gives five arguments while the result conversion stays the
        /// same.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp327(LuaTable p0, BattleEffectName p1, object p2, bool p3, bool p4)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			LuaDLL.Lua.lua_pushboolean(L, p3);
			LuaDLL.Lua.lua_pushboolean(L, p4);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Adds a final untyped object after the two bools, which gives six arguments. It is pushed
        /// last, so it arrives as the Lua function's sixth parameter.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp328(LuaTable p0, BattleEffectName p1, object p2, bool p3, bool p4, object p5)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			LuaDLL.Lua.lua_pushboolean(L, p3);
			LuaDLL.Lua.lua_pushboolean(L, p4);
			translator.PushAny(L, p5);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Void call with a typed card info and two untyped objects, passing four arguments and
        /// asking for no results.
        /// </summary>
        public void __Gen_Delegate_Imp329(LuaTable p0, BattleCardInfo p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
            
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The GameConst.CardKeyWord enum goes through the typed Push, and the result is converted
        /// to BattleEffectElement.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp330(LuaTable p0, GameConst.CardKeyWord p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// A typed BattleFieldEffectInfo followed by a Lua boolean, with one BattleEffectElement
        /// result.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp331(LuaTable p0, BattleFieldEffectInfo p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			LuaDLL.Lua.lua_pushboolean(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same as the previous method without the bool, so only two arguments are passed.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp332(LuaTable p0, BattleFieldEffectInfo p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			BattleEffectElement __gen_ret = (BattleEffectElement)translator.GetObject(L, errFunc + 1, typeof(BattleEffectElement));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// The int sits between two untyped objects and is pushed as a Lua integer in that
        /// position, so argument order matches the parameter order.
        /// </summary>
        public System.Collections.Generic.List<IQueueble> __Gen_Delegate_Imp333(LuaTable p0, object p1, int p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			translator.PushAny(L, p3);
			
		    
		    // Four arguments, namely the table, object, int and object, and one result converted
		    // to List<IQueueble>.
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			System.Collections.Generic.List<IQueueble> __gen_ret = (System.Collections.Generic.List<IQueueble>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<IQueueble>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// The only result is a bool read with lua_toboolean, so any Lua value other than nil or
        /// false counts as true.
        /// </summary>
        public bool __Gen_Delegate_Imp334(LuaTable p0, BattleLogUseCardInfo p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
			// The bool is taken from errFunc + 1 before the settop removes that slot.
			bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Void call with the table and a typed BattleLogUseCardInfo, so two arguments are passed
        /// and no results are read.
        /// </summary>
        public void __Gen_Delegate_Imp335(LuaTable p0, BattleLogUseCardInfo p1)
        {
            IntPtr L = luaEnv.rawL;
			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			
		    
		    int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
		    if (__gen_error != 0) {
				luaEnv.ThrowExceptionFromError(errFunc - 1);
			}
            
            // This truncation removes only the handler, since a zero-result call leaves nothing
            // above it.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
}
