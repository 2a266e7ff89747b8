// Stand-in for the Lua binding runtime's ObjectTranslator and ObjectTranslatorPool: carries C# values to and from one Lua state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public delegate void GetFunc<T>(IntPtr L, int idx, out T val);

    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance { get; } = new ObjectTranslatorPool();

        private readonly Dictionary<IntPtr, ObjectTranslator> m_Translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator translator) => m_Translators[L] = translator;

        internal void Remove(IntPtr L) => m_Translators.Remove(L);

        /// <summary>The translator of the state L belongs to; a coroutine's state is found by its main thread.</summary>
        public ObjectTranslator Find(IntPtr L)
        {
            if (m_Translators.TryGetValue(L, out ObjectTranslator translator))
            {
                return translator;
            }
            LuaAPI.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, 1);
            IntPtr main = LuaAPI.lua_tothread(L, -1);
            LuaAPI.lua_pop(L, 1);
            m_Translators.TryGetValue(main, out translator);
            return translator;
        }
    }

    /// <summary>Converts a Lua value to a C# type; null when it cannot.</summary>
    public class ObjectCasters
    {
        private readonly ObjectTranslator m_Translator;
        private readonly Dictionary<Type, ObjectCast> m_Casters = new Dictionary<Type, ObjectCast>();

        public ObjectCasters(ObjectTranslator translator) => m_Translator = translator;

        public ObjectCast GetCaster(Type type)
        {
            if (!m_Casters.TryGetValue(type, out ObjectCast caster))
            {
                caster = (L, idx, target) => m_Translator.Convert(L, idx, type);
                m_Casters[type] = caster;
            }
            return caster;
        }
    }

    public class ObjectTranslator
    {
        // Type ids are the same in every state, so generated code may keep them in statics.
        static readonly List<Type> s_Types = new List<Type> { null };
        static readonly Dictionary<Type, int> s_TypeIds = new Dictionary<Type, int>();

        internal readonly LuaEnv luaEnv;
        public readonly ObjectCasters objectCasters;

        private readonly List<object> m_Objects = new List<object>();
        private readonly Stack<int> m_FreeHandles = new Stack<int>();
        private readonly Dictionary<object, int> m_ReverseMap = new Dictionary<object, int>(new ObjectComparer());
        private readonly HashSet<int> m_LoadedTypes = new HashSet<int>();
        private readonly Dictionary<Type, Action<IntPtr>> m_DelayWraps = new Dictionary<Type, Action<IntPtr>>();
        private readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> m_BridgeCreators = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();
        private readonly Dictionary<Type, Action<IntPtr, object>> m_Pushers = new Dictionary<Type, Action<IntPtr, object>>();
        private readonly Dictionary<Type, Func<IntPtr, int, object>> m_Getters = new Dictionary<Type, Func<IntPtr, int, object>>();
        private readonly Dictionary<Type, Delegate> m_TypedGetters = new Dictionary<Type, Delegate>();
        private readonly Dictionary<Type, Action<IntPtr, int, object>> m_Updaters = new Dictionary<Type, Action<IntPtr, int, object>>();
        private readonly Dictionary<(IntPtr, Type), Delegate> m_Delegates = new Dictionary<(IntPtr, Type), Delegate>();

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            objectCasters = new ObjectCasters(this);
        }

        internal static int IdOf(Type type)
        {
            lock (s_Types)
            {
                if (!s_TypeIds.TryGetValue(type, out int id))
                {
                    id = s_Types.Count;
                    s_Types.Add(type);
                    s_TypeIds.Add(type, id);
                }
                return id;
            }
        }

        internal static Type TypeOf(int id)
        {
            lock (s_Types)
            {
                return id > 0 && id < s_Types.Count ? s_Types[id] : null;
            }
        }

        /// <summary>Lets the generated wrapper build the type's tables the first time Lua needs the type.</summary>
        public void DelayWrapLoader(Type type, Action<IntPtr> loader) => m_DelayWraps[type] = loader;

        /// <summary>Lets a Lua table stand where C# expects the interface.</summary>
        public void AddInterfaceBridgeCreator(Type type, Func<int, LuaEnv, LuaBase> creator) => m_BridgeCreators[type] = creator;

        /// <summary>Every push, get and in-place update of T goes through these from now on.</summary>
        public void RegisterPushAndGetAndUpdate<T>(Action<IntPtr, T> push, GetFunc<T> get, Action<IntPtr, int, T> update)
        {
            m_Pushers[typeof(T)] = (L, o) => push(L, (T)o);
            m_TypedGetters[typeof(T)] = get;
            m_Getters[typeof(T)] = (L, idx) =>
            {
                get(L, idx, out T v);
                return v;
            };
            m_Updaters[typeof(T)] = (L, idx, o) => update(L, idx, (T)o);
        }

        /// <summary>The type's id; its metatable and class table are built in this state the first time.</summary>
        public int getTypeId(IntPtr L, Type type, out bool is_first)
        {
            int id = IdOf(type);
            is_first = m_LoadedTypes.Add(id);
            if (is_first)
            {
                int top = LuaAPI.lua_gettop(L);
                LuaAPI.lua_checkstack(L, 20);
                if (m_DelayWraps.TryGetValue(type, out Action<IntPtr> loader))
                {
                    loader(L);
                }
                else
                {
                    ReflectionWrap.Register(L, type, this);
                }
                LuaAPI.lua_settop(L, top);
            }
            return id;
        }

        // ---- C# to Lua ----

        public void Push(IntPtr L, object o)
        {
            if (o == null)
            {
                LuaAPI.lua_pushnil(L);
                return;
            }
            Type type = o.GetType();
            if (m_Pushers.TryGetValue(type, out Action<IntPtr, object> push))
            {
                push(L, o);
                return;
            }
            if (!type.IsEnum)
            {
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.String:
                        LuaAPI.lua_pushstring(L, (string)o);
                        return;
                    case TypeCode.Boolean:
                        LuaAPI.lua_pushboolean(L, (bool)o);
                        return;
                    case TypeCode.Char:
                    case TypeCode.SByte:
                    case TypeCode.Byte:
                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                        // A ulong above long.MaxValue makes Convert.ToInt64 throw
                        // OverflowException here, unlike xLua, which pushes the same 64 bits as a
                        // Lua integer.
                        LuaAPI.lua_pushinteger(L, System.Convert.ToInt64(o));
                        return;
                    case TypeCode.Single:
                    case TypeCode.Double:
                    case TypeCode.Decimal:
                        // A decimal is pushed as a Lua float through double, so digits beyond
                        // double precision are dropped, unlike xLua, which pushes a decimal as a
                        // userdata holding the whole value.
                        LuaAPI.lua_pushnumber(L, System.Convert.ToDouble(o));
                        return;
                }
            }
            if (o is LuaBase luaBase)
            {
                luaBase.push(L);
            }
            else if (o is IntPtr ptr)
            {
                LuaAPI.lua_pushlightuserdata(L, ptr);
            }
            else
            {
                PushObject(L, o);
            }
        }

        /// <summary>A userdata holding a handle to o; a reference (or an enum value) pushed again gives the same userdata.</summary>
        private void PushObject(IntPtr L, object o)
        {
            Type type = o.GetType();
            bool cached = !type.IsValueType || type.IsEnum;
            if (cached && m_ReverseMap.TryGetValue(o, out int handle))
            {
                LuaAPI.PushRegistryField(L, "xlua_cache");
                if (LuaAPI.lua_rawgeti(L, -1, handle) == LuaTypes.LUA_TUSERDATA)
                {
                    LuaAPI.lua_remove(L, -2);
                    return;
                }
                LuaAPI.lua_pop(L, 2);
            }
            int id = getTypeId(L, type, out _);
            if (m_FreeHandles.Count > 0)
            {
                handle = m_FreeHandles.Pop();
                m_Objects[handle] = o;
            }
            else
            {
                handle = m_Objects.Count;
                m_Objects.Add(o);
            }
            IntPtr block = LuaAPI.lua_newuserdatauv(L, (UIntPtr)4, 0);
            Marshal.WriteInt32(block, handle);
            LuaAPI.PushMeta(L, id);
            LuaAPI.lua_setmetatable(L, -2);
            if (cached)
            {
                m_ReverseMap[o] = handle;
                LuaAPI.PushRegistryField(L, "xlua_cache");
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawseti(L, -2, handle);
                LuaAPI.lua_pop(L, 1);
            }
        }

        /// <summary>Called when Lua collects an object's userdata.</summary>
        internal void ReleaseHandle(int handle)
        {
            if (handle >= m_Objects.Count || m_Objects[handle] == null)
            {
                return;
            }
            object o = m_Objects[handle];
            m_Objects[handle] = null;
            m_FreeHandles.Push(handle);
            if (m_ReverseMap.TryGetValue(o, out int h) && h == handle)
            {
                m_ReverseMap.Remove(o);
            }
        }

        /// <summary>Writes a value-type object back into the userdata at index, where T has an update function.</summary>
        internal void Update(IntPtr L, int index, object o)
        {
            if (m_Updaters.TryGetValue(o.GetType(), out Action<IntPtr, int, object> update))
            {
                update(L, index, o);
            }
        }

        // ---- Lua to C# ----

        /// <summary>The C# object held by the userdata at index, or null.</summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            if (LuaAPI.xlua_gettypeid(L, index) == -1)
            {
                return null;
            }
            int handle = Marshal.ReadInt32(LuaAPI.lua_touserdata(L, index));
            return handle >= 0 && handle < m_Objects.Count ? m_Objects[handle] : null;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            if (m_TypedGetters.TryGetValue(typeof(T), out Delegate get))
            {
                ((GetFunc<T>)get)(L, index, out v);
                return;
            }
            v = (T)GetObject(L, index, typeof(T));
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            index = LuaAPI.lua_absindex(L, index);
            if (m_Getters.TryGetValue(type, out Func<IntPtr, int, object> get))
            {
                return get(L, index);
            }
            return objectCasters.GetCaster(type)(L, index, null);
        }

        public T[] GetParams<T>(IntPtr L, int index)
        {
            T[] values = new T[Math.Max(0, LuaAPI.lua_gettop(L) - index + 1)];
            for (int i = 0; i < values.Length; i++)
            {
                Get(L, index + i, out values[i]);
            }
            return values;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class => GetDelegate(L, index, typeof(T)) as T;

        /// <summary>A delegate of type calling the Lua function at index; one function gives one delegate per type, so it can be removed from events again.</summary>
        internal Delegate GetDelegate(IntPtr L, int index, Type type)
        {
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TFUNCTION:
                    var key = (LuaAPI.lua_topointer(L, index), type);
                    if (!m_Delegates.TryGetValue(key, out Delegate d))
                    {
                        d = DelegateBridge.Create(type, new LuaFunction(Reference(L, index), luaEnv));
                        m_Delegates[key] = d;
                    }
                    return d;
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index) as Delegate;
                default:
                    return null;
            }
        }

        /// <summary>Pushes the enum value named or numbered at idx.</summary>
        public void TranslateToEnumToTop(IntPtr L, Type type, int idx)
        {
            switch (LuaAPI.lua_type(L, idx))
            {
                case LuaTypes.LUA_TNUMBER:
                    Push(L, Enum.ToObject(type, LuaAPI.xlua_tointeger(L, idx)));
                    break;
                case LuaTypes.LUA_TSTRING:
                    Push(L, Enum.Parse(type, LuaAPI.lua_tostring(L, idx)));
                    break;
                default:
                    throw new ArgumentException("invalid lua value for enum " + type);
            }
        }

        public bool Assignable<T>(IntPtr L, int index) => Assignable(L, index, typeof(T));

        /// <summary>Whether the Lua value at index converts to type.</summary>
        public bool Assignable(IntPtr L, int index, Type type)
        {
            if (type == typeof(object))
            {
                return true;
            }
            Type u = Nullable.GetUnderlyingType(type) ?? type;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return !type.IsValueType || u != type;
                case LuaTypes.LUA_TNUMBER:
                    return u.IsEnum || IsNumber(u) && (!IsInteger(u) || LuaAPI.lua_isinteger(L, index) != 0 || Math.Floor(LuaAPI.lua_tonumber(L, index)) == LuaAPI.lua_tonumber(L, index));
                case LuaTypes.LUA_TSTRING:
                    return u == typeof(string) || u == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN:
                    return u == typeof(bool);
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    if (o != null)
                    {
                        return u.IsInstanceOfType(o);
                    }
                    Type stored = TypeOf(LuaAPI.xlua_gettypeid(L, index));
                    return stored != null && m_Getters.ContainsKey(stored) && u.IsAssignableFrom(stored);
                case LuaTypes.LUA_TTABLE:
                    // Tables convert only to LuaTable, types with a registered getter, arrays,
                    // List<T> and bridged interfaces, so a plain class, struct or Dictionary
                    // parameter never matches a table here, while xLua accepts a table for those.
                    return type == typeof(LuaTable) || !u.IsEnum && m_Getters.ContainsKey(u) || u.IsArray || IsList(u) || m_BridgeCreators.ContainsKey(type);
                case LuaTypes.LUA_TFUNCTION:
                    return type == typeof(LuaFunction) || IsDelegate(type);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return u == typeof(IntPtr);
                default:
                    return false;
            }
        }

        /// <summary>The conversion behind the casters: the Lua value at index as type, or null.</summary>
        internal object Convert(IntPtr L, int index, Type type)
        {
            index = LuaAPI.lua_absindex(L, index);
            Type u = Nullable.GetUnderlyingType(type) ?? type;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNUMBER:
                    bool isInteger = LuaAPI.lua_isinteger(L, index) != 0;
                    object number = isInteger ? LuaAPI.lua_tointegerx(L, index, IntPtr.Zero) : (object)LuaAPI.lua_tonumber(L, index);
                    if (u == typeof(object))
                    {
                        return number;
                    }
                    if (u.IsEnum)
                    {
                        return Enum.ToObject(u, (long)LuaAPI.lua_tonumber(L, index));
                    }
                    if (IsNumber(u))
                    {
                        return System.Convert.ChangeType(!isInteger && IsInteger(u) ? (long)(double)number : number, u);
                    }
                    return null;
                case LuaTypes.LUA_TSTRING:
                    string s = LuaAPI.lua_tostring(L, index);
                    return u == typeof(string) || u == typeof(object) ? s : u == typeof(byte[]) ? System.Text.Encoding.UTF8.GetBytes(s) : null;
                case LuaTypes.LUA_TBOOLEAN:
                    return u == typeof(bool) || u == typeof(object) ? LuaAPI.lua_toboolean(L, index) : (object)null;
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    if (o == null && m_Getters.TryGetValue(TypeOf(LuaAPI.xlua_gettypeid(L, index)) ?? typeof(void), out Func<IntPtr, int, object> unpack))
                    {
                        o = unpack(L, index);
                    }
                    return u.IsInstanceOfType(o) ? o : null;
                case LuaTypes.LUA_TTABLE:
                    if (type == typeof(LuaTable) || type == typeof(object))
                    {
                        return new LuaTable(Reference(L, index), luaEnv);
                    }
                    if (!u.IsEnum && m_Getters.TryGetValue(u, out Func<IntPtr, int, object> get))
                    {
                        return get(L, index);
                    }
                    if (u.IsArray || IsList(u))
                    {
                        return TableToList(L, index, u);
                    }
                    if (m_BridgeCreators.TryGetValue(type, out Func<int, LuaEnv, LuaBase> create))
                    {
                        return create(Reference(L, index), luaEnv);
                    }
                    // A table meant for a plain class or struct with no registered getter, or for
                    // a Dictionary, gives null here, unlike xLua, whose casters create the object
                    // and fill its public fields, or fill the dictionary, from the table's keys
                    // and values.
                    return null;
                case LuaTypes.LUA_TFUNCTION:
                    if (type == typeof(LuaFunction) || type == typeof(object))
                    {
                        return new LuaFunction(Reference(L, index), luaEnv);
                    }
                    return IsDelegate(type) ? GetDelegate(L, index, type) : null;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return u == typeof(IntPtr) || u == typeof(object) ? LuaAPI.lua_touserdata(L, index) : (object)null;
                default:
                    return null;
            }
        }

        private object TableToList(IntPtr L, int index, Type type)
        {
            Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            int n = (int)LuaAPI.lua_rawlen(L, index);
            IList list = type.IsArray ? Array.CreateInstance(element, n) : (IList)Activator.CreateInstance(type);
            for (int i = 0; i < n; i++)
            {
                LuaAPI.lua_rawgeti(L, index, i + 1);
                object item = GetObject(L, -1, element);
                LuaAPI.lua_pop(L, 1);
                if (type.IsArray)
                {
                    list[i] = item;
                }
                else
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>The values above index oldTop, read as types where given.</summary>
        internal object[] PopValues(IntPtr L, int oldTop, Type[] types = null)
        {
            object[] values = new object[LuaAPI.lua_gettop(L) - oldTop];
            for (int i = 0; i < values.Length; i++)
            {
                Type type = types != null && i < types.Length ? types[i] : typeof(object);
                values[i] = GetObject(L, oldTop + 1 + i, type);
            }
            return values;
        }

        private static int Reference(IntPtr L, int index)
        {
            LuaAPI.lua_pushvalue(L, index);
            return LuaAPI.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        }

        private static bool IsNumber(Type t) => t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t == typeof(decimal);

        private static bool IsInteger(Type t) => IsNumber(t) && t != typeof(float) && t != typeof(double) && t != typeof(decimal);

        private static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        internal static bool IsDelegate(Type t) => typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate);

        /// <summary>References compare by identity, enum values by value.</summary>
        private sealed class ObjectComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => a is Enum ? a.Equals(b) : ReferenceEquals(a, b);

            public int GetHashCode(object o) => o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
        }
    }

    /// <summary>Builds a delegate of a given type that calls a Lua function.</summary>
    internal static class DelegateBridge
    {
        static readonly MethodInfo s_Invoke = typeof(DelegateBridge).GetMethod(nameof(Invoke), BindingFlags.Static | BindingFlags.NonPublic);

        internal static Delegate Create(Type type, LuaFunction function)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            // Out and ref parameters are only read into the argument array and never written back,
            // and only the first Lua result is used, unlike xLua's delegate bridges, which fill
            // out and ref parameters from the further results.
            ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
            Expression call = Expression.Call(s_Invoke, Expression.Constant(function), Expression.Constant(invoke.ReturnType, typeof(Type)), args);
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(type, body, parameters).Compile();
        }

        static object Invoke(LuaFunction function, Type returnType, object[] args)
        {
            if (returnType == typeof(void))
            {
                function.Call(args);
                return null;
            }
            object[] results = function.Call(args, new[] { returnType });
            object result = results.Length > 0 ? results[0] : null;
            return result == null && returnType.IsValueType ? Activator.CreateInstance(returnType) : result;
        }
    }
}
