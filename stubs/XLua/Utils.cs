// Stand-in for the Lua binding runtime's XLua.Utils: how a type's object metatable and class table are built, by generated wrappers and by the reflection fallback.
using System;
using System.Reflection;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        // While an object type registers, its metatable, methods, getters and setters lie on the
        // top of the stack in this order; while a class registers, its table, metatable, static
        // getters and static setters.
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;

        /// <summary>
        /// Each call starts a new metatable and stores the type id at its index 1. xLua instead
        /// looks up the metatable registered under the type's full name, creates it only when it is
        /// missing, and marks it with its tag.
        /// </summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            LuaAPI.lua_checkstack(L, 20);
            LuaAPI.lua_createtable(L, 0, meta_count + 4);
            LuaAPI.lua_pushinteger(L, type_id == -1 ? ObjectTranslator.IdOf(type) : type_id);
            LuaAPI.lua_rawseti(L, -2, 1);
            LuaAPI.lua_createtable(L, 0, method_count);
            LuaAPI.lua_createtable(L, 0, getter_count);
            LuaAPI.lua_createtable(L, 0, setter_count);
        }

        /// <summary>
        /// Finishes the object metatable: a member not found among the type's own falls to the
        /// indexers, then to reflection, then to the base type's metatable (base_type, or the
        /// type's base class). Operators the type has are set by reflection.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            ReflectionWrap.SetMetas(L, type);
            EndObjectRegister(type, L, translator, csIndexer, csNewIndexer, base_type ?? type.BaseType, arrayIndexer, arrayNewIndexer, ReflectionWrap.ObjLookup, ReflectionWrap.ObjSetLookup);
        }

        internal static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type baseType, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer, lua_CSFunction lookup, lua_CSFunction setLookup)
        {
            int meta = LuaAPI.lua_absindex(L, OBJ_META_IDX);
            int typeId = ObjectTranslator.IdOf(type);
            if (baseType != null)
            {
                LuaAPI.PushMeta(L, translator.getTypeId(L, baseType, out _));
                LuaAPI.lua_pushstring(L, "__index");
                LuaAPI.lua_rawget(L, -2);
                LuaAPI.lua_pushstring(L, "__newindex");
                LuaAPI.lua_rawget(L, -3);
                LuaAPI.lua_remove(L, -3);
            }
            else
            {
                LuaAPI.lua_pushnil(L);
                LuaAPI.lua_pushnil(L);
            }
            int baseIndex = meta + 4;

            LuaAPI.lua_pushstring(L, "__index");
            LuaAPI.PushRegistryField(L, "xlua_objidx");
            LuaAPI.lua_pushvalue(L, meta + 1);
            LuaAPI.lua_pushvalue(L, meta + 2);
            PushFunction(L, csIndexer, 0);
            PushFunction(L, arrayIndexer, 0);
            LuaAPI.lua_pushvalue(L, baseIndex);
            PushFunction(L, lookup, typeId);
            LuaAPI.lua_pcall(L, 6, 1, 0);
            LuaAPI.lua_rawset(L, meta);

            LuaAPI.lua_pushstring(L, "__newindex");
            LuaAPI.PushRegistryField(L, "xlua_objnewidx");
            LuaAPI.lua_pushvalue(L, meta + 3);
            PushFunction(L, csNewIndexer, 0);
            PushFunction(L, arrayNewIndexer, 0);
            LuaAPI.lua_pushvalue(L, baseIndex + 1);
            PushFunction(L, setLookup, typeId);
            LuaAPI.lua_pcall(L, 5, 1, 0);
            LuaAPI.lua_rawset(L, meta);

            SetDefault(L, meta, "__gc", StaticLuaCallbacks.Gc);
            SetDefault(L, meta, "__tostring", StaticLuaCallbacks.ObjToString);

            LuaAPI.PushRegistryField(L, "xlua_metas");
            LuaAPI.lua_pushvalue(L, meta);
            LuaAPI.lua_rawseti(L, -2, typeId);
            LuaAPI.lua_settop(L, meta - 1);
        }

        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            long ctor = 0;
            creator = creator ?? ReflectionWrap.Creator(type, out ctor);
            BeginClassRegister(type, L, creator, ctor, class_field_count);
            LuaAPI.lua_createtable(L, 0, static_getter_count);
            LuaAPI.lua_createtable(L, 0, static_setter_count);
        }

        /// <summary>Pushes the class table (put under CS at once, so members may refer to it) and its metatable.</summary>
        internal static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, long creatorExtra, int class_field_count)
        {
            LuaAPI.lua_checkstack(L, 20);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaAPI.lua_createtable(L, 0, class_field_count + 1);
            int cls = LuaAPI.lua_gettop(L);
            LuaAPI.lua_pushstring(L, "UnderlyingSystemType");
            translator.Push(L, type);
            LuaAPI.lua_rawset(L, cls);
            LuaAPI.PushRegistryField(L, "xlua_cls");
            LuaAPI.lua_pushvalue(L, cls);
            LuaAPI.lua_rawseti(L, -2, ObjectTranslator.IdOf(type));
            LuaAPI.lua_pop(L, 1);
            SetCSTable(L, type, cls);
            LuaAPI.lua_createtable(L, 0, 3);
            if (creator != null)
            {
                LuaAPI.lua_pushstring(L, "__call");
                LuaAPI.xlua_pushcsfunction(L, creator, creatorExtra);
                LuaAPI.lua_rawset(L, -3);
            }
        }

        /// <summary>Finishes the class table: a static member not found among the type's own falls to reflection, then to the base class table.</summary>
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            EndClassRegister(type, L, type.BaseType, ReflectionWrap.ClsLookup, ReflectionWrap.ClsSetLookup);
        }

        internal static void EndClassRegister(Type type, IntPtr L, Type baseType, lua_CSFunction lookup, lua_CSFunction setLookup)
        {
            int cls = LuaAPI.lua_absindex(L, CLS_IDX);
            int typeId = ObjectTranslator.IdOf(type);
            if (baseType != null)
            {
                LoadCSTable(L, baseType);
            }
            else
            {
                LuaAPI.lua_pushnil(L);
            }

            LuaAPI.lua_pushstring(L, "__index");
            LuaAPI.PushRegistryField(L, "xlua_clsidx");
            LuaAPI.lua_pushvalue(L, cls + 2);
            LuaAPI.lua_pushvalue(L, cls + 4);
            PushFunction(L, lookup, typeId);
            LuaAPI.lua_pcall(L, 3, 1, 0);
            LuaAPI.lua_rawset(L, cls + 1);

            LuaAPI.lua_pushstring(L, "__newindex");
            LuaAPI.PushRegistryField(L, "xlua_clsnewidx");
            LuaAPI.lua_pushvalue(L, cls + 3);
            LuaAPI.lua_pushvalue(L, cls + 4);
            PushFunction(L, setLookup, typeId);
            LuaAPI.lua_pcall(L, 3, 1, 0);
            LuaAPI.lua_rawset(L, cls + 1);

            LuaAPI.lua_pushvalue(L, cls + 1);
            LuaAPI.lua_setmetatable(L, cls);
            LuaAPI.lua_settop(L, cls - 1);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.xlua_pushcsfunction(L, func);
            LuaAPI.lua_rawset(L, idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            translator.Push(L, obj);
            LuaAPI.lua_rawset(L, idx);
        }

        /// <summary>Puts every named value of the enum into the class table being registered.</summary>
        public static void RegisterEnumType(IntPtr L, Type type)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            foreach (string name in Enum.GetNames(type))
            {
                RegisterObject(L, translator, CLS_IDX, name, Enum.Parse(type, name));
            }
        }

        /// <summary>Pushes the type's class table, registering the type first if this state has not met it.</summary>
        public static void LoadCSTable(IntPtr L, Type type)
        {
            int typeId = ObjectTranslator.IdOf(type);
            LuaAPI.PushRegistryField(L, "xlua_cls");
            if (LuaAPI.lua_rawgeti(L, -1, typeId) == LuaTypes.LUA_TNIL)
            {
                LuaAPI.lua_pop(L, 1);
                ObjectTranslatorPool.Instance.Find(L).getTypeId(L, type, out _);
                LuaAPI.lua_rawgeti(L, -1, typeId);
            }
            LuaAPI.lua_remove(L, -2);
        }

        /// <summary>Pushes field_name of the table at idx (raw) and tells whether it is set.</summary>
        public static bool LoadField(IntPtr L, int idx, string field_name)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, field_name);
            LuaAPI.lua_rawget(L, idx);
            return !LuaAPI.lua_isnil(L, -1);
        }

        /// <summary>Puts the class table at cls under CS by the type's full name.</summary>
        private static void SetCSTable(IntPtr L, Type type, int cls)
        {
            if (type.IsGenericType || type.IsArray || type.FullName == null)
            {
                return;
            }
            if (type.IsNested)
            {
                LoadCSTable(L, type.DeclaringType);
                LuaAPI.lua_pop(L, 1);
            }
            LuaAPI.PushRegistryField(L, "xlua_setcs");
            LuaAPI.lua_pushstring(L, type.FullName);
            LuaAPI.lua_pushvalue(L, cls);
            LuaAPI.lua_pcall(L, 2, 0, 0);
        }

        private static void PushFunction(IntPtr L, lua_CSFunction f, long extra)
        {
            if (f == null)
            {
                LuaAPI.lua_pushnil(L);
            }
            else
            {
                LuaAPI.xlua_pushcsfunction(L, f, extra);
            }
        }

        private static void SetDefault(IntPtr L, int meta, string name, lua_CSFunction f)
        {
            LuaAPI.lua_pushstring(L, name);
            if (LuaAPI.lua_rawget(L, meta) == LuaTypes.LUA_TNIL)
            {
                LuaAPI.lua_pushstring(L, name);
                LuaAPI.xlua_pushcsfunction(L, f);
                LuaAPI.lua_rawset(L, meta);
            }
            LuaAPI.lua_pop(L, 1);
        }

        private static bool s_ReferencesLoaded;

        /// <summary>The type of that full name in the loaded assemblies (and the ones they reference), or null.</summary>
        public static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            if (s_ReferencesLoaded)
            {
                return null;
            }
            s_ReferencesLoaded = true;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
                {
                    try
                    {
                        Assembly.Load(reference);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return FindType(name);
        }
    }
}
