// Stand-in for the Lua binding runtime's LuaBase, LuaTable and LuaFunction: C# handles on Lua values, held by registry references.
using System;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Drops the reference: at once from the main thread, else at the environment's next Tick.</summary>
        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            if (luaEnv.disposed)
            {
                return;
            }
            if (disposeManagedResources)
            {
                LuaAPI.lua_unref(luaEnv.L, luaReference);
            }
            else
            {
                luaEnv.EnqueueRelease(luaReference);
            }
        }

        internal void push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>The value under key, as T.</summary>
        public T Get<T>(string key)
        {
            luaEnv.CheckAlive();
            IntPtr L = luaEnv.L;
            int oldTop = LuaAPI.lua_gettop(L);
            push(L);
            LuaAPI.lua_pushstring(L, key);
            if (LuaAPI.xlua_pgettable(L, -2) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            try
            {
                // This stub hands a nil value straight to the translator. xLua's LuaTable.Get
                // first throws InvalidCastException when the value found is nil and T is a value
                // type.
                luaEnv.translator.Get(L, -1, out T value);
                return value;
            }
            finally
            {
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            luaEnv.CheckAlive();
            IntPtr L = luaEnv.L;
            int oldTop = LuaAPI.lua_gettop(L);
            push(L);
            luaEnv.translator.Push(L, key);
            luaEnv.translator.Push(L, value);
            if (LuaAPI.xlua_psettable(L, -3) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            LuaAPI.lua_settop(L, oldTop);
        }

        public override string ToString() => "table :" + luaReference;
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>Calls the function with the arguments and returns what it returns; a Lua error comes back as a LuaException.</summary>
        public object[] Call(params object[] args)
        {
            return Call(args, null);
        }

        /// <summary>As Call, with the results read as returnTypes where given.</summary>
        public object[] Call(object[] args, Type[] returnTypes)
        {
            luaEnv.CheckAlive();
            IntPtr L = luaEnv.L;
            ObjectTranslator translator = luaEnv.translator;
            int nArgs = args == null ? 0 : args.Length;
            int oldTop = LuaAPI.lua_gettop(L);
            LuaAPI.lua_checkstack(L, nArgs + 10);
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            push(L);
            for (int i = 0; i < nArgs; i++)
            {
                translator.Push(L, args[i]);
            }
            if (LuaAPI.lua_pcall(L, nArgs, -1, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            try
            {
                return translator.PopValues(L, errFunc, returnTypes);
            }
            finally
            {
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public override string ToString() => "function :" + luaReference;
    }
}
