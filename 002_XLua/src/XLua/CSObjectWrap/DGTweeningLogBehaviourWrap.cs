/*
 * Exposes DOTween's LogBehaviour enum to Lua via xLua; the class table receives the enum's values
 * plus __CastFrom, which converts a Lua number or name into a LogBehaviour left on the Lua stack.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class DGTweeningLogBehaviourWrap
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(DG.Tweening.LogBehaviour);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterEnumType(L, typeof(DG.Tweening.LogBehaviour));
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// Trace: __CastFrom(1) pushes (LogBehaviour)1; __CastFrom("Verbose") takes the string
		/// branch; the attribute lets native Lua call it under AOT compilation.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				translator.PushDGTweeningLogBehaviour(L, (DG.Tweening.LogBehaviour)LuaAPI.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				try {
				    translator.TranslateToEnumToTop(L, typeof(DG.Tweening.LogBehaviour), 1);
				} catch(System.Exception e) {
					// luaL_error raises the error inside Lua with the exception text; its return
					// value is returned only by convention.
					return LuaAPI.luaL_error(L, "cast to " + typeof(DG.Tweening.LogBehaviour) + " exception:" + e);
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for DG.Tweening.LogBehaviour! Expect number or string, got + " + lua_type);
			}
            // Returns 1: exactly one value, the enum, is returned to Lua.
            return 1;
        }
    }
}
