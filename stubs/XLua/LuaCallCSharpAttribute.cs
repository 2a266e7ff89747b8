// Stand-in for the Lua binding runtime's XLua.LuaCallCSharp attribute: marks types and members that Lua calls.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Delegate | AttributeTargets.Constructor | AttributeTargets.Event)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute()
        {
        }
    }
}
