/*
 * Registers KSFramework.ChatViewAdaptMobileKeyBoard with the xLua state L, after looking up the
 * translator that the pool keeps for that state.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class KSFrameworkChatViewAdaptMobileKeyBoardWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(KSFramework.ChatViewAdaptMobileKeyBoard);
			// All four counts are zero and EndObjectRegister receives only nulls, so this step
			// lists no instance members.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, null, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
