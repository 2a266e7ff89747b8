// Stand-in for the Lua binding runtime's native API (XLua.LuaDLL): the Lua 5.4 C API of KeraLua's native library, and the binding's own xlua_* helpers written over it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }

    public static class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = -1001000;
    }

    /// <summary>Marks a static method that native code calls back.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        const string LUADLL = "lua54";
        const int REG = LuaIndexes.LUA_REGISTRYINDEX;

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr L, int newTop);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_checkstack(IntPtr L, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern LuaTypes lua_type(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(LUADLL, EntryPoint = "lua_toboolean", CallingConvention = CallingConvention.Cdecl)] static extern int lua_toboolean_(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_rawlen(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(LUADLL, EntryPoint = "lua_pushboolean", CallingConvention = CallingConvention.Cdecl)] static extern void lua_pushboolean_(IntPtr L, int b);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern LuaTypes lua_rawget(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern LuaTypes lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr L, int t, int reference);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr size, string name, string mode);

        public static bool lua_toboolean(IntPtr L, int idx) => lua_toboolean_(L, idx) != 0;

        public static void lua_pushboolean(IntPtr L, bool b) => lua_pushboolean_(L, b ? 1 : 0);

        public static double lua_tonumber(IntPtr L, int idx) => lua_tonumberx(L, idx, IntPtr.Zero);

        public static void lua_pop(IntPtr L, int n) => lua_settop(L, -n - 1);

        public static void lua_remove(IntPtr L, int idx)
        {
            lua_rotate(L, idx, -1);
            lua_pop(L, 1);
        }

        public static void lua_insert(IntPtr L, int idx) => lua_rotate(L, idx, 1);

        /// <summary>
        /// Here an index with no value (LUA_TNONE, -1) also counts as nil, as Lua's lua_isnoneornil
        /// does. Lua's own lua_isnil is true only for LUA_TNIL.
        /// </summary>
        public static bool lua_isnil(IntPtr L, int idx) => lua_type(L, idx) <= LuaTypes.LUA_TNIL;

        public static bool lua_isfunction(IntPtr L, int idx) => lua_type(L, idx) == LuaTypes.LUA_TFUNCTION;

        public static LuaTypes lua_getref(IntPtr L, int reference) => lua_rawgeti(L, REG, reference);

        public static void lua_unref(IntPtr L, int reference) => luaL_unref(L, REG, reference);

        public static int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc) => lua_pcallk(L, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero);

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name) => luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null);

        public static string lua_tostring(IntPtr L, int idx)
        {
            IntPtr p = lua_tolstring(L, idx, out UIntPtr len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static void xlua_pushasciistring(IntPtr L, string s) => lua_pushstring(L, s);

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            // An integer-valued slot is read exactly. Any other number goes through a double and
            // is cut toward zero, so 2.5 gives 2 and -2.5 gives -2. Lua's lua_tointegerx gives 0
            // for a float that has no exact integer value.
            return lua_isinteger(L, idx) != 0 ? (int)lua_tointegerx(L, idx, IntPtr.Zero) : (int)lua_tonumber(L, idx);
        }

        public static void xlua_pushinteger(IntPtr L, int n) => lua_pushinteger(L, n);

        public static void xlua_rawseti(IntPtr L, int idx, long n) => lua_rawseti(L, idx, n);

        public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TSTRING && lua_tostring(L, idx) == str;
        }

        /// <summary>
        /// Raises a Lua error from a C# function: pushes the error mark and the message, and the
        /// function returns this count. The Lua wrapper around every C# function raises it there,
        /// so no native jump crosses managed frames.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            // Unlike Lua's own luaL_error, which raises the error at once with a long jump and
            // never returns, this one only pushes two values and returns. Any statements after it
            // in the calling function still run.
            lua_checkstack(L, 2);
            lua_pushlightuserdata(L, ErrorMark);
            lua_pushstring(L, message);
            return 2;
        }

        internal static readonly IntPtr ErrorMark = new IntPtr(0x5E7A11);

        /// <summary>Pushes the error function kept at reference and returns its stack index.</summary>
        public static int load_error_func(IntPtr L, int reference)
        {
            lua_getref(L, reference);
            return lua_gettop(L);
        }

        /// <summary>Protected t[k] with t at idx and k on top: pops k, pushes the value; non-zero on error, with the message on top.</summary>
        public static int xlua_pgettable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            PushRegistryField(L, "xlua_pgettable");
            lua_insert(L, -2);
            lua_pushvalue(L, idx);
            lua_insert(L, -2);
            return lua_pcall(L, 2, 1, 0);
        }

        /// <summary>Protected t[k] = v with t at idx and k, v on top: pops both.</summary>
        public static int xlua_psettable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            PushRegistryField(L, "xlua_psettable");
            lua_insert(L, -3);
            lua_pushvalue(L, idx);
            lua_insert(L, -3);
            return lua_pcall(L, 3, 0, 0);
        }

        internal static void PushRegistryField(IntPtr L, string key)
        {
            lua_pushstring(L, key);
            lua_rawget(L, REG);
        }

        // ---- value types copied into userdata: an 8-byte header (-1, length) and then the bytes ----

        /// <summary>Pushes a new userdata of size bytes with the metatable of type id meta_ref and returns its block.</summary>
        public static IntPtr xlua_pushstruct(IntPtr L, uint size, int meta_ref)
        {
            IntPtr buff = lua_newuserdatauv(L, (UIntPtr)(8 + size), 0);
            Marshal.WriteInt32(buff, 0, -1);
            Marshal.WriteInt32(buff, 4, (int)size);
            // xLua's native xlua_pushstruct takes meta_ref as a registry reference and sets the
            // metatable it finds there. This stub reads meta_ref as a type id in the registry's
            // xlua_metas table. When no table is there, it has the translator register the type
            // and then reads it again.
            if (!PushMeta(L, meta_ref))
            {
                lua_pop(L, 1);
                ObjectTranslatorPool.Instance.Find(L).getTypeId(L, ObjectTranslator.TypeOf(meta_ref), out _);
                PushMeta(L, meta_ref);
            }
            lua_setmetatable(L, -2);
            return buff;
        }

        internal static bool PushMeta(IntPtr L, int typeId)
        {
            PushRegistryField(L, "xlua_metas");
            lua_rawgeti(L, -1, typeId);
            lua_remove(L, -2);
            return lua_type(L, -1) == LuaTypes.LUA_TTABLE;
        }

        /// <summary>The type id kept at [1] of a userdata's metatable, or -1.</summary>
        public static int xlua_gettypeid(IntPtr L, int idx)
        {
            int typeId = -1;
            if (lua_type(L, idx) == LuaTypes.LUA_TUSERDATA && lua_getmetatable(L, idx) != 0)
            {
                if (lua_rawgeti(L, -1, 1) == LuaTypes.LUA_TNUMBER)
                {
                    typeId = (int)lua_tointegerx(L, -1, IntPtr.Zero);
                }
                lua_pop(L, 2);
            }
            return typeId;
        }

        /// <summary>Pushes table[key] of the table at registry cache_ref and returns 1 when it is set; else pushes nothing.</summary>
        public static int xlua_tryget_cachedud(IntPtr L, int key, int cache_ref)
        {
            if (lua_getref(L, cache_ref) != LuaTypes.LUA_TTABLE)
            {
                lua_pop(L, 1);
                return 0;
            }
            if (lua_rawgeti(L, -1, key) != LuaTypes.LUA_TNIL)
            {
                lua_remove(L, -2);
                return 1;
            }
            lua_pop(L, 2);
            return 0;
        }

        static unsafe byte* Data(IntPtr buff, int offset, int size)
        {
            if (buff == IntPtr.Zero || Marshal.ReadInt32(buff) != -1 || offset < 0 || offset + size > Marshal.ReadInt32(buff, 4))
            {
                return null;
            }
            return (byte*)buff + 8 + offset;
        }

        public static unsafe bool xlua_pack_int(IntPtr buff, int offset, int field)
        {
            byte* p = Data(buff, offset, 4);
            if (p == null)
            {
                return false;
            }
            *(int*)p = field;
            return true;
        }

        public static unsafe bool xlua_unpack_int(IntPtr buff, int offset, out int field)
        {
            byte* p = Data(buff, offset, 4);
            field = p == null ? 0 : *(int*)p;
            return p != null;
        }

        static unsafe bool PackFloats(IntPtr buff, int offset, params float[] fields)
        {
            float* p = (float*)Data(buff, offset, 4 * fields.Length);
            if (p == null)
            {
                return false;
            }
            for (int i = 0; i < fields.Length; i++)
            {
                p[i] = fields[i];
            }
            return true;
        }

        static unsafe float[] UnpackFloats(IntPtr buff, int offset, int count)
        {
            float* p = (float*)Data(buff, offset, 4 * count);
            float[] fields = new float[count];
            for (int i = 0; p != null && i < count; i++)
            {
                fields[i] = p[i];
            }
            return p == null ? null : fields;
        }

        public static bool xlua_pack_float2(IntPtr buff, int offset, float f1, float f2) => PackFloats(buff, offset, f1, f2);

        public static bool xlua_pack_float3(IntPtr buff, int offset, float f1, float f2, float f3) => PackFloats(buff, offset, f1, f2, f3);

        public static bool xlua_pack_float4(IntPtr buff, int offset, float f1, float f2, float f3, float f4) => PackFloats(buff, offset, f1, f2, f3, f4);

        public static bool xlua_unpack_float2(IntPtr buff, int offset, out float f1, out float f2)
        {
            float[] f = UnpackFloats(buff, offset, 2);
            f1 = f?[0] ?? 0f;
            f2 = f?[1] ?? 0f;
            return f != null;
        }

        public static bool xlua_unpack_float3(IntPtr buff, int offset, out float f1, out float f2, out float f3)
        {
            float[] f = UnpackFloats(buff, offset, 3);
            f1 = f?[0] ?? 0f;
            f2 = f?[1] ?? 0f;
            f3 = f?[2] ?? 0f;
            return f != null;
        }

        public static bool xlua_unpack_float4(IntPtr buff, int offset, out float f1, out float f2, out float f3, out float f4)
        {
            float[] f = UnpackFloats(buff, offset, 4);
            f1 = f?[0] ?? 0f;
            f2 = f?[1] ?? 0f;
            f3 = f?[2] ?? 0f;
            f4 = f?[3] ?? 0f;
            return f != null;
        }

        // ---- C# functions handed to Lua ----

        static readonly List<lua_CSFunction> s_functions = new List<lua_CSFunction>();
        static readonly Dictionary<lua_CSFunction, int> s_functionIds = new Dictionary<lua_CSFunction, int>();
        static readonly lua_CSFunction s_trampoline = Trampoline;
        static readonly IntPtr s_trampolinePtr = Marshal.GetFunctionPointerForDelegate(s_trampoline);

        /// <summary>
        /// Pushes f as a Lua function: a C closure over one native entry that finds f by its id,
        /// wrapped in the Lua function that turns an error mark into a Lua error. extra is an
        /// integer the function reads back with xlua_upvalue(L, 2).
        /// </summary>
        public static void xlua_pushcsfunction(IntPtr L, lua_CSFunction f, long extra = 0)
        {
            lua_checkstack(L, 4);
            PushRegistryField(L, "xlua_wrap");
            PushRawFunction(L, f, extra);
            lua_pcall(L, 1, 1, 0);
        }

        internal static void PushRawFunction(IntPtr L, lua_CSFunction f, long extra)
        {
            int id;
            lock (s_functions)
            {
                if (!s_functionIds.TryGetValue(f, out id))
                {
                    id = s_functions.Count;
                    s_functions.Add(f);
                    s_functionIds.Add(f, id);
                }
            }
            lua_pushinteger(L, id);
            lua_pushinteger(L, extra);
            lua_pushcclosure(L, s_trampolinePtr, 2);
        }

        public static long xlua_upvalue(IntPtr L, int n) => lua_tointegerx(L, REG - n, IntPtr.Zero);

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int Trampoline(IntPtr L)
        {
            try
            {
                lua_CSFunction f;
                lock (s_functions)
                {
                    f = s_functions[(int)xlua_upvalue(L, 1)];
                }
                lua_checkstack(L, 40);
                return f(L);
            }
            catch (Exception e)
            {
                return luaL_error(L, "c# exception:" + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
            }
        }
    }
}
