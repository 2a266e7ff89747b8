/*
 * Exposes the FairyGUI GPathPoint.CurveType enum to Lua as a class table with four named constants
 * and a __CastFrom converter. __Register fills that table between BeginClassRegister and
 * EndClassRegister and gives instances no members. __CastFrom accepts a number, which is cast
 * without a range check, or one of the four member names at slot 1. It raises a Lua error for
 * anything else, and on success returns one value.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FairyGUIGPathPointCurveTypeWrap
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(FairyGUI.GPathPoint.CurveType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 5 equals the four constants plus __CastFrom.
            Utils.BeginClassRegister(type, L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CRSpline", FairyGUI.GPathPoint.CurveType.CRSpline);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Bezier", FairyGUI.GPathPoint.CurveType.Bezier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CubicBezier", FairyGUI.GPathPoint.CurveType.CubicBezier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Straight", FairyGUI.GPathPoint.CurveType.Straight);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// Any integer is accepted, so a number outside the four defined members still
				// yields a CurveType.
				translator.PushFairyGUIGPathPointCurveType(L, (FairyGUI.GPathPoint.CurveType)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Names are tested in registration order, and the first match is pushed.
				// "Straight" is the last name, so it is reached after three failed tests.
				if (!LuaAPI.xlua_is_eq_str(L, 1, "CRSpline"))
                {
                    if (!LuaAPI.xlua_is_eq_str(L, 1, "Bezier"))
                    {
                        if (!LuaAPI.xlua_is_eq_str(L, 1, "CubicBezier"))
                        {
                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Straight"))
                            {
                                // luaL_error raises a Lua error and does not return normally; the
                                // return only fits the int signature.
                                return LuaAPI.luaL_error(L, "invalid string for FairyGUI.GPathPoint.CurveType!");
                            }
                            translator.PushFairyGUIGPathPointCurveType(L, FairyGUI.GPathPoint.CurveType.Straight);
                        }
                        else
                        {
                            translator.PushFairyGUIGPathPointCurveType(L, FairyGUI.GPathPoint.CurveType.CubicBezier);
                        }
                    }
                    else
                    {
                        translator.PushFairyGUIGPathPointCurveType(L, FairyGUI.GPathPoint.CurveType.Bezier);
                    }
                }
                else
                {
                    translator.PushFairyGUIGPathPointCurveType(L, FairyGUI.GPathPoint.CurveType.CRSpline);
                }
            }
			
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for FairyGUI.GPathPoint.CurveType! Expect number or string, got + " + lua_type);
			}
            // Returns the single enum value pushed above.
            return 1;
        }
		
		
		
    }
}
