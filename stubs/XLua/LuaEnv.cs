// Stand-in for the Lua binding runtime's XLua.LuaEnv: one Lua 5.4 state (through KeraLua) with the standard libraries, the CS table and typeof.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        // Lua side of the runtime: the wrapper that turns a C# error mark into a Lua error, the
        // indexers of object and class tables, the CS namespace tree, typeof and print.
        const string InitChunk = @"
local ERR, load_type, log = ...
local rawget, rawset, rawequal, type, error, tostring, select = rawget, rawset, rawequal, type, error, tostring, select
local reg = debug.getregistry()
local function chk(first, ...)
    if rawequal(first, ERR) then error((...), 2) end
    return first, ...
end
local function wrap(cf)
    return function(...) return chk(cf(...)) end
end
load_type, log = wrap(load_type), wrap(log)
reg.xlua_wrap = wrap
reg.xlua_metas = {}
reg.xlua_cls = {}
reg.xlua_cache = setmetatable({}, {__mode = 'v'})
reg.xlua_pgettable = function(t, k) return t[k] end
reg.xlua_psettable = function(t, k, v) t[k] = v end
reg.xlua_errfunc = function(e) return debug.traceback(tostring(e), 2) end
reg.xlua_objidx = function(methods, getters, csindexer, arrayindexer, base, lookup)
    return function(o, k)
        local v = rawget(methods, k)
        if v ~= nil then return v end
        local g = rawget(getters, k)
        if g ~= nil then return g(o) end
        if arrayindexer and type(k) == 'number' then return arrayindexer(o, k) end
        if csindexer then
            local ok, r = csindexer(o, k)
            if ok then return r end
        end
        if lookup then
            local kind, r = lookup(o, k)
            if kind == 1 then rawset(methods, k, r) return r end
            if kind == 2 then rawset(getters, k, r) return r(o) end
            if kind == 3 then return r end
        end
        if base then return base(o, k) end
        return nil
    end
end
reg.xlua_objnewidx = function(setters, csnewindexer, arraynewindexer, base, lookup)
    return function(o, k, v)
        local s = rawget(setters, k)
        if s ~= nil then return s(o, v) end
        if arraynewindexer and type(k) == 'number' then return arraynewindexer(o, k, v) end
        if csnewindexer and csnewindexer(o, k, v) then return end
        if lookup then
            local kind, r = lookup(o, k, v)
            if kind == 2 then rawset(setters, k, r) return r(o, v) end
            if kind == 3 then return end
        end
        if base then return base(o, k, v) end
        error('cannot set ' .. tostring(k) .. ', no such field', 2)
    end
end
reg.xlua_clsidx = function(getters, base, lookup)
    return function(t, k)
        local g = rawget(getters, k)
        if g ~= nil then return g() end
        if lookup then
            local kind, r = lookup(k)
            if kind == 1 then rawset(t, k, r) return r end
            if kind == 2 then rawset(getters, k, r) return r() end
        end
        if base then return base[k] end
        return nil
    end
end
reg.xlua_clsnewidx = function(setters, base, lookup)
    return function(t, k, v)
        local s = rawget(setters, k)
        if s ~= nil then return s(v) end
        if lookup then
            local kind, r = lookup(k)
            if kind == 2 then rawset(setters, k, r) return r(v) end
        end
        if base then base[k] = v return end
        error('cannot set static ' .. tostring(k) .. ', no such field', 2)
    end
end
local function ns(path)
    return setmetatable({}, {__index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = path and (path .. '.' .. k) or k
        local cls = load_type(full)
        if cls == nil then
            cls = ns(full)
            rawset(t, k, cls)
        end
        return cls
    end})
end
CS = ns(nil)
reg.xlua_setcs = function(path, cls)
    local t, prefix = CS, nil
    for part, sep in string.gmatch(path, '([^%.%+]+)([%.%+]?)') do
        if sep == '' then rawset(t, part, cls) return end
        prefix = prefix and (prefix .. '.' .. part) or part
        local n = rawget(t, part)
        if n == nil then
            n = ns(prefix)
            rawset(t, part, n)
        end
        t = n
    end
end
typeof = function(cls) return rawget(cls, 'UnderlyingSystemType') end
print = function(...)
    local s = {}
    for i = 1, select('#', ...) do s[i] = tostring((select(i, ...))) end
    log('LUA: ' .. table.concat(s, '\t'))
