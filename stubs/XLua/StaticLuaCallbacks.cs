// Stand-in for the Lua binding runtime's own C# functions in Lua: type loading for CS, print, userdata collection, tostring and array elements.
using System;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal static class StaticLuaCallbacks
    {
        internal static readonly lua_CSFunction LoadType = LoadTypeByName;
        internal static readonly lua_CSFunction Print = Log;
        internal static readonly lua_CSFunction Gc = Collect;
        internal static readonly lua_CSFunction ObjToString = ObjectToString;
        internal static readonly lua_CSFunction ArrayIndexer = ArrayGet;
        internal static readonly lua_CSFunction ArrayNewIndexer = ArraySet;

        /// <summary>The class table of the type of that full name, or nothing (then CS treats the name as a namespace).</summary>
        static int LoadTypeByName(IntPtr L)
        {
            Type type = Utils.FindType(LuaAPI.lua_tostring(L, 1));
            if (type == null)
            {
                return 0;
            }
            Utils.LoadCSTable(L, type);
            return 1;
        }

        static int Log(IntPtr L)
        {
            // Only the first argument is logged, read with lua_tostring, whereas xLua's print logs
            // every argument, each passed through tostring and joined with tabs.
            UnityEngine.Debug.Log(LuaAPI.lua_tostring(L, 1));
            return 0;
        }

        static int Collect(IntPtr L)
        {
            IntPtr block = LuaAPI.lua_touserdata(L, 1);
            int handle = block == IntPtr.Zero ? -1 : Marshal.ReadInt32(block);
            if (handle >= 0)
            {
                ObjectTranslatorPool.Instance.Find(L)?.ReleaseHandle(handle);
            }
            return 0;
        }

        static int ObjectToString(IntPtr L)
        {
            object o = ObjectTranslatorPool.Instance.Find(L).GetObject(L, 1, typeof(object));
            // Gives only ToString(), whereas xLua's tostring for a C# object also appends its hash
            // code after a colon.
            LuaAPI.lua_pushstring(L, o?.ToString() ?? "null");
            return 1;
        }

        static int ArrayGet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // There is no check that slot 1 holds an array or that the index is below its length,
            // whereas xLua's array indexer raises a Lua error for either.
            Array array = (Array)translator.FastGetCSObj(L, 1);
            int index = LuaAPI.xlua_tointeger(L, 2);
            if (InternalGlobals.genTryArrayGetPtr == null || !InternalGlobals.genTryArrayGetPtr(array.GetType(), L, translator, array, index))
            {
                translator.Push(L, array.GetValue(index));
            }
            return 1;
        }

        static int ArraySet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Array array = (Array)translator.FastGetCSObj(L, 1);
            int index = LuaAPI.xlua_tointeger(L, 2);
            if (InternalGlobals.genTryArraySetPtr == null || !InternalGlobals.genTryArraySetPtr(array.GetType(), L, translator, array, index, 3))
            {
                Type element = array.GetType().GetElementType();
                if (!translator.Assignable(L, 3, element))
                {
                    return LuaAPI.luaL_error(L, "invalid value for an element of " + array.GetType());
                }
                array.SetValue(translator.GetObject(L, 3, element), index);
            }
            return 0;
        }
    }
}
