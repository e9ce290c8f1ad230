/*
 * Runs a Lua function held under luaReference as if it were a typed C# delegate, passing C#
 * arguments in and converting Lua results back. Every method follows the same order: push the
 * error handler from errorFuncRef, push the function, push the arguments left to right, run
 * lua_pcall, check the status, read the results, then cut the stack back to its entry height. The
 * handler's index errFunc is the anchor for the rest of the method: results start at errFunc + 1,
 * and errFunc - 1 is the height the stack had before the call. All methods share luaEnv.rawL,
 * errorFuncRef and luaReference. They differ only in how many arguments and results they have and
 * in which push or read call matches each C# type.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced Lua function with four arguments and keeps no results; the 0 passed
        /// as the result count means nothing from the call is left above the handler.
        /// </summary>
        public void __Gen_Delegate_Imp705(LuaTable p0, int p1, int p2, object p3)
        {
            // The raw state is read once and reused for every stack call below, so all of them act
            // on the same Lua stack.
            var L = luaEnv.rawL;
            // Pushes the handler stored under errorFuncRef and returns its absolute index.
            // Example: with 3 values already on the stack, the handler lands at 4, so errFunc is 4
            // and errFunc - 1 is 3, the entry height.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            // The function must sit directly above the handler and below its arguments, so this
            // push has to come before any argument push; with errFunc 4 the function is at 5 and
            // the arguments are at 6 through 9.
            LuaAPI.lua_getref(L, luaReference);
            // A LuaTable goes through the translator's typed Push, the ints go straight to the
            // integer push, and the object goes through PushAny, which picks a conversion from the
            // runtime value.
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            _translator.PushAny(L, p3);
            
            // The last argument is the handler's index, so a Lua error runs the handler before the
            // stack unwinds. The 4 must equal the number of pushes after the function, or the
            // wrong slots are taken as arguments.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            // Any nonzero status counts as failure, and ThrowExceptionFromError is given the
            // pre-call height errFunc - 1.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Cutting back to errFunc - 1 removes the handler as well as anything the call left,
            // so repeated calls do not grow the stack; in the example above this returns the top
            // to 3.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One argument and one result. After lua_pcall, the result replaces the function's slot,
        /// so it is read from errFunc + 1.
        /// </summary>
        public System.Globalization.CultureInfo __Gen_Delegate_Imp706(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the value at errFunc + 1 toward CultureInfo, and the explicit
            // cast checks it. A null from GetObject passes the cast as null, while an object of an
            // unrelated type would make the cast throw.
            System.Globalization.CultureInfo __gen_ret = (System.Globalization.CultureInfo)_translator.GetObject(L, errFunc + 1, typeof(System.Globalization.CultureInfo));
            // The result is copied into a C# local before this trim, because once the top drops
            // below errFunc + 1 that slot is no longer valid to read.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No arguments are pushed, so the argument count is 0 and the function's single result
        /// goes straight to errFunc + 1.
        /// </summary>
        public RelationManager __Gen_Delegate_Imp707()
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RelationManager __gen_ret = (RelationManager)_translator.GetObject(L, errFunc + 1, typeof(RelationManager));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-in, one-out shape as the CultureInfo method; only the target type handed to
        /// GetObject and the cast differs.
        /// </summary>
        public System.Collections.Generic.List<PlayerBaseInfo> __Gen_Delegate_Imp708(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<PlayerBaseInfo> __gen_ret = (System.Collections.Generic.List<PlayerBaseInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<PlayerBaseInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The full closed generic type is passed to GetObject and used in the cast, so the result
        /// must be that exact dictionary type; a dictionary with a different value type would fail
        /// the cast.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>> __Gen_Delegate_Imp709(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Reads one list result from errFunc + 1 and trims the stack before returning, like the
        /// other single-result methods.
        /// </summary>
        public System.Collections.Generic.List<SysMsgInfo> __Gen_Delegate_Imp710(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<SysMsgInfo> __gen_ret = (System.Collections.Generic.List<SysMsgInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SysMsgInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The enum argument goes through the translator's Push instead of xlua_pushinteger, which
        /// leaves its Lua form to the translator.
        /// </summary>
        public void __Gen_Delegate_Imp711(LuaTable p0, int p1, PlayerStatusEnum p2, object p3)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.Push(L, p2);
            _translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Pushes two arguments, the table and then the int, in declared order, so Lua sees them as
        /// its first and second parameters; the list result is read from errFunc + 1.
        /// </summary>
        public System.Collections.Generic.List<ChatMessageInfo> __Gen_Delegate_Imp712(LuaTable p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ChatMessageInfo> __gen_ret = (System.Collections.Generic.List<ChatMessageInfo>)_translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ChatMessageInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The table and index are pushed in order, giving an argument count of 2; the single
        /// result is converted with GetObject against PlayerBaseInfo.
        /// </summary>
        public PlayerBaseInfo __Gen_Delegate_Imp713(LuaTable p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            PlayerBaseInfo __gen_ret = (PlayerBaseInfo)_translator.GetObject(L, errFunc + 1, typeof(PlayerBaseInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Asks Lua for two results, so that the function's second return value can fill the out
        /// parameter while the first becomes the bool return.
        /// </summary>
        public bool __Gen_Delegate_Imp714(LuaTable p0, int p1, out FriendGameInvitationInfo p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            // With 2 results, the first return value lands at errFunc + 1 and the second at
            // errFunc + 2. If the Lua function returns fewer values, lua_pcall pads the missing
            // ones with nil.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The out parameter is assigned before the method returns, as C# requires. Reading
            // errFunc + 2 before errFunc + 1 is harmless because neither read pops the stack.
            p2 = (FriendGameInvitationInfo)_translator.GetObject(L, errFunc + 2, typeof(FriendGameInvitationInfo));
            // lua_toboolean gives false only for nil and false, so a missing first result reads as
            // false, while any other value, including 0, reads as true.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One table in and one FriendGameInvitationInfo out, read from the slot just above the
        /// handler.
        /// </summary>
        public FriendGameInvitationInfo __Gen_Delegate_Imp715(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FriendGameInvitationInfo __gen_ret = (FriendGameInvitationInfo)_translator.GetObject(L, errFunc + 1, typeof(FriendGameInvitationInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments are pushed after the table, alternating integer and object pushes; the
        /// count 5 passed to lua_pcall has to follow this list if an argument is added or removed.
        /// </summary>
        public void __Gen_Delegate_Imp716(LuaTable p0, int p1, object p2, int p3, object p4)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            _translator.PushAny(L, p4);
            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns an AssetBundle that GetObject converts from the single result at errFunc + 1.
        /// </summary>
        public UnityEngine.AssetBundle __Gen_Delegate_Imp717(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.AssetBundle __gen_ret = (UnityEngine.AssetBundle)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AssetBundle));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes two arguments: the table, plus an object whose Lua form PushAny chooses at run
        /// time. The result is cast to UnityEngine.Object.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp718(LuaTable p0, object p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Object __gen_ret = (UnityEngine.Object)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same two-argument push as the UnityEngine.Object method, with the result converted to
        /// AssetBundleRequest instead.
        /// </summary>
        public UnityEngine.AssetBundleRequest __Gen_Delegate_Imp719(LuaTable p0, object p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.AssetBundleRequest __gen_ret = (UnityEngine.AssetBundleRequest)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AssetBundleRequest));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The only argument is an object, so PushAny alone supplies it and the function is called
        /// with one parameter.
        /// </summary>
        public ByteBuffer __Gen_Delegate_Imp720(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ByteBuffer __gen_ret = (ByteBuffer)_translator.GetObject(L, errFunc + 1, typeof(ByteBuffer));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No arguments and one result; at the moment of the call, only the handler and the
        /// function sit above the entry height.
        /// </summary>
        public ByteBuffer __Gen_Delegate_Imp721()
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ByteBuffer __gen_ret = (ByteBuffer)_translator.GetObject(L, errFunc + 1, typeof(ByteBuffer));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A byte widens implicitly to int, so values 0 through 255 reach Lua unchanged through the
        /// integer push.
        /// </summary>
        public void __Gen_Delegate_Imp722(LuaTable p0, byte p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A uint has no implicit conversion to int, so this argument uses xlua_pushuint; a value
        /// such as 4000000000 is not forced through a signed int.
        /// </summary>
        public void __Gen_Delegate_Imp723(LuaTable p0, uint p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushuint(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A ushort widens to int with no loss, so values 0 through 65535 go through the integer
        /// push unchanged.
        /// </summary>
        public void __Gen_Delegate_Imp724(LuaTable p0, ushort p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A long uses lua_pushint64, so the value is not narrowed to int on the way in.
        /// </summary>
        public void __Gen_Delegate_Imp725(LuaTable p0, long p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.lua_pushint64(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The double is pushed with lua_pushnumber, and nothing is read back because the result
        /// count is 0.
        /// </summary>
        public void __Gen_Delegate_Imp726(LuaTable p0, double p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The single result is read as a Lua number, which is a double, and then narrowed to byte.
        /// </summary>
        public byte __Gen_Delegate_Imp727(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast drops any fraction toward zero, so 3.7 becomes 3; values outside 0 to 255
            // are not range-checked here.
            byte __gen_ret = (byte)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Reads the result with xlua_touint, the unsigned counterpart of the push used for uint
        /// arguments.
        /// </summary>
        public uint __Gen_Delegate_Imp728(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            uint __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public ushort __Gen_Delegate_Imp729(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger returns an int, and in an unchecked context the cast keeps only its
            // low 16 bits, so 70000 becomes 4464 and -1 becomes 65535.
            ushort __gen_ret = (ushort)LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns the single result as a double with no narrowing.
        /// </summary>
        public double __Gen_Delegate_Imp730(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            double __gen_ret = LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The result is read with lua_tobytes into a C# byte array before the trim makes its slot
        /// invalid.
        /// </summary>
        public byte[] __Gen_Delegate_Imp731(LuaTable p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The one-argument form of the byte-array read; only the table is pushed, so the count is
        /// 1.
        /// </summary>
        public byte[] __Gen_Delegate_Imp732(LuaTable p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Only primitives cross here, so the translator is never fetched; the int goes in and
        /// comes back through the integer calls.
        /// </summary>
        public int __Gen_Delegate_Imp733(int p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushing the ushort widens it to int, and reading it back repeats the 16-bit cast, so a
        /// Lua result of 65536 would come back as 0.
        /// </summary>
        public ushort __Gen_Delegate_Imp734(ushort p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ushort __gen_ret = (ushort)LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Uses the unsigned push and read on both sides, so the uint never passes through a signed
        /// int.
        /// </summary>
        public uint __Gen_Delegate_Imp735(uint p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushuint(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            uint __gen_ret = LuaAPI.xlua_touint(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Both directions use the 64-bit calls, so long values are not narrowed to int.
        /// </summary>
        public long __Gen_Delegate_Imp736(long p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushint64(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            long __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The double goes in through lua_pushnumber and comes out through lua_tonumber, with no
        /// conversion in between.
        /// </summary>
        public double __Gen_Delegate_Imp737(double p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            double __gen_ret = LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The float widens exactly to double when pushed. The result is narrowed back by a cast
        /// that rounds to the nearest float, so a Lua 0.1 comes back as the float closest to 0.1.
        /// </summary>
        public float __Gen_Delegate_Imp738(float p0)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments: the table, two runtime-typed objects through PushAny, and the
        /// EncoderMode enum through the typed Push. The single result is read with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp739(LuaTable p0, object p1, object p2, CryptoBase.EncoderMode p3)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            _translator.PushAny(L, p2);
            _translator.Push(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments in, the table and two objects, and a byte array out through lua_tobytes.
        /// </summary>
        public byte[] __Gen_Delegate_Imp740(LuaTable p0, object p1, object p2)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            _translator.PushAny(L, p1);
            _translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The first argument is an object rather than a table, so PushAny picks the Lua form of
        /// the function's first parameter.
        /// </summary>
        public byte[] __Gen_Delegate_Imp741(object p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The bool goes through lua_pushboolean as the fourth argument; the count 4 covers the
        /// table, int, object and bool.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp742(LuaTable p0, int p1, object p2, bool p3)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            _translator.PushAny(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two arguments, the table and an int, and a GameObject result converted by GetObject from
        /// errFunc + 1.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp743(LuaTable p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var _translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            _translator.Push(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)_translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
}
