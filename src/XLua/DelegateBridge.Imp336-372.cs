/*
 * Forwards typed C# delegate calls into one Lua function held by this bridge, so game code can run
 * Lua-implemented battle and card logic through strongly typed signatures. Every method follows
 * the same steps on the shared Lua state: push the error handler, push the referenced function and
 * its arguments, run lua_pcall, convert the results back to C#, then reset the stack top to where
 * it was before the call. All of them read luaEnv, errorFuncRef and luaReference from the bridge.
 * They differ only in how each argument and result crosses between C# and Lua. Because they share
 * one stack, each must leave it balanced for the next caller.
 */
using System;
using DG.Tweening;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua {
    public partial class DelegateBridge : DelegateBridgeBase {

        /// <summary>
        /// Calls the Lua function with self and two loosely typed values and keeps one result,
        /// which must convert to BattleEffectElement. The methods below repeat these stack steps,
        /// so the notes inside this method apply to each of them.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp336(LuaTable self, object info, object extraInfo) {
            // rawL is the raw Lua state owned by luaEnv; every push, the call and the final reset
            // act on this one stack.
            IntPtr luaState = luaEnv.rawL;
            // Pushes the handler stored under errorFuncRef and returns its stack index. Everything
            // the call pushes or returns sits above this index, so all later offsets count from
            // it. Example: with four values already on the stack, the handler lands at 5, the
            // function at 6 and the arguments from 7 upward.
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            // The translator turns C# values into Lua values and back, using the same environment
            // as rawL, so pushes and reads agree on how objects are represented.
            ObjectTranslator translator = luaEnv.translator;
            // Pushes the wrapped Lua function directly above the handler, so lua_pcall finds it
            // just below its arguments.
            LuaAPI.lua_getref(luaState, luaReference);
            // self goes first, so a Lua method defined with a colon receives it as its self
            // parameter.
            translator.Push(luaState, self);
            // PushAny picks the Lua form from the value's runtime type, which is why object
            // parameters use it while typed parameters use Push.
            translator.PushAny(luaState, info);
            translator.PushAny(luaState, extraInfo);
            // Three arguments are consumed and exactly one result is kept. Lua pads with nil if
            // the function returns nothing and drops any extra values. The handler index tells
            // pcall which function handles a runtime error.
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            // A nonzero status means the Lua function raised an error or the handler itself
            // failed; zero means the results are in place.
            if (callResult != 0) {
                // errorFuncIndex - 1 is the stack top from before the handler was pushed, so the
                // error path can restore the stack to that level when it raises the exception.
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            // After pcall, the function and its arguments are replaced by the results, so the
            // first result sits at errorFuncIndex + 1; with the example numbers that is slot 6.
            // The explicit cast throws if the converted value is not a BattleEffectElement.
            BattleEffectElement result = (BattleEffectElement)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleEffectElement));
            // Setting the top back to the level before the handler removes both the handler and
            // the result, leaving the shared stack as the caller found it. The result must already
            // be read into a C# variable at this point, because this step discards it.
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Follows the steps of the method above with five arguments: self, the area enum and three
        /// untyped values, whose positions must match the Lua function's parameter order.
        /// </summary>
        public BattleEffectElement __Gen_Delegate_Imp337(LuaTable self, GameConst.CardArea area, object selfInfo, object enemyInfo, object extraInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            // The enum goes through the translator's typed Push rather than as a plain integer, so
            // its Lua form follows the translator's handling of that enum.
            translator.Push(luaState, area);
            translator.PushAny(luaState, selfInfo);
            translator.PushAny(luaState, enemyInfo);
            translator.PushAny(luaState, extraInfo);
            // The argument count, 5, must equal the number of values pushed after the function. A
            // smaller count would make pcall treat an argument as the function, and a larger one
            // would reach down into the handler slot.
            int callResult = LuaAPI.lua_pcall(luaState, 5, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleEffectElement result = (BattleEffectElement)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleEffectElement));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Asks Lua for a yes-or-no answer about a target at a given round and phase for one card,
        /// and returns the truthiness of the single result.
        /// </summary>
        public bool __Gen_Delegate_Imp338(LuaTable self, object target, int round, int phase, BattleCardInfo cardInfo, object extraInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, target);
            // The int parameters are pushed straight as Lua integers through xlua_pushinteger,
            // bypassing the translator.
            LuaAPI.xlua_pushinteger(luaState, round);
            LuaAPI.xlua_pushinteger(luaState, phase);
            // cardInfo has a known static type, so it goes through Push; target and extraInfo are
            // object and go through PushAny.
            translator.Push(luaState, cardInfo);
            translator.PushAny(luaState, extraInfo);
            // Six arguments in the order the Lua parameters receive them: self, target, round,
            // phase, cardInfo and extraInfo. One result is kept.
            int callResult = LuaAPI.lua_pcall(luaState, 6, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            // lua_toboolean follows Lua truth rules: only nil and false give false. A Lua number 0
            // therefore still returns true, and a missing result padded to nil returns false.
            bool result = LuaAPI.lua_toboolean(luaState, errorFuncIndex + 1);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Like the check above, but adds an integer area and a field target, seven arguments in
        /// all. round, phase and area cross as Lua integers in that order, between target and
        /// fieldTarget.
        /// </summary>
        public bool __Gen_Delegate_Imp339(LuaTable self, object target, int round, int phase, int area, BattleFieldTargetInfo fieldTarget, object extraInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, target);
            LuaAPI.xlua_pushinteger(luaState, round);
            LuaAPI.xlua_pushinteger(luaState, phase);
            LuaAPI.xlua_pushinteger(luaState, area);
            translator.Push(luaState, fieldTarget);
            translator.PushAny(luaState, extraInfo);
            // Seven values counted here: self, target, round, phase, area, fieldTarget and
            // extraInfo.
            int callResult = LuaAPI.lua_pcall(luaState, 7, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            bool result = LuaAPI.lua_toboolean(luaState, errorFuncIndex + 1);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Checks an untyped field value against an integer round and returns the Lua truthiness of
        /// the one result.
        /// </summary>
        public bool __Gen_Delegate_Imp340(LuaTable self, object fieldInfo, int round) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, fieldInfo);
            LuaAPI.xlua_pushinteger(luaState, round);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            bool result = LuaAPI.lua_toboolean(luaState, errorFuncIndex + 1);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a BattleEffectName built from the single Lua result. Unlike the class-typed
        /// returns, it is read through the generic Get overload into an out variable instead of
        /// GetObject plus a cast.
        /// </summary>
        public BattleEffectName __Gen_Delegate_Imp341(LuaTable self, object fieldInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, fieldInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleEffectName result;
            // Get<T> fills result through its out parameter, so there is no separate cast step
            // here as there is for the class-typed returns.
            translator.Get<BattleEffectName>(luaState, errorFuncIndex + 1, out result);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// A variant of the lookup above that passes an extra integer as the third Lua argument.
        /// </summary>
        public BattleEffectName __Gen_Delegate_Imp342(LuaTable self, object fieldInfo, int extraInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, fieldInfo);
            // extraInfo is an int here, unlike the object-typed extraInfo in other methods, so it
            // crosses as a Lua integer.
            LuaAPI.xlua_pushinteger(luaState, extraInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleEffectName result;
            translator.Get<BattleEffectName>(luaState, errorFuncIndex + 1, out result);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Sends an effect name and an integer to Lua and returns whether the one result is truthy.
        /// </summary>
        public bool __Gen_Delegate_Imp343(LuaTable self, BattleEffectName effectName, int extraInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            // The effect name goes through the typed Push, mirroring the Get<BattleEffectName>
            // reads in the lookups above.
            translator.Push(luaState, effectName);
            LuaAPI.xlua_pushinteger(luaState, extraInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            bool result = LuaAPI.lua_toboolean(luaState, errorFuncIndex + 1);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Maps a Lua function that returns two values onto a bool return plus an out parameter.
        /// The first Lua result becomes the return value, and the second fills effect.
        /// </summary>
        public bool __Gen_Delegate_Imp344(LuaTable self, object fieldInfo, int first, int second, object extraInfo, out BattleSpecificCardEffect effect) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, fieldInfo);
            LuaAPI.xlua_pushinteger(luaState, first);
            LuaAPI.xlua_pushinteger(luaState, second);
            translator.PushAny(luaState, extraInfo);
            // Two results are requested, so after the call they occupy errorFuncIndex + 1 and
            // errorFuncIndex + 2. If Lua returns only one value, the second slot is nil.
            int callResult = LuaAPI.lua_pcall(luaState, 5, 2, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            // The out value is read from the second slot before the return value is read from the
            // first. Both reads must happen before the stack reset, since the reset discards both
            // slots.
            translator.Get<BattleSpecificCardEffect>(luaState, errorFuncIndex + 2, out effect);
            bool result = LuaAPI.lua_toboolean(luaState, errorFuncIndex + 1);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Takes only self, so the call passes one argument and converts one result to
        /// BattleEffectName through Get&lt;T&gt;.
        /// </summary>
        public BattleEffectName __Gen_Delegate_Imp345(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleEffectName result;
            translator.Get<BattleEffectName>(luaState, errorFuncIndex + 1, out result);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Hands an effect name to Lua and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp346(LuaTable self, BattleEffectName effectName) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, effectName);
            // Zero results are requested, so Lua discards whatever the function returns, and
            // nothing above the handler needs reading.
            int callResult = LuaAPI.lua_pcall(luaState, 2, 0, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            // Still needed with no results: it pops the handler so the stack returns to its level
            // before the call.
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
        }

        /// <summary>
        /// Returns the nested BattleEffectGroupData type; the Lua result is converted by GetObject
        /// and then cast to that nested type.
        /// </summary>
        public BattleEffectGroup.BattleEffectGroupData __Gen_Delegate_Imp347(LuaTable self, object fieldInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, fieldInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleEffectGroup.BattleEffectGroupData result = (BattleEffectGroup.BattleEffectGroupData)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleEffectGroup.BattleEffectGroupData));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Passes a card info and gets back a BattleCardLeaderAvtar. cardInfo uses the typed Push
        /// because its static type is known.
        /// </summary>
        public BattleCardLeaderAvtar __Gen_Delegate_Imp348(LuaTable self, BattleCardInfo cardInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, cardInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleCardLeaderAvtar result = (BattleCardLeaderAvtar)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleCardLeaderAvtar));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Fetches a BattleBaseCard3DAvtar from a call that passes only self.
        /// </summary>
        public BattleBaseCard3DAvtar __Gen_Delegate_Imp349(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleBaseCard3DAvtar result = (BattleBaseCard3DAvtar)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleBaseCard3DAvtar));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Same return type as the method above, but also passes a card info and an untyped init
        /// value, three arguments in all.
        /// </summary>
        public BattleBaseCard3DAvtar __Gen_Delegate_Imp350(LuaTable self, BattleCardInfo cardInfo, object initInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, cardInfo);
            translator.PushAny(luaState, initInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleBaseCard3DAvtar result = (BattleBaseCard3DAvtar)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleBaseCard3DAvtar));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Sends a CardPowerRank enum value to the Lua function; nothing is returned, so no result
        /// is read.
        /// </summary>
        public void __Gen_Delegate_Imp351(LuaTable self, GameConst.CardPowerRank rank) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, rank);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 0, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
        }

        /// <summary>
        /// Returns a BattleArea3D chosen by the Lua function from self alone.
        /// </summary>
        public BattleArea3D __Gen_Delegate_Imp352(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleArea3D result = (BattleArea3D)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleArea3D));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a BattleCard3DPosAnchor from a call that passes only self.
        /// </summary>
        public BattleCard3DPosAnchor __Gen_Delegate_Imp353(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleCard3DPosAnchor result = (BattleCard3DPosAnchor)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleCard3DPosAnchor));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a Unity Renderer. The Lua side must hand back an object the translator maps to
        /// that type, or the cast throws.
        /// </summary>
        public Renderer __Gen_Delegate_Imp354(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            Renderer result = (Renderer)translator.GetObject(luaState, errorFuncIndex + 1, typeof(Renderer));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Sends a CardType enum value to Lua with no result expected.
        /// </summary>
        public void __Gen_Delegate_Imp355(LuaTable self, GameConst.CardType cardType) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, cardType);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 0, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
        }

        /// <summary>
        /// Looks up a BattleArea3D from a Vector2 passed as roundPhase.
        /// </summary>
        public BattleArea3D __Gen_Delegate_Imp356(LuaTable self, Vector2 roundPhase) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            // The Vector2 uses the translator's dedicated push for that Unity struct rather than
            // the generic Push.
            translator.PushUnityEngineVector2(luaState, roundPhase);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleArea3D result = (BattleArea3D)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleArea3D));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Takes the same Vector2 input as the method above but returns a Vector3 value.
        /// </summary>
        public Vector3 __Gen_Delegate_Imp357(LuaTable self, Vector2 roundPhase) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushUnityEngineVector2(luaState, roundPhase);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            Vector3 result;
            // The Vector3 is filled through an out overload of Get, with the type inferred from
            // result, which suits a struct return.
            translator.Get(luaState, errorFuncIndex + 1, out result);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Passes an area enum and a bool flag and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp358(LuaTable self, GameConst.CardArea area, bool isPlayAction) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, area);
            // The bool crosses as a native Lua boolean through lua_pushboolean rather than through
            // the translator.
            LuaAPI.lua_pushboolean(luaState, isPlayAction);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 0, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
        }

        /// <summary>
        /// Returns nothing directly but fills two out cards from the two Lua results in order: the
        /// first result goes to newCard and the second to oldCard.
        /// </summary>
        public void __Gen_Delegate_Imp359(LuaTable self, out BattleCard3D newCard, out BattleCard3D oldCard) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            // One argument and two results; if the Lua function returns fewer values, the missing
            // ones arrive as nil.
            int callResult = LuaAPI.lua_pcall(luaState, 1, 2, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            // Both outs are read here, before the reset below drops their two slots.
            newCard = (BattleCard3D)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleCard3D));
            oldCard = (BattleCard3D)translator.GetObject(luaState, errorFuncIndex + 2, typeof(BattleCard3D));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
        }

        /// <summary>
        /// Returns a Vector3 from a call that passes only self, read through the same struct Get as
        /// the Vector2-to-Vector3 method.
        /// </summary>
        public Vector3 __Gen_Delegate_Imp360(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            Vector3 result;
            translator.Get(luaState, errorFuncIndex + 1, out result);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a DOTween Tweener produced by the Lua function from self alone.
        /// </summary>
        public Tweener __Gen_Delegate_Imp361(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            Tweener result = (Tweener)translator.GetObject(luaState, errorFuncIndex + 1, typeof(Tweener));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Passes an untyped value and an integer delay and returns the Lua result as a plain
        /// object.
        /// </summary>
        public object __Gen_Delegate_Imp362(LuaTable self, object value, int delay) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, value);
            LuaAPI.xlua_pushinteger(luaState, delay);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            // Converting to typeof(object) lets the translator choose the C# form from whatever
            // Lua type comes back, and no cast narrows it afterward.
            object result = translator.GetObject(luaState, errorFuncIndex + 1, typeof(object));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Looks up an AnimationClip from an untyped name argument.
        /// </summary>
        public AnimationClip __Gen_Delegate_Imp363(LuaTable self, object name) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.PushAny(luaState, name);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            AnimationClip result = (AnimationClip)translator.GetObject(luaState, errorFuncIndex + 1, typeof(AnimationClip));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a CardBaseInfo read through Get&lt;T&gt;, like the BattleEffectName returns,
        /// rather than through GetObject and a cast.
        /// </summary>
        public CardBaseInfo __Gen_Delegate_Imp364(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            CardBaseInfo result;
            translator.Get<CardBaseInfo>(luaState, errorFuncIndex + 1, out result);
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a CardKeyWordWidget for a keyword enum and an untyped player value.
        /// </summary>
        public CardKeyWordWidget __Gen_Delegate_Imp365(LuaTable self, GameConst.CardKeyWord keyWord, object playerInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, keyWord);
            translator.PushAny(luaState, playerInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            CardKeyWordWidget result = (CardKeyWordWidget)translator.GetObject(luaState, errorFuncIndex + 1, typeof(CardKeyWordWidget));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Passes a card info and a player value and returns a BattleCard.
        /// </summary>
        public BattleCard __Gen_Delegate_Imp366(LuaTable self, BattleCardInfo cardInfo, object playerInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, cardInfo);
            translator.PushAny(luaState, playerInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleCard result = (BattleCard)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleCard));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Same shape as the method above, but takes a CardBaseInfo and returns a BaseCard.
        /// </summary>
        public BaseCard __Gen_Delegate_Imp367(LuaTable self, CardBaseInfo baseInfo, object playerInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, baseInfo);
            translator.PushAny(luaState, playerInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BaseCard result = (BaseCard)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BaseCard));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Passes a card info and a player value and expects a BattleLeaderCard back.
        /// </summary>
        public BattleLeaderCard __Gen_Delegate_Imp368(LuaTable self, BattleCardInfo cardInfo, object playerInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, cardInfo);
            translator.PushAny(luaState, playerInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BattleLeaderCard result = (BattleLeaderCard)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BattleLeaderCard));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Takes a CardBaseInfo and a player value and returns a DescCard.
        /// </summary>
        public DescCard __Gen_Delegate_Imp369(LuaTable self, CardBaseInfo baseInfo, object playerInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, baseInfo);
            translator.PushAny(luaState, playerInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            DescCard result = (DescCard)translator.GetObject(luaState, errorFuncIndex + 1, typeof(DescCard));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Sends a keyword enum to Lua with no result expected.
        /// </summary>
        public void __Gen_Delegate_Imp370(LuaTable self, GameConst.CardKeyWord keyWord) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, keyWord);
            int callResult = LuaAPI.lua_pcall(luaState, 2, 0, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
        }

        /// <summary>
        /// Returns a BaseDescCard from a call that passes only self.
        /// </summary>
        public BaseDescCard __Gen_Delegate_Imp371(LuaTable self) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            int callResult = LuaAPI.lua_pcall(luaState, 1, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BaseDescCard result = (BaseDescCard)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BaseDescCard));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }

        /// <summary>
        /// Returns a BaseDescCard like the method above, but first passes a CardBaseInfo and an
        /// untyped player value, three arguments in all.
        /// </summary>
        public BaseDescCard __Gen_Delegate_Imp372(LuaTable self, CardBaseInfo baseInfo, object playerInfo) {
            IntPtr luaState = luaEnv.rawL;
            int errorFuncIndex = LuaAPI.load_error_func(luaState, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaState, luaReference);
            translator.Push(luaState, self);
            translator.Push(luaState, baseInfo);
            translator.PushAny(luaState, playerInfo);
            int callResult = LuaAPI.lua_pcall(luaState, 3, 1, errorFuncIndex);
            if (callResult != 0) {
                luaEnv.ThrowExceptionFromError(errorFuncIndex - 1);
            }
            BaseDescCard result = (BaseDescCard)translator.GetObject(luaState, errorFuncIndex + 1, typeof(BaseDescCard));
            LuaAPI.lua_settop(luaState, errorFuncIndex - 1);
            return result;
        }
    }
}
