/*
 * Lets C# code iterate over a Lua table as an IEnumerator. MoveNext and Reset follow the same
 * stack routine: they push the error handler, fetch the named field, check that it is a function,
 * call it with the table as self, then trim the stack back to where it started. Current reads its
 * field without a handler. Lua errors and missing functions both surface as C# exceptions.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// A Lua table standing where C# expects an IEnumerator: MoveNext and Reset call the table's
    /// functions of those names with the table as self, and Current reads its Current field.
    /// </summary>
    public class SystemCollectionsIEnumeratorBridge : LuaBase, System.Collections.IEnumerator
    {
        /// <summary>
        /// Called by the translator with a registry reference to the table and its environment.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new SystemCollectionsIEnumeratorBridge(reference, luaenv);
        }

        public SystemCollectionsIEnumeratorBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public bool MoveNext()
        {
            RealStatePtr L = luaEnv.L;
            // load_error_func pushes the error handler and returns its index. So err_func - 1 is
            // the stack top from before the call, and every error path and the final settop return
            // to that level.
            int err_func = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);

            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "MoveNext");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(err_func - 1);
            }
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function MoveNext");
                luaEnv.ThrowExceptionFromError(err_func - 1);
            }
            // Worked stack from a starting top T: handler at T+1, table at T+2, function at T+3.
            // Pushing the table again to T+4 and then removing T+2 leaves the function followed by
            // self.
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);

            // The call takes one argument (self) and returns one result. On success, the function
            // and self are replaced by the result at err_func + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, err_func);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(err_func - 1);
            }

            // lua_toboolean follows Lua truthiness, so any result other than nil or false counts
            // as true.
            bool __gen_ret = LuaAPI.lua_toboolean(L, err_func + 1);
            LuaAPI.lua_settop(L, err_func - 1);
            return __gen_ret;
        }

        public void Reset()
        {
            RealStatePtr L = luaEnv.L;
            int err_func = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);

            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "Reset");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(err_func - 1);
            }
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function Reset");
                luaEnv.ThrowExceptionFromError(err_func - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);

            // No results are requested, so after the call only the handler remains above the
            // starting top.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, err_func);
            if (__gen_error != 0)
            {
                luaEnv.ThrowExceptionFromError(err_func - 1);
            }

            LuaAPI.lua_settop(L, err_func - 1);
        }

        public object Current
        {
            get
            {
                RealStatePtr L = luaEnv.L;
                // No error handler is pushed here, so the saved top itself is the level handed on
                // when the lookup fails.
                int oldTop = LuaAPI.lua_gettop(L);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushasciistring(L, "Current");
                if (0 != LuaAPI.xlua_pgettable(L, -2))
                {
                    luaEnv.ThrowExceptionFromError(oldTop);
                }
                object __gen_ret = translator.GetObject(L, -1, typeof(object));
                // Pops the field value and the table, which leaves the stack as it was before the
                // getter ran.
                LuaAPI.lua_pop(L, 2);
                return __gen_ret;
            }
        }
    }
}
