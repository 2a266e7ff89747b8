/*
 * Lets Lua read and write properties of a FluffyUnderware.Curvy.CurvySpline through xLua. Each
 * _g_get_ method looks up the ObjectTranslator for the Lua state L, takes the spline from stack
 * slot 1, pushes one property value and returns 1. Each _s_set_ method does the same lookup,
 * converts the value in slot 2 to the property's type and assigns it, returning 0. The only state
 * involved is the per-state translator and the spline itself. Inside every method, any C#
 * exception is caught and handed to luaL_error, so failures reach Lua as Lua errors rather than
 * leaving the native callback.
 */
namespace XLua.CSObjectWrap {
    public partial class FluffyUnderwareCurvyCurvySplineWrap {
        /// <summary>
        /// The attribute lets native code call this static method through a lua_CSFunction pointer
        /// under ahead-of-time compilation. Interpolation holds a CurvyInterpolation, the type
        /// _s_set_Interpolation converts back with translator.Get, so a read followed by a write
        /// goes through the same translator for both directions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Interpolation(System.IntPtr L)
        {
			// All work on the spline sits inside the try so that an exception never unwinds out of
			// a method called from native Lua code; the catch turns it into a Lua error instead.
			try {
			        // Find maps the raw lua_State pointer to the ObjectTranslator that owns the
			        // mapping between Lua values and C# objects, so it has to come first: slot 1
			        // cannot be turned into a C# object without it.
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    // Slot 1 holds the receiver, the table-style self of a Lua property access. If
                    // FastGetCSObj gives null, the cast still succeeds and the property read on
                    // the next line throws NullReferenceException; if it gives an object of
                    // another type, the cast throws InvalidCastException. Both are caught below.
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The general Push is used because the value is not one of the primitive types
                    // that have a direct lua_push call in this file.
                    translator.Push(L, gen_to_be_invoked.Interpolation);
                } catch (System.Exception gen_e) {
                    // The text is "c# exception:" followed by the exception's ToString, which
                    // carries its type, message and stack trace, so the Lua error shows where in
                    // C# it began. Returning here skips the return 1 below.
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            // 1 tells Lua that one result, the value pushed above, is left on the stack.
            return 1;
        }
        
        /// <summary>
        /// A bool property, so lua_pushboolean gives Lua a native true or false with no translator
        /// conversion. Its setter reads the value back with lua_toboolean, whose looser truth rule
        /// is described at _s_set_RestrictTo2D.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RestrictTo2D(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Pushed straight through the Lua C API; the translator found above is used
                    // only to fetch the receiver.
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.RestrictTo2D);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Restricted2DPlane is a CurvyPlane, the type _s_set_Restricted2DPlane asks translator.Get
        /// for, so this getter uses the general Push for it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Restricted2DPlane(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.Restricted2DPlane);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// A float property pushed as a Lua number. lua_pushnumber takes a double, so the float is
        /// widened exactly: 0.1f arrives in Lua as 0.100000001490116, not 0.1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AutoHandleDistance(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The widening from float to double happens implicitly in this call and loses
                    // nothing; precision is lost only in the opposite direction, in the setter's
                    // cast.
                    XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.AutoHandleDistance);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Closed is a bool and is pushed as a Lua boolean. Writes go through _s_set_Closed, where
        /// any non-nil, non-false Lua value counts as true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Closed(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // lua_pushboolean gives Lua the C# bool as a native boolean.
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.Closed);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// AutoEndTangents is a bool, handled like Closed: pushed as a Lua boolean here and read
        /// back with lua_toboolean by its setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AutoEndTangents(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.AutoEndTangents);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Orientation holds a CurvyOrientation, the type _s_set_Orientation converts into, and is
        /// pushed through the translator's general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Orientation(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.Orientation);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// UpdateIn holds a CurvyUpdateMethod, as its setter's out variable shows. The value goes
        /// through the general Push like the other non-primitive values in this file.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UpdateIn(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.UpdateIn);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// GizmoColor is a UnityEngine.Color. The translator has a dedicated PushUnityEngineColor
        /// for that struct, used here instead of the general Push; the setter reads it back with
        /// the Color overload of translator.Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GizmoColor(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The dedicated Color push is chosen by the property's static type; the same
                    // call is used for GizmoSelectionColor below.
                    translator.PushUnityEngineColor(L, gen_to_be_invoked.GizmoColor);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Same pattern as GizmoColor: a UnityEngine.Color sent through PushUnityEngineColor, and
        /// written back by _s_set_GizmoSelectionColor through translator.Get into a Color.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GizmoSelectionColor(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.PushUnityEngineColor(L, gen_to_be_invoked.GizmoSelectionColor);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// CacheDensity is an integer property, so it is pushed with xlua_pushinteger rather than
        /// lua_pushnumber. Its setter reads it back with xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CacheDensity(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The integer is pushed through xLua's own integer push, not as a Lua number.
                    XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.CacheDensity);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// MaxPointsPerUnit is a float. It is widened to a Lua number on the way out and narrowed
        /// back to float by _s_set_MaxPointsPerUnit, so a value written from Lua may read back
        /// slightly different.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_MaxPointsPerUnit(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.MaxPointsPerUnit);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// TangentCachingMode holds a FluffyUnderware.Curvy.CalculationMode, as the setter's out
        /// variable shows, and is pushed through the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TangentCachingMode(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.TangentCachingMode);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// UsePooling is a bool exposed as a Lua boolean. Its setter uses lua_toboolean, so only
        /// nil and false turn it off.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UsePooling(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.UsePooling);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// UseThreading is a bool pushed as a Lua boolean; it is read and written the same way as
        /// UsePooling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UseThreading(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.UseThreading);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// CheckTransform is a bool pushed as a Lua boolean, written back through lua_toboolean by
        /// _s_set_CheckTransform.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CheckTransform(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.CheckTransform);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Tension is a float widened to a Lua number. A round trip through _s_set_Tension can
        /// change it: writing 0.3 stores 0.3f, and reading it back gives 0.300000011920929, so a
        /// Lua test tension == 0.3 is false afterwards.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Tension(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // lua_pushnumber takes a double, so the float is widened implicitly in this
                    // call.
                    XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.Tension);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Continuity is a float, read and written exactly like Tension, including the float
        /// rounding on the way in.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Continuity(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.Continuity);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Bias is a float, exposed the same way as Tension and Continuity: widened to a Lua number
        /// here, narrowed to float by its setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Bias(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.Bias);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// BSplineDegree is an integer pushed with xlua_pushinteger. The setter stores the result
        /// of xlua_tointeger without clamping, so any limit on the degree has to come from the
        /// property itself.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_BSplineDegree(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Integer push, matching the xlua_tointeger read in _s_set_BSplineDegree.
                    XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.BSplineDegree);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// IsBSplineClamped is a bool pushed as a Lua boolean; its setter accepts any Lua value,
        /// with only nil and false giving false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsBSplineClamped(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.IsBSplineClamped);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// IsInitialized is a bool. Only a getter is bound for it here, so from Lua it can be read
        /// but not assigned through these methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsInitialized(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Pushed as a Lua boolean like the other flags in this file.
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.IsInitialized);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Bounds is a UnityEngine.Bounds and goes through the translator's dedicated
        /// PushUnityEngineBounds. Only a getter is bound for it here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Bounds(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The dedicated Bounds push is used instead of the general Push, matching how
                    // Color is handled for the gizmo colors.
                    translator.PushUnityEngineBounds(L, gen_to_be_invoked.Bounds);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Count is an integer pushed with xlua_pushinteger. Only a getter is bound here, so Lua
        /// cannot set it through these methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Count(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.Count);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// ControlPointCount is an integer, read-only through these methods, pushed with
        /// xlua_pushinteger the same way as Count.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ControlPointCount(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.ControlPointCount);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// CacheSize is an integer pushed with xlua_pushinteger; like Count, it has a getter but no
        /// setter among these methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CacheSize(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.CacheSize);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
         /// <summary>
         /// Length is a float widened to a Lua number. Only a getter is bound here, so Lua can read
         /// it but cannot write it through these methods.
         /// </summary>
         [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Length(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The float is widened exactly to the double that lua_pushnumber takes.
                    XLua.LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.Length);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// Dirty is a bool pushed as a Lua boolean; it is only readable through these methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Dirty(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.Dirty);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// ControlPointsList is handed to the translator's general Push. Only a getter is bound for
        /// it here, so Lua can read the property but cannot replace it through these methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ControlPointsList(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // General Push, the same route used for every non-primitive value in this file
                    // that has no dedicated push method.
                    translator.Push(L, gen_to_be_invoked.ControlPointsList);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// FirstVisibleControlPoint goes through the general Push; only a getter is bound for it
        /// here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FirstVisibleControlPoint(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Whatever the property returns is passed to Push unchanged, with no check in
                    // this method.
                    translator.Push(L, gen_to_be_invoked.FirstVisibleControlPoint);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// LastVisibleControlPoint is exposed like FirstVisibleControlPoint: pushed through the
        /// general Push, and readable only.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LastVisibleControlPoint(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.LastVisibleControlPoint);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// FirstSegment is pushed through the general Push and is only readable through these
        /// methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_FirstSegment(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.FirstSegment);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// LastSegment mirrors FirstSegment: the general Push, and no setter among these methods.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LastSegment(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.LastSegment);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// GlobalCoordinatesChangedThisFrame is a bool pushed as a Lua boolean; only a getter is
        /// bound for it here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GlobalCoordinatesChangedThisFrame(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.GlobalCoordinatesChangedThisFrame);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnGlobalCoordinatesChanged is an Action&lt;CurvySpline&gt;, the delegate type its setter
        /// converts into. Reading it pushes the current delegate value through the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnGlobalCoordinatesChanged(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The delegate value is passed to Push as it is; nothing here changes its
                    // invocation list.
                    translator.Push(L, gen_to_be_invoked.OnGlobalCoordinatesChanged);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnRefresh holds a CurvySplineEvent, the type its setter asks GetObject for, and is
        /// pushed through the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnRefresh(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Gives Lua the value the property currently holds; replacing it goes through
                    // _s_set_OnRefresh.
                    translator.Push(L, gen_to_be_invoked.OnRefresh);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnInitialized is a CurvySplineEvent, pushed the same way as OnRefresh.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnInitialized(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.OnInitialized);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnAfterControlPointChanges is a CurvySplineEvent, read through the general Push like the
        /// other event properties here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnAfterControlPointChanges(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.OnAfterControlPointChanges);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnBeforeControlPointAdd is a CurvySplineEvent, handled the same way as the other event
        /// getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnBeforeControlPointAdd(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.OnBeforeControlPointAdd);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnAfterControlPointAdd is a CurvySplineEvent, pushed through the general Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnAfterControlPointAdd(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.OnAfterControlPointAdd);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// OnBeforeControlPointDelete is a CurvySplineEvent; this is the last of the event getters,
        /// each built the same way.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_OnBeforeControlPointDelete(System.IntPtr L)
        {
			try {
			        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.OnBeforeControlPointDelete);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        /// <summary>
        /// ShowGizmos is a bool pushed as a Lua boolean. This is the last getter, and its setter is
        /// the last method of the class.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ShowGizmos(System.IntPtr L)
        {
			try {
			        var translator = ObjectTranslatorPool.Instance.Find(L);
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Native Lua boolean, like the other flags.
                    XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.ShowGizmos);
                } catch (System.Exception gen_e) {
                    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
                }
            return 1;
        }
        
        
        /// <summary>
        /// Writes Interpolation from Lua. Slot 1 is the receiver and slot 2 the new value. The
        /// setter returns 0 because an assignment leaves no results on the Lua stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Interpolation(System.IntPtr L)
        {
		    // The try covers the receiver lookup, the conversion and the assignment, so a failure
		    // in any of them is reported to Lua instead of escaping the callback.
		    try {
            
            // The translator is needed both to resolve the receiver and to convert the slot-2
            // value.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // As in the getters, a null receiver fails at the assignment with
                // NullReferenceException and a receiver of the wrong type fails at the cast; both
                // land in the catch.
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // The out overload of Get is chosen by the static type of gen_value,
                // CurvyInterpolation. If the conversion throws, the assignment on the next line
                // never runs.
                FluffyUnderware.Curvy.CurvyInterpolation gen_value;translator.Get(L, 2, out gen_value);
				// The property is assigned only after both slots have converted, so a bad receiver
				// or value leaves the spline unchanged.
				gen_to_be_invoked.Interpolation = gen_value;
            } catch(System.Exception gen_e) {
                // The exception text is reported to Lua in the same form the getters use.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // 0 tells Lua the call returns no values.
            return 0;
        }
        
        /// <summary>
        /// Writes RestrictTo2D. lua_toboolean follows Lua truthiness: only nil and false give
        /// false, so spline.RestrictTo2D = 0 or = "" sets true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_RestrictTo2D(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // No type check is made on slot 2; any value converts to a bool under Lua's truth
                // rule.
                gen_to_be_invoked.RestrictTo2D = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Restricted2DPlane. The value in slot 2 is converted to CurvyPlane by the
        /// translator before assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Restricted2DPlane(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // The CurvyPlane overload of Get fills gen_value; a conversion that throws is
                // caught below and nothing is assigned.
                FluffyUnderware.Curvy.CurvyPlane gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Restricted2DPlane = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes AutoHandleDistance. lua_tonumber returns 0 when slot 2 is neither a number nor a
        /// numeric string, so assigning "abc" silently stores 0 rather than raising an error, while
        /// "2.5" stores 2.5.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AutoHandleDistance(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // The double from Lua is narrowed to float. Out-of-range values do not throw: 1e40
                // becomes float infinity, and 0.1 becomes 0.1f.
                gen_to_be_invoked.AutoHandleDistance = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Closed using Lua truthiness: true, 1 and "no" all set it to true; only nil and
        /// false set it to false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Closed(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Conversion cannot fail here, so the catch only sees exceptions from the receiver
                // or from the property's own setter.
                gen_to_be_invoked.Closed = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes AutoEndTangents with the same truth rule as Closed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AutoEndTangents(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.AutoEndTangents = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Orientation. The slot-2 value is converted to CurvyOrientation through the
        /// translator's Get overload for that type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Orientation(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // If the value cannot be converted and Get throws, the catch reports it and
                // Orientation keeps its old value.
                FluffyUnderware.Curvy.CurvyOrientation gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Orientation = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes UpdateIn, converting slot 2 to CurvyUpdateMethod before the assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UpdateIn(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Declaration and conversion share a line; gen_value is definitely assigned by the
                // out parameter before it is used.
                FluffyUnderware.Curvy.CurvyUpdateMethod gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.UpdateIn = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes GizmoColor. The slot-2 value is converted with the Color overload of
        /// translator.Get, the counterpart of PushUnityEngineColor in the getter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GizmoColor(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // The Color overload of Get is chosen by gen_value's static type.
                UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.GizmoColor = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes GizmoSelectionColor by the same Color conversion as GizmoColor.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_GizmoSelectionColor(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                UnityEngine.Color gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.GizmoSelectionColor = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes CacheDensity from slot 2 read with xlua_tointeger, the counterpart of the
        /// xlua_pushinteger in its getter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CacheDensity(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // No range check is made here, so any bound on CacheDensity is left to the
                // property.
                gen_to_be_invoked.CacheDensity = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes MaxPointsPerUnit. A non-numeric slot 2 gives 0 through lua_tonumber, and the
        /// double is narrowed to float, so 1e40 becomes infinity.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_MaxPointsPerUnit(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // The narrowing cast is unchecked: it rounds to the nearest float, or to infinity
                // when out of range, and never throws.
                gen_to_be_invoked.MaxPointsPerUnit = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes TangentCachingMode, converting slot 2 to CalculationMode through translator.Get.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TangentCachingMode(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // A conversion that throws is caught below, and the property is left as it was.
                FluffyUnderware.Curvy.CalculationMode gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.TangentCachingMode = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes UsePooling; every Lua value except nil and false turns it on.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UsePooling(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Lua truthiness applies, so 0 here means true.
                gen_to_be_invoked.UsePooling = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes UseThreading with the same truth rule as UsePooling.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UseThreading(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.UseThreading = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes CheckTransform using lua_toboolean, so only nil and false clear it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CheckTransform(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CheckTransform = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Tension from slot 2. A string such as "0.5" converts to 0.5; a table or nil
        /// yields 0; the result is then rounded to float.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Tension(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // After the cast, reading the property back may differ from what Lua wrote, as
                // traced at _g_get_Tension.
                gen_to_be_invoked.Tension = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Continuity with the same lua_tonumber conversion and float narrowing as Tension.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Continuity(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Continuity = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Bias with the same number handling as Tension and Continuity.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Bias(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Bias = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes BSplineDegree from slot 2 read by xlua_tointeger; the value is assigned without
        /// any check in this method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_BSplineDegree(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Any validation of the degree happens, if at all, in the property's setter; an
                // exception from it is caught below.
                gen_to_be_invoked.BSplineDegree = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes IsBSplineClamped using Lua truthiness, so a number or string in slot 2 sets it to
        /// true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsBSplineClamped(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IsBSplineClamped = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnGlobalCoordinatesChanged. GetDelegate converts slot 2 into an
        /// Action&lt;CurvySpline&gt;, the same type the getter pushes.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnGlobalCoordinatesChanged(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Plain assignment, not +=, so the new delegate takes the place of whatever the
                // property held rather than being added to it.
                gen_to_be_invoked.OnGlobalCoordinatesChanged = translator.GetDelegate<System.Action<FluffyUnderware.Curvy.CurvySpline>>(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnRefresh. GetObject converts slot 2 toward CurvySplineEvent, and the explicit
        /// cast then checks the result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnRefresh(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // If GetObject returns an object of another type, the cast throws
                // InvalidCastException and the catch reports it; a null result passes the cast and
                // is assigned as null.
                gen_to_be_invoked.OnRefresh = (FluffyUnderware.Curvy.CurvySplineEvent)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineEvent));
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnInitialized with the same GetObject-and-cast conversion as OnRefresh.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnInitialized(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Assignment replaces the whole CurvySplineEvent value; it does not merge with the
                // previous one.
                gen_to_be_invoked.OnInitialized = (FluffyUnderware.Curvy.CurvySplineEvent)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineEvent));
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnAfterControlPointChanges, converting slot 2 to CurvySplineEvent as the other
        /// event setters do.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnAfterControlPointChanges(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OnAfterControlPointChanges = (FluffyUnderware.Curvy.CurvySplineEvent)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineEvent));
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnBeforeControlPointAdd through GetObject and a cast to CurvySplineEvent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnBeforeControlPointAdd(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OnBeforeControlPointAdd = (FluffyUnderware.Curvy.CurvySplineEvent)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineEvent));
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnAfterControlPointAdd with the same conversion; a value of the wrong type ends
        /// in a Lua error rather than an assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnAfterControlPointAdd(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OnAfterControlPointAdd = (FluffyUnderware.Curvy.CurvySplineEvent)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineEvent));
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes OnBeforeControlPointDelete, the last event setter, built like the others.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_OnBeforeControlPointDelete(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OnBeforeControlPointDelete = (FluffyUnderware.Curvy.CurvySplineEvent)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineEvent));
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes ShowGizmos; only nil and false hide them, and any other Lua value, including 0,
        /// sets the flag to true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ShowGizmos(System.IntPtr L)
        {
		    try {
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Lua truthiness applies, as in every bool setter in this file.
                gen_to_be_invoked.ShowGizmos = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // 0 results: the assignment has nothing to return to Lua.
            return 0;
        }
        
    }
}
