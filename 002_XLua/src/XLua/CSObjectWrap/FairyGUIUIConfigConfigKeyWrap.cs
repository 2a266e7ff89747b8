/*
 * Exposes the FairyGUI UIConfig.ConfigKey enum to Lua. Its constants come from RegisterEnumType,
 * which is given the type, and names are converted by TranslateToEnumToTop, so no member name is
 * listed here. __CastFrom takes a number or a string at slot 1 and returns one enum value.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FairyGUIUIConfigConfigKeyWrap
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(FairyGUI.UIConfig.ConfigKey);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, null, 30, 0, 0);
			
			
				// Only the enum type is passed, so the member list is not spelled out in this
				// file.
				Utils.RegisterEnumType(L, typeof(FairyGUI.UIConfig.ConfigKey));	
			
				
			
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
				// The cast has no range check, so any integer yields a ConfigKey.
				translator.PushFairyGUIUIConfigConfigKey(L, (FairyGUI.UIConfig.ConfigKey)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Any exception from the name conversion becomes a Lua error whose message carries
				// the target type and the exception text.
				try {
				    translator.TranslateToEnumToTop(L, typeof(FairyGUI.UIConfig.ConfigKey), 1);
				} catch(System.Exception e) {
					return LuaAPI.luaL_error(L, "cast to " + typeof(FairyGUI.UIConfig.ConfigKey) + " exception:" + e);
				}
			}
			
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for FairyGUI.UIConfig.ConfigKey! Expect number or string, got + " + lua_type);
			}
            return 1;
        }
		
		
		
    }
}
