/*
 * Exposes the FairyGUI BlendMode enum to Lua as a class table with thirteen named constants and a
 * __CastFrom converter. __Register binds to one Lua state through that state's translator. It
 * leaves the instance side empty, then opens the class table, adds the constants and the
 * converter, and closes it. All class fields must be registered between the Begin and End calls.
 * __CastFrom reads stack slot 1 and branches on its Lua type. A number is cast to the enum, and a
 * string is matched against the member names in registration order. Anything else raises a Lua
 * error. On success exactly one value is returned.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FairyGUIBlendModeWrap
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(FairyGUI.BlendMode);
			// Every count is zero and every handler passed to EndObjectRegister is null, so
			// BlendMode values carry no methods or properties from this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 14 equals the thirteen constants below plus __CastFrom.
            Utils.BeginClassRegister(type, L, null, 14, 0, 0);
			// Each name maps to its C# value. CLS_IDX is the class table counted from the stack top.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Normal", FairyGUI.BlendMode.Normal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", FairyGUI.BlendMode.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Add", FairyGUI.BlendMode.Add);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Multiply", FairyGUI.BlendMode.Multiply);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Screen", FairyGUI.BlendMode.Screen);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Erase", FairyGUI.BlendMode.Erase);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Mask", FairyGUI.BlendMode.Mask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Below", FairyGUI.BlendMode.Below);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Off", FairyGUI.BlendMode.Off);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "One_OneMinusSrcAlpha", FairyGUI.BlendMode.One_OneMinusSrcAlpha);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Custom1", FairyGUI.BlendMode.Custom1);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Custom2", FairyGUI.BlendMode.Custom2);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Custom3", FairyGUI.BlendMode.Custom3);
			
			
			// __CastFrom is stored as a field of the class table next to the constants, not on
			// individual values.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			// Pairs with BeginClassRegister above, so every class field has to be registered
			// before this call.
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		/// <summary>
		/// Marks a static function with the lua_CSFunction shape: it takes the state and returns
		/// how many results it left on the stack. The attribute lets native code call it where
		/// managed methods are compiled ahead of time.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			// The callback is static and holds no reference to a translator, so it looks one up
			// from the state on every call.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// Only slot 1 is read. A numeric string such as "3" has Lua type string, so it takes
			// the name branch and fails there rather than being read as a number.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The cast has no range check. An integer such as 99 becomes a BlendMode value
				// that has no registered name.
				translator.PushFairyGUIBlendMode(L, (FairyGUI.BlendMode)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Each level tests one name and drops into the next level on a mismatch. The first
				// match pushes its value. "Custom3" is the last name, reached only after twelve
				// failed tests, thirteen comparisons in all.
				if (!LuaAPI.xlua_is_eq_str(L, 1, "Normal"))
                {
                    if (!LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    {
                        if (!LuaAPI.xlua_is_eq_str(L, 1, "Add"))
                        {
                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Multiply"))
                            {
                                if (!LuaAPI.xlua_is_eq_str(L, 1, "Screen"))
                                {
                                    if (!LuaAPI.xlua_is_eq_str(L, 1, "Erase"))
                                    {
                                        if (!LuaAPI.xlua_is_eq_str(L, 1, "Mask"))
                                        {
                                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Below"))
                                            {
                                                if (!LuaAPI.xlua_is_eq_str(L, 1, "Off"))
                                                {
                                                    if (!LuaAPI.xlua_is_eq_str(L, 1, "One_OneMinusSrcAlpha"))
                                                    {
                                                        if (!LuaAPI.xlua_is_eq_str(L, 1, "Custom1"))
                                                        {
                                                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Custom2"))
                                                            {
                                                                if (!LuaAPI.xlua_is_eq_str(L, 1, "Custom3"))
                                                                {
                                                                    // Reached when the string matches none of the
                                                                    // thirteen names. luaL_error raises a Lua error and
                                                                    // does not return normally; the return statement
                                                                    // only satisfies the int signature.
                                                                    return LuaAPI.luaL_error(L, "invalid string for FairyGUI.BlendMode!");
                                                                }
                                                                translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Custom3);
                                                            }
                                                            else
                                                            {
                                                                translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Custom2);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Custom1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.One_OneMinusSrcAlpha);
                                                    }
                                                }
                                                else
                                                {
                                                    translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Off);
                                                }
                                            }
                                            else
                                            {
                                                translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Below);
                                            }
                                        }
                                        else
                                        {
                                            translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Mask);
                                        }
                                    }
                                    else
                                    {
                                        translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Erase);
                                    }
                                }
                                else
                                {
                                    translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Screen);
                                }
                            }
                            else
                            {
                                translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Multiply);
                            }
                        }
                        else
                        {
                            translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Add);
                        }
                    }
                    else
                    {
                        translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.None);
                    }
                }
                else
                {
                    translator.PushFairyGUIBlendMode(L, FairyGUI.BlendMode.Normal);
                }
            }
			
			else
			{
				// Nil, booleans, tables and every other type that is neither number nor string end
				// up here.
				return LuaAPI.luaL_error(L, "invalid lua type for FairyGUI.BlendMode! Expect number or string, got + " + lua_type);
			}
            // Tells Lua that one result, the enum value pushed by the branch that ran, is on the
            // stack.
            return 1;
        }
		
		
		
    }
}