end
";

        static readonly List<Action<LuaEnv, ObjectTranslator>> s_initers = new List<Action<LuaEnv, ObjectTranslator>>();

        private readonly KeraLua.Lua m_State;
        private readonly Queue<int> m_RefsToRelease = new Queue<int>();

        public IntPtr L;
        public ObjectTranslator translator;
        public int errorFuncRef;
        internal bool disposed;

        /// <summary>Adds a function that every new environment runs on itself and its translator.</summary>
        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            s_initers.Add(initer);
        }

        public LuaEnv()
        {
            InternalGlobals.Init();
            m_State = new KeraLua.Lua(true);
            L = m_State.Handle;
            translator = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L, translator);

            byte[] chunk = Encoding.UTF8.GetBytes(InitChunk);
            LuaAPI.luaL_loadbuffer(L, chunk, "xlua");
            LuaAPI.lua_pushlightuserdata(L, LuaAPI.ErrorMark);
            LuaAPI.PushRawFunction(L, StaticLuaCallbacks.LoadType, 0);
            LuaAPI.PushRawFunction(L, StaticLuaCallbacks.Print, 0);
            if (LuaAPI.lua_pcall(L, 3, 0, 0) != 0)
            {
                ThrowExceptionFromError(0);
            }
            LuaAPI.PushRegistryField(L, "xlua_errfunc");
            errorFuncRef = LuaAPI.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

            foreach (Action<LuaEnv, ObjectTranslator> initer in s_initers.ToArray())
            {
                initer(this, translator);
            }
        }

        /// <summary>The global table.</summary>
        public LuaTable Global
        {
            get
            {
                LuaAPI.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, 2);
                // Each read takes a new registry reference and wraps it in a new LuaTable for the
                // same global table, unlike xLua, which builds one LuaTable for the globals in its
                // constructor and returns that object every time.
                return new LuaTable(LuaAPI.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX), this);
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        /// <summary>Runs a chunk and returns what it returns; a Lua error comes back as a LuaException.</summary>
        public object[] DoString(byte[] chunk, string chunkName = "chunk")
        {
            // This overload has no env argument, unlike xLua's DoString, whose optional third
            // argument gives the table the chunk runs in.
            CheckAlive();
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            if (LuaAPI.luaL_loadbuffer(L, chunk, chunkName) != 0)
            {
                ThrowExceptionFromError(oldTop);
            }
            if (LuaAPI.lua_pcall(L, 0, -1, errFunc) != 0)
            {
                ThrowExceptionFromError(oldTop);
            }
            object[] results = translator.PopValues(L, errFunc);
            LuaAPI.lua_settop(L, oldTop);
            return results;
        }

        /// <summary>Drops the error at the top of the stack back to oldTop and throws it.</summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            // The error is read only as a string, so a C# exception thrown inside a callback comes
            // back as a LuaException carrying its text, unlike xLua, which reads the error value
            // as an object and rethrows a C# exception as it is.
            string err = LuaAPI.lua_tostring(L, -1) ?? "unknown lua error";
            LuaAPI.lua_settop(L, oldTop);
            throw new LuaException(err);
        }

        /// <summary>Releases the references of Lua values that C# dropped since the last tick.</summary>
        public void Tick()
        {
            if (disposed)
            {
                return;
            }
            lock (m_RefsToRelease)
            {
                while (m_RefsToRelease.Count > 0)
                {
                    LuaAPI.lua_unref(L, m_RefsToRelease.Dequeue());
                }
            }
        }

        internal void EnqueueRelease(int reference)
        {
            lock (m_RefsToRelease)
            {
                m_RefsToRelease.Enqueue(reference);
            }
        }

        internal void CheckAlive()
        {
            if (disposed)
            {
                throw new InvalidOperationException("the LuaEnv is disposed");
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            // The state is closed without checking for C# delegates still bound to Lua functions,
            // unlike xLua, whose Dispose throws InvalidOperationException while such callbacks are
            // still held.
            m_State.Close();
            disposed = true;
            ObjectTranslatorPool.Instance.Remove(L);
            L = IntPtr.Zero;
        }
    }

    /// <summary>
    /// What the generated InternalGlobals_Gen hands the runtime, reached by name: the extension
    /// methods by type and the array element callbacks.
    /// </summary>
    internal static class InternalGlobals
    {
        internal static Dictionary<Type, IEnumerable<MethodInfo>> extensionMethodMap = new Dictionary<Type, IEnumerable<MethodInfo>>();
        internal static Func<Type, IntPtr, ObjectTranslator, object, int, bool> genTryArrayGetPtr;
        internal static Func<Type, IntPtr, ObjectTranslator, object, int, int, bool> genTryArraySetPtr;
        static bool s_done;

        internal static void Init()
        {
            if (s_done)
            {
                return;
            }
            s_done = true;
            Type gen = Utils.FindType("XLua.InternalGlobals_Gen");
            if (gen == null)
            {
                return;
            }
            object[] outs = new object[3];
            gen.GetMethod("Init", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, outs);
            extensionMethodMap = (Dictionary<Type, IEnumerable<MethodInfo>>)outs[0];
            genTryArrayGetPtr = (Func<Type, IntPtr, ObjectTranslator, object, int, bool>)((Delegate)outs[1]).Method.CreateDelegate(typeof(Func<Type, IntPtr, ObjectTranslator, object, int, bool>));
            genTryArraySetPtr = (Func<Type, IntPtr, ObjectTranslator, object, int, int, bool>)((Delegate)outs[2]).Method.CreateDelegate(typeof(Func<Type, IntPtr, ObjectTranslator, object, int, int, bool>));
        }
    }
}
