/*
 * Exposes the AxisConstraint enum to Lua as a class table with one named constant per member and a
 * __CastFrom converter. __Register runs once per Lua state. It finds that state's translator, sets
 * up an empty instance side, and fills the class table. Every RegisterObject and RegisterFunc call
 * has to sit between BeginClassRegister and EndClassRegister. __CastFrom turns a Lua number or
 * member name at stack slot 1 into the enum value and returns it as its only result.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class DGTweeningAxisConstraintWrap
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(DG.Tweening.AxisConstraint);
			// The instance side stays empty. Every count here is zero and every handler passed to
			// EndObjectRegister is null, so enum values get no members of their own from this
			// wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 6 equals the fields added below: five named constants plus __CastFrom.
            Utils.BeginClassRegister(type, L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", DG.Tweening.AxisConstraint.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "X", DG.Tweening.AxisConstraint.X);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Y", DG.Tweening.AxisConstraint.Y);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Z", DG.Tweening.AxisConstraint.Z);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "W", DG.Tweening.AxisConstraint.W);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// Only slot 1 is read, and any further arguments are ignored.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The number is cast straight to the enum with no range check, so a value that
				// matches no named member still comes back as an AxisConstraint.
				translator.PushDGTweeningAxisConstraint(L, (DG.Tweening.AxisConstraint)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Names are tried in registration order, and the first match is pushed. For
				// example, "Y" fails against None and X, then matches on the third test.
				if (!LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    if (!LuaAPI.xlua_is_eq_str(L, 1, "X"))
                    {
                        if (!LuaAPI.xlua_is_eq_str(L, 1, "Y"))
                        {
                            if (!LuaAPI.xlua_is_eq_str(L, 1, "Z"))
                            {
                                if (!LuaAPI.xlua_is_eq_str(L, 1, "W"))
                                {
                                    // Reached only when the string matches none of the five names.
                                    return LuaAPI.luaL_error(L, "invalid string for DG.Tweening.AxisConstraint!");
                                }
                                translator.PushDGTweeningAxisConstraint(L, DG.Tweening.AxisConstraint.W);
                            }
                            else
                            {
                                translator.PushDGTweeningAxisConstraint(L, DG.Tweening.AxisConstraint.Z);
                            }
                        }
                        else
                        {
                            translator.PushDGTweeningAxisConstraint(L, DG.Tweening.AxisConstraint.Y);
                        }
                    }
                    else
                    {
                        translator.PushDGTweeningAxisConstraint(L, DG.Tweening.AxisConstraint.X);
                    }
                }
                else
                {
                    translator.PushDGTweeningAxisConstraint(L, DG.Tweening.AxisConstraint.None);
                }
            }
			
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for DG.Tweening.AxisConstraint! Expect number or string, got + " + lua_type);
			}
            // Returns the single value pushed by whichever branch ran.
            return 1;
        }
		
		
		
    }
}
