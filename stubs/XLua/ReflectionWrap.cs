// Stand-in for the Lua binding runtime's reflection fallback: a type with no generated wrapper reaches Lua through reflection, member by member as Lua first asks for it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal static class ReflectionWrap
    {
        private sealed class MethodGroup
        {
            public Type Type;
            public string Name;
            public MethodBase[] Methods;
            public bool Static;
            public bool Constructor;
        }

        private sealed class Member
        {
            public Type Type;
            public MemberInfo Info;
            public bool Static;
        }

        private const int None = 0, Methods = 1, Value = 2, Event = 3, Literal = 4, Nested = 5;

        static readonly List<object> s_Members = new List<object> { null };
        static readonly Dictionary<(Type, string, bool), (int kind, int id)> s_Found = new Dictionary<(Type, string, bool), (int, int)>();

        static readonly lua_CSFunction s_ObjGet = ObjGet, s_ObjSet = ObjSet, s_ClsGet = ClsGet, s_ClsSet = ClsSet;
        static readonly lua_CSFunction s_Call = Call, s_GetValue = GetValue, s_SetValue = SetValue, s_EventOp = EventOp, s_CastFrom = CastFrom;

        static readonly (string op, string meta)[] s_Operators =
        {
            ("op_Addition", "__add"), ("op_Subtraction", "__sub"), ("op_Multiply", "__mul"), ("op_Division", "__div"),
            ("op_Modulus", "__mod"), ("op_UnaryNegation", "__unm"), ("op_Equality", "__eq"), ("op_LessThan", "__lt"),
            ("op_LessThanOrEqual", "__le")
        };

        /// <summary>Builds the type's metatable and class table: operators and calls at once, other members on first use.</summary>
        internal static void Register(IntPtr L, Type type, ObjectTranslator translator)
        {
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
            SetMetas(L, type);
            Utils.EndObjectRegister(type, L, translator, null, null, null,
                type.IsArray ? StaticLuaCallbacks.ArrayIndexer : null, type.IsArray ? StaticLuaCallbacks.ArrayNewIndexer : null, s_ObjGet, s_ObjSet);

            lua_CSFunction creator = Creator(type, out long ctor);
            Utils.BeginClassRegister(type, L, creator, ctor, 0);
            LuaAPI.lua_createtable(L, 0, 0);
            LuaAPI.lua_createtable(L, 0, 0);
            Utils.EndClassRegister(type, L, null, s_ClsGet, s_ClsSet);
        }

        // What a generated wrapper does not list is reached as for a type without one: these lookups
        // behind its indexers, the operators of SetMetas and the constructors of Creator.
        internal static lua_CSFunction ObjLookup => s_ObjGet;
        internal static lua_CSFunction ObjSetLookup => s_ObjSet;
        internal static lua_CSFunction ClsLookup => s_ClsGet;
        internal static lua_CSFunction ClsSetLookup => s_ClsSet;

        /// <summary>Puts the type's operators (and a delegate's call) in the object metatable being registered.</summary>
        internal static void SetMetas(IntPtr L, Type type)
        {
            foreach (var (op, meta) in s_Operators)
            {
                var (kind, id) = Find(type, op, true);
                if (kind == Methods)
                {
                    SetFunction(L, Utils.OBJ_META_IDX, meta, s_Call, id);
                }
            }
            if (ObjectTranslator.IsDelegate(type))
            {
                SetFunction(L, Utils.OBJ_META_IDX, "__call", s_Call, Find(type, "Invoke", false).id);
            }
        }

        /// <summary>The call that creates the type from Lua and its upvalue, or null when Lua may not create it.</summary>
        internal static lua_CSFunction Creator(Type type, out long ctor)
        {
            bool creatable = !type.IsAbstract && !type.IsInterface && !ObjectTranslator.IsDelegate(type) && (type.IsValueType || type.GetConstructors().Length > 0);
            ctor = creatable ? Find(type, ".ctor", true).id : 0;
            return creatable ? s_Call : null;
        }

        static void SetFunction(IntPtr L, int idx, string name, lua_CSFunction f, int id)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.xlua_pushcsfunction(L, f, id);
            LuaAPI.lua_rawset(L, idx);
        }

        /// <summary>What name is on the type (with the base types): methods, a field or property, an event, a constant or a nested type.</summary>
        static (int kind, int id) Find(Type type, string name, bool isStatic)
        {
            lock (s_Members)
            {
                if (!s_Found.TryGetValue((type, name, isStatic), out var found))
                {
                    found = Resolve(type, name, isStatic);
                    s_Found[(type, name, isStatic)] = found;
                }
                return found;
            }
        }

        static (int kind, int id) Resolve(Type type, string name, bool isStatic)
        {
            if (name == ".ctor")
            {
                return (Methods, Add(new MethodGroup { Type = type, Name = name, Methods = type.GetConstructors(), Static = true, Constructor = true }));
            }
            // Only public members are looked up here; in xLua, a type passed to
            // xlua.private_accessible also exposes its non-public members to Lua.
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            List<MethodBase> methods = type.GetMethods(flags).Where(m => m.Name == name && !m.ContainsGenericParameters).Cast<MethodBase>().ToList();
            for (Type t = type; t != null && !isStatic; t = t.BaseType)
            {
                if (InternalGlobals.extensionMethodMap != null && InternalGlobals.extensionMethodMap.TryGetValue(t, out IEnumerable<MethodInfo> extensions))
                {
                    methods.AddRange(extensions.Where(m => m.Name == name));
                }
            }
            if (methods.Count > 0)
            {
                return (Methods, Add(new MethodGroup { Type = type, Name = name, Methods = methods.ToArray(), Static = isStatic }));
            }
            MemberInfo member = (MemberInfo)type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0)
                ?? (MemberInfo)type.GetField(name, flags) ?? type.GetEvent(name, flags);
            if (member != null)
            {
                int kind = member is EventInfo ? Event : member is FieldInfo field && field.IsLiteral ? Literal : Value;
                return (kind, Add(new Member { Type = type, Info = member, Static = isStatic }));
            }
            Type nested = isStatic ? type.GetNestedType(name, BindingFlags.Public) : null;
            return nested != null ? (Nested, Add(nested)) : (None, 0);
        }

        static int Add(object member)
        {
            s_Members.Add(member);
            return s_Members.Count - 1;
        }

        static object Upvalue(IntPtr L)
        {
            lock (s_Members)
            {
                return s_Members[(int)LuaAPI.xlua_upvalue(L, 2)];
            }
        }

        static Type UpvalueType(IntPtr L) => ObjectTranslator.TypeOf((int)LuaAPI.xlua_upvalue(L, 2));

        /// <summary>The object the member is called on: stack slot 1, a C# object or a value copied out of its userdata.</summary>
        static object Self(IntPtr L, Type type, ObjectTranslator translator)
        {
            object o = translator.FastGetCSObj(L, 1);
            if (o == null && LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TUSERDATA)
            {
                o = translator.GetObject(L, 1, type);
            }
            return type.IsInstanceOfType(o) ? o : null;
        }

        // ---- lookups behind the indexers: they push (kind, value) for the Lua side to keep ----

        static int ObjGet(IntPtr L)
        {
            Type type = UpvalueType(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
            {
                var (kind, id) = Find(type, LuaAPI.lua_tostring(L, 2), false);
                if (kind == None)
                {
                    return 0;
                }
                LuaAPI.lua_pushinteger(L, kind == Value ? 2 : 1);
                LuaAPI.xlua_pushcsfunction(L, kind == Methods ? s_Call : kind == Value ? s_GetValue : s_EventOp, id);
                return 2;
            }
            PropertyInfo indexer = Indexer(L, type, translator, false);
            if (indexer == null)
            {
                return 0;
            }
            object key = translator.GetObject(L, 2, indexer.GetIndexParameters()[0].ParameterType);
            LuaAPI.lua_pushinteger(L, 3);
            translator.Push(L, indexer.GetValue(Self(L, type, translator), new[] { key }));
            return 2;
        }

        static int ObjSet(IntPtr L)
        {
            Type type = UpvalueType(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
            {
                var (kind, id) = Find(type, LuaAPI.lua_tostring(L, 2), false);
                if (kind != Value)
                {
                    return 0;
                }
                LuaAPI.lua_pushinteger(L, 2);
                LuaAPI.xlua_pushcsfunction(L, s_SetValue, id);
                return 2;
            }
            PropertyInfo indexer = Indexer(L, type, translator, true);
            if (indexer == null || !translator.Assignable(L, 3, indexer.PropertyType))
            {
                return 0;
            }
            object self = Self(L, type, translator);
            object key = translator.GetObject(L, 2, indexer.GetIndexParameters()[0].ParameterType);
            indexer.SetValue(self, translator.GetObject(L, 3, indexer.PropertyType), new[] { key });
            LuaAPI.lua_pushinteger(L, 3);
            return 1;
        }

        static PropertyInfo Indexer(IntPtr L, Type type, ObjectTranslator translator, bool write)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.GetIndexParameters().Length == 1
                && (write ? p.CanWrite : p.CanRead) && translator.Assignable(L, 2, p.GetIndexParameters()[0].ParameterType));
        }

        static int ClsGet(IntPtr L)
        {
            Type type = UpvalueType(L);
            if (LuaAPI.lua_type(L, 1) != LuaTypes.LUA_TSTRING)
            {
                return 0;
            }
            string name = LuaAPI.lua_tostring(L, 1);
            if (type.IsEnum && name == "__CastFrom")
            {
                LuaAPI.lua_pushinteger(L, 1);
                LuaAPI.xlua_pushcsfunction(L, s_CastFrom, ObjectTranslator.IdOf(type));
                return 2;
            }
            var (kind, id) = Find(type, name, true);
            LuaAPI.lua_pushinteger(L, kind == Value ? 2 : 1);
            switch (kind)
            {
                case Methods:
                case Value:
                case Event:
                    LuaAPI.xlua_pushcsfunction(L, kind == Methods ? s_Call : kind == Value ? s_GetValue : s_EventOp, id);
                    return 2;
                case Literal:
                    ObjectTranslatorPool.Instance.Find(L).Push(L, ((FieldInfo)((Member)Upvalue(id)).Info).GetValue(null));
                    return 2;
                case Nested:
                    Utils.LoadCSTable(L, (Type)Upvalue(id));
                    return 2;
                default:
                    return 0;
            }
        }

        static int ClsSet(IntPtr L)
        {
            var (kind, id) = LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING ? Find(UpvalueType(L), LuaAPI.lua_tostring(L, 1), true) : (None, 0);
            if (kind != Value)
            {
                return 0;
            }
            LuaAPI.lua_pushinteger(L, 2);
            LuaAPI.xlua_pushcsfunction(L, s_SetValue, id);
            return 2;
        }

        static object Upvalue(int id)
        {
            lock (s_Members)
            {
                return s_Members[id];
            }
        }

        // ---- the members themselves ----

        /// <summary>Calls the first method (or constructor) of the group whose parameters take the Lua arguments; out and ref values come back after the result.</summary>
        static int Call(IntPtr L)
        {
            MethodGroup group = (MethodGroup)Upvalue(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int top = group.Name == "op_UnaryNegation" ? 1 : LuaAPI.lua_gettop(L);
            if (group.Constructor && top == 1 && group.Type.IsValueType)
            {
                translator.Push(L, Activator.CreateInstance(group.Type));
                return 1;
            }
            object self = group.Static ? null : Self(L, group.Type, translator);
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (MethodBase method in group.Methods)
                {
                    if (!group.Static && !method.IsStatic && self == null)
                    {
                        continue;
                    }
                    int first = group.Constructor ? 2 : group.Static || method.IsStatic ? 1 : 2;
                    object[] args = Match(L, translator, method, first, top, pass == 1);
                    if (args == null)
                    {
                        continue;
                    }
                    object result = group.Constructor ? ((ConstructorInfo)method).Invoke(args) : method.Invoke(self, args);
                    if (self != null && group.Type.IsValueType)
                    {
                        translator.Update(L, 1, self);
                    }
                    int n = 0;
                    if (group.Constructor || ((MethodInfo)method).ReturnType != typeof(void))
                    {
                        translator.Push(L, result);
                        n++;
                    }
                    ParameterInfo[] parameters = method.GetParameters();
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].ParameterType.IsByRef)
                        {
                            translator.Push(L, args[i]);
                            n++;
                        }
                    }
                    return n;
                }
            }
            return LuaAPI.luaL_error(L, "invalid arguments to " + group.Type.FullName + "." + group.Name + "!");
        }

        /// <summary>
        /// The arguments from stack slot first on, converted, when they fit the method; else null.
        /// The first pass takes exact counts only, the loose one also defaults and params arrays.
        /// </summary>
        static object[] Match(IntPtr L, ObjectTranslator translator, MethodBase method, int first, int top, bool loose)
        {
            ParameterInfo[] parameters = method.GetParameters();
            for (int pass = 0; pass < 2; pass++)
            {
                object[] args = pass == 0 ? null : new object[parameters.Length];
                int slot = first;
                for (int i = 0; i < parameters.Length; i++)
                {
                    ParameterInfo p = parameters[i];
                    Type type = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                    if (p.IsOut)
                    {
                        continue;
                    }
                    if (loose && i == parameters.Length - 1 && p.IsDefined(typeof(ParamArrayAttribute)))
                    {
                        Type element = type.GetElementType();
                        Array rest = Array.CreateInstance(element, Math.Max(0, top - slot + 1));
                        for (int j = 0; slot <= top; slot++, j++)
                        {
                            if (args == null && !translator.Assignable(L, slot, element))
                            {
                                return null;
                            }
                            rest.SetValue(args == null ? null : translator.GetObject(L, slot, element), j);
                        }
                        if (args != null)
                        {
                            args[i] = rest;
                        }
                        continue;
                    }
                    if (slot > top)
                    {
                        if (loose && p.HasDefaultValue)
                        {
                            if (args != null)
                            {
                                args[i] = p.DefaultValue;
                            }
                            continue;
                        }
                        return null;
                    }
                    if (args == null && !translator.Assignable(L, slot, type))
                    {
                        return null;
                    }
                    if (args != null)
                    {
                        args[i] = translator.GetObject(L, slot, type);
                    }
                    slot++;
                }
                if (slot <= top)
                {
                    return null;
                }
                if (args != null)
                {
                    return args;
                }
            }
            return null;
        }

        static int GetValue(IntPtr L)
        {
            Member member = (Member)Upvalue(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object self = member.Static ? null : Self(L, member.Type, translator);
            if (!member.Static && self == null)
            {
                return LuaAPI.luaL_error(L, "invalid object for " + member.Type.FullName + "." + member.Info.Name);
            }
            translator.Push(L, member.Info is FieldInfo field ? field.GetValue(self) : ((PropertyInfo)member.Info).GetValue(self));
            return 1;
        }

        static int SetValue(IntPtr L)
        {
            Member member = (Member)Upvalue(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int slot = member.Static ? 1 : 2;
            object self = member.Static ? null : Self(L, member.Type, translator);
            FieldInfo field = member.Info as FieldInfo;
            Type type = field != null ? field.FieldType : ((PropertyInfo)member.Info).PropertyType;
            if (!member.Static && self == null || !translator.Assignable(L, slot, type))
            {
                return LuaAPI.luaL_error(L, "invalid value for " + member.Type.FullName + "." + member.Info.Name);
            }
            object value = translator.GetObject(L, slot, type);
            if (field != null)
            {
                field.SetValue(self, value);
            }
            else
            {
                ((PropertyInfo)member.Info).SetValue(self, value);
            }
            if (self != null && member.Type.IsValueType)
            {
                translator.Update(L, 1, self);
            }
            return 0;
        }

        /// <summary>obj:Event('+', f) adds the Lua function as a handler, obj:Event('-', f) removes it.</summary>
        static int EventOp(IntPtr L)
        {
            Member member = (Member)Upvalue(L);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            EventInfo info = (EventInfo)member.Info;
            int slot = member.Static ? 1 : 2;
            object self = member.Static ? null : Self(L, member.Type, translator);
            string op = LuaAPI.lua_tostring(L, slot);
            Delegate handler = translator.GetDelegate(L, slot + 1, info.EventHandlerType);
            if (!member.Static && self == null || handler == null || op != "+" && op != "-")
            {
                return LuaAPI.luaL_error(L, "invalid arguments to event " + member.Type.FullName + "." + info.Name);
            }
            if (op == "+")
            {
                info.AddEventHandler(self, handler);
            }
            else
            {
                info.RemoveEventHandler(self, handler);
            }
            return 0;
        }

        static int CastFrom(IntPtr L)
        {
            ObjectTranslatorPool.Instance.Find(L).TranslateToEnumToTop(L, UpvalueType(L), 1);
            return 1;
        }
    }
}
