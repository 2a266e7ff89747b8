/*
 * Exposes the FairyGUI TweenPropType enum to Lua as a class table with eighteen named constants
 * and a __CastFrom converter. __Register binds to one Lua state through its translator, leaves the
 * instance side empty, then adds the constants and the converter between BeginClassRegister and
 * EndClassRegister. __CastFrom reads stack slot 1. A number is cast straight to the enum. A string
 * goes down a nested chain that tests each member name in registration order, and the first match
 * wins. Any other type, or a string that matches no name, raises a Lua error. On success exactly
 * one value is returned.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FairyGUITweenPropTypeWrap
    {
		public static void __Register(RealStatePtr L)
        {
			// Finds the translator bound to this Lua state; every registration below goes through
			// it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(FairyGUI.TweenPropType);
			// All counts are zero and every handler is null, so TweenPropType values get no
			// instance members from this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 19 equals the eighteen constants below plus __CastFrom.
            Utils.BeginClassRegister(type, L, null, 19, 0, 0);
			// CLS_IDX is the class table that BeginClassRegister left on the stack, counted from the
			// top. The stack must be back at the same depth after each registration, or later
			// lines would write into the wrong slot.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", FairyGUI.TweenPropType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "X", FairyGUI.TweenPropType.X);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Y", FairyGUI.TweenPropType.Y);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Z", FairyGUI.TweenPropType.Z);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "XY", FairyGUI.TweenPropType.XY);
            // Each constant is the C# enum value itself rather than a number typed here, so the
            // Lua table follows the enum's own numbering.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Position", FairyGUI.TweenPropType.Position);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Width", FairyGUI.TweenPropType.Width);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Height", FairyGUI.TweenPropType.Height);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Size", FairyGUI.TweenPropType.Size);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScaleX", FairyGUI.TweenPropType.ScaleX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScaleY", FairyGUI.TweenPropType.ScaleY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Scale", FairyGUI.TweenPropType.Scale);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Rotation", FairyGUI.TweenPropType.Rotation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RotationX", FairyGUI.TweenPropType.RotationX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RotationY", FairyGUI.TweenPropType.RotationY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Alpha", FairyGUI.TweenPropType.Alpha);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Progress", FairyGUI.TweenPropType.Progress);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Color", FairyGUI.TweenPropType.Color);
			
			
			// Stored as a field of the class table next to the constants, so Lua reaches the
			// converter through the enum's table.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			// Pairs with BeginClassRegister above, so all class fields have to be registered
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
			// The callback is static and holds no translator, so it looks one up from the state on
			// each call.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// Only slot 1 is read. A numeric string such as "5" has Lua type string, so it takes
			// the name branch and fails there rather than being read as a number.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			// Lua integers and floats both have type number, so both come through this branch.
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The cast has no range check, so an integer such as 200 becomes a TweenPropType
				// with no registered name.
				translator.PushFairyGUITweenPropType(L, (FairyGUI.TweenPropType)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Each level tests one name and drops into the next level on a mismatch. The first
				// match pushes its value. The cost grows with a member's position: "None" takes
				// one comparison, while "Color" takes eighteen, after seventeen failed tests.
				if (!LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    if (!LuaAPI.xlua_is_eq_str(L, 1, "X"))
                    {
                        if (!LuaAPI.xlua_is_eq_str(L, 1, "Y"))
                        {
                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Z"))
                            {
                                if (!LuaAPI.xlua_is_eq_str(L, 1, "XY"))
                                {
                                    if (!LuaAPI.xlua_is_eq_str(L, 1, "Position"))
                                    {
                                        if (!LuaAPI.xlua_is_eq_str(L, 1, "Width"))
                                        {
                                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Height"))
                                            {
                                                if (!LuaAPI.xlua_is_eq_str(L, 1, "Size"))
                                                {
                                                    if (!LuaAPI.xlua_is_eq_str(L, 1, "ScaleX"))
                                                    {
                                                        if (!LuaAPI.xlua_is_eq_str(L, 1, "ScaleY"))
                                                        {
                                                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Scale"))
                                                            {
                                                                if (!LuaAPI.xlua_is_eq_str(L, 1, "Rotation"))
                                                                {
                                                                    if (!LuaAPI.xlua_is_eq_str(L, 1, "RotationX"))
                                                                    {
                                                                        if (!LuaAPI.xlua_is_eq_str(L, 1, "RotationY"))
                                                                        {
                                                                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Alpha"))
                                                                            {
                                                                                if (!LuaAPI.xlua_is_eq_str(L, 1, "Progress"))
                                                                                {
                                                                                    // Adding a member takes four edits: a new nested
                                                                                    // level before this error, a matching push, another
                                                                                    // RegisterObject line, and raising the count passed
                                                                                    // to BeginClassRegister.
                                                                                    if (!LuaAPI.xlua_is_eq_str(L, 1, "Color"))
                                                                                    {
                                                                                        // Reached when the string matches none of the
                                                                                        // eighteen names. luaL_error raises a Lua error and
                                                                                        // does not return normally; the return only
                                                                                        // satisfies the int signature.
                                                                                        return LuaAPI.luaL_error(L, "invalid string for FairyGUI.TweenPropType!");
                                                                                    }
                                                                                    // Runs only when "Color" matched, because the if
                                                                                    // above returns on a miss.
                                                                                    translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Color);
                                                                                }
                                                                                else
                                                                                {
                                                                                    translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Progress);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Alpha);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.RotationY);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.RotationX);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Rotation);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Scale);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.ScaleY);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.ScaleX);
                                                    }
                                                }
                                                else
                                                {
                                                    translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Size);
                                                }
                                            }
                                            else
                                            {
                                                translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Height);
                                            }
                                        }
                                        else
                                        {
                                            translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Width);
                                        }
                                    }
                                    else
                                    {
                                        translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Position);
                                    }
                                }
                                else
                                {
                                    translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.XY);
                                }
                            }
                            else
                            {
                                translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Z);
                            }
                        }
                        else
                        {
                            translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.Y);
                        }
                    }
                    else
                    {
                        translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.X);
                    }
                }
                else
                {
                    translator.PushFairyGUITweenPropType(L, FairyGUI.TweenPropType.None);
                }
            }
			
			else
			{
				// Nil, booleans, tables and every other type that is neither number nor string end
				// up here.
				return LuaAPI.luaL_error(L, "invalid lua type for FairyGUI.TweenPropType! Expect number or string, got + " + lua_type);
			}
            // Tells Lua that one result, the enum value pushed by whichever branch ran, is on the
            // stack.
            return 1;
        }
		
		
		
    }
}
