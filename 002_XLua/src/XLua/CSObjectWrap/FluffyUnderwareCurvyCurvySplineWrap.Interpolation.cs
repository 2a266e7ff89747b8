/*
 * Exposes a CurvySpline's sampling and conversion methods to Lua scripts under xLua, with one
 * static callback per spline method. Each callback takes the same path. It finds the
 * ObjectTranslator bound to the Lua state and reads the spline from stack slot 1. It then counts
 * the arguments with lua_gettop and tries overload branches in order until one whose count and
 * type tests pass. That branch reads the remaining slots, calls the spline and pushes the results.
 * The returned integer is how many values were pushed, and any C# exception or unmatched argument
 * list is raised as a Lua error through luaL_error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public partial class FluffyUnderwareCurvyCurvySplineWrap 
    {
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a C function pointer on
        /// ahead-of-time compiled platforms, where a delegate to managed code must be marked this
        /// way to be marshalled; every callback in this class carries it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InterpolateFast(System.IntPtr L)
        {
            // The body sits in the try so that a failed cast or an exception thrown inside the
            // spline method is caught here and reported to Lua, instead of leaving the callback as
            // a managed exception.
            try
            {
                // Translators belong to a Lua state, so the one for this L must be fetched before
                // any object, enum or vector slot is read or pushed.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver of a colon call such as spline:InterpolateFast(t); if
                // it holds a C# object of another type, the cast throws and the catch below
                // reports it.
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                // The count includes the spline in slot 1, so spline:InterpolateFast(0.5) gives 2
                // and spline:InterpolateFast(0.5, space) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The longer overload is tested first. Slot 2 must have Lua type number, so a
                // numeric string such as "0.5" is rejected, and slot 3 must pass the translator's
                // check for UnityEngine.Space.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    // The Lua number is narrowed to float, so digits past about seven significant
                    // places are dropped, and a value beyond float range such as 1e40 arrives as
                    // infinity.
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    // Get is only reached after Assignable has accepted slot 3, and the Space
                    // value it yields is passed unchanged to the spline call.
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.InterpolateFast( _t, _space );
                        // The Vector3 result goes through the translator's dedicated Vector3 push,
                        // adding exactly one value to the stack.
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    // Returning 1 tells Lua that one result, the position, was left on the stack.
                    return 1;
                }
                // Handles a call with only t. The spline method is invoked without a Space
                // argument, so whatever that overload does by default applies.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.InterpolateFast( _t );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's ToString text, which carries its type, message and stack trace,
                // is appended to the prefix and raised as a Lua error. The return statement exists
                // only because the callback must return an int.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched. Examples are spline:InterpolateFast() with a count
            // of 1, a call with four slots, or a table or string in slot 2.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InterpolateFast!");
            
        }
        
        /// <summary>
        /// The dispatch mirrors _m_InterpolateFast, but slot 2 is a distance passed to
        /// InterpolateByDistance rather than a parameter t. It must still have Lua type number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InterpolateByDistance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // With three slots, the Space in slot 3 selects the spline overload that takes a
                // space argument. With any other count this branch is skipped.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    // A distance is narrowed like t, so a Lua value of 12.345678912 reaches the
                    // spline as the nearest float, about 12.345679.
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.InterpolateByDistance( _distance, _space );
                        // One Vector3 is pushed, matching the 1 returned below.
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // A bare distance with no Space argument falls to this branch, and the spline
                // overload without a space parameter is called.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.InterpolateByDistance( _distance );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Any exception from the distance lookup surfaces in Lua with the "c# exception:"
                // prefix, which separates it from the argument error below.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The message names the C# method, so a Lua caller can tell which wrapper rejected its
            // argument list.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InterpolateByDistance!");
            
        }
        
        /// <summary>
        /// Follows the same three-slot-then-two-slot order as the distance callback above, but
        /// forwards to InterpolateByDistanceFast.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InterpolateByDistanceFast(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both the type of slot 2 and the Space check must hold; a three-slot call whose
                // third value is not a Space matches neither branch, because the next branch
                // demands exactly two slots.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    // The narrowing to float happens here, before the spline sees the distance, so
                    // the spline receives only what fits in a float.
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.InterpolateByDistanceFast( _distance, _space );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    // The single pushed Vector3 becomes the only return value of the Lua call.
                    return 1;
                }
                // Only an exact count of 2 reaches this branch; a trailing nil still counts as a
                // slot and makes the count 3.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.InterpolateByDistanceFast( _distance );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Unmatched calls, such as a boolean in slot 2, end here with the method name in the
            // message.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InterpolateByDistanceFast!");
            
        }
        
        /// <summary>
        /// Exposes GetTangent with the same two shapes as the position callbacks: a parameter t,
        /// plus an optional Space in slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetTangent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The three-slot form is checked before the two-slot one; since the counts differ,
                // at most one branch can accept a given call.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        // The tangent comes back as a Vector3 and is pushed the same way as a
                        // position.
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangent( _t, _space );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Without slot 3, GetTangent is called with t alone.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangent( _t );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // A failure inside GetTangent is reported here, carrying the exception text into
                // the Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetTangent!");
            
        }
        
        /// <summary>
        /// Forwards to GetTangentFast, with argument handling identical to _m_GetTangent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetTangentFast(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 must have Lua type number and slot 3 must pass Assignable before either
                // value is read.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        // The Space read from slot 3 is passed as the second argument to
                        // GetTangentFast.
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangentFast( _t, _space );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // A call with only t takes this branch, and GetTangentFast runs without a space
                // argument.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangentFast( _t );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A count other than 2 or 3 always lands here.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetTangentFast!");
            
        }
        
        /// <summary>
        /// Forwards a distance to GetTangentByDistance, with an optional Space in slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetTangentByDistance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // This tests for exactly three slots: the spline, a number and a Space.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    // The distance is narrowed from the Lua number to float before the call.
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangentByDistance( _distance, _space );
                        // One tangent vector is pushed for Lua.
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Two slots mean the spline and a distance, and the overload without space is
                // used.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangentByDistance( _distance );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The error text is raised in the Lua state when neither branch accepts the arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetTangentByDistance!");
            
        }
        
        /// <summary>
        /// Forwards to GetTangentByDistanceFast, reading the same slots in the same order as
        /// _m_GetTangentByDistance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetTangentByDistanceFast(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 3 must pass the Space check, not merely be present, for this branch to run.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        // The result of GetTangentByDistanceFast is pushed as a single Vector3.
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangentByDistanceFast( _distance, _space );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Handles the call with the distance alone.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetTangentByDistanceFast( _distance );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Unmatched argument lists end with this named error.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetTangentByDistanceFast!");
            
        }
        
        /// <summary>
        /// The spline method returns its results through two out parameters. The callback turns
        /// them into two Lua return values, so Lua code writes local pos, tan =
        /// spline:InterpolateAndGetTangent(t).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InterpolateAndGetTangent(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 3 is the only optional argument; the out parameters take no stack slots, so
                // a Lua caller never passes them.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    // These locals receive the out values; C# requires them to be assigned by the
                    // call before they are pushed.
                    UnityEngine.Vector3 _pos;
                    UnityEngine.Vector3 _tangent;
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                    // One spline call fills both the position and the tangent for the same t.
                    gen_to_be_invoked.InterpolateAndGetTangent( _t, out _pos, out _tangent, _space );
                    // The push order fixes the Lua result order: position first, tangent second.
                    translator.PushUnityEngineVector3(L, _pos);
                        translator.PushUnityEngineVector3(L, _tangent);
                    
                    
                    
                    // Returning 2 makes both pushed vectors visible to the Lua caller; returning 1
                    // would drop the tangent.
                    return 2;
                }
                // Without a Space, the overload without a space parameter fills the same two out
                // values.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _pos;
                    UnityEngine.Vector3 _tangent;
                    
                    gen_to_be_invoked.InterpolateAndGetTangent( _t, out _pos, out _tangent );
                    translator.PushUnityEngineVector3(L, _pos);
                        translator.PushUnityEngineVector3(L, _tangent);
                    
                    
                    
                    // Two results are returned here as well, so both call shapes give Lua the same
                    // pair.
                    return 2;
                }
                
            }
            catch(System.Exception gen_e) {
                // An exception inside the spline call is raised as a Lua error, and the Lua caller
                // then receives no vectors.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InterpolateAndGetTangent!");
            
        }
        
        /// <summary>
        /// Forwards to InterpolateAndGetTangentFast, with the same two out parameters and the same
        /// order of results as _m_InterpolateAndGetTangent.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InterpolateAndGetTangentFast(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 must be a number and slot 3 a Space; the out vectors are not read from
                // the stack.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _pos;
                    UnityEngine.Vector3 _tangent;
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                    // The Fast variant fills both outputs in one call.
                    gen_to_be_invoked.InterpolateAndGetTangentFast( _t, out _pos, out _tangent, _space );
                    translator.PushUnityEngineVector3(L, _pos);
                        // The tangent is pushed after the position, so it is the second Lua
                        // result.
                        translator.PushUnityEngineVector3(L, _tangent);
                    
                    
                    
                    return 2;
                }
                // The two-slot form passes only t and the two out locals.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Vector3 _pos;
                    UnityEngine.Vector3 _tangent;
                    
                    gen_to_be_invoked.InterpolateAndGetTangentFast( _t, out _pos, out _tangent );
                    translator.PushUnityEngineVector3(L, _pos);
                        translator.PushUnityEngineVector3(L, _tangent);
                    
                    
                    
                    // Both vectors are returned to Lua.
                    return 2;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InterpolateAndGetTangentFast!");
            
        }
        
        /// <summary>
        /// Exposes GetOrientationUpFast, which yields a Vector3 from t and an optional Space.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetOrientationUpFast(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Three slots with a number and a Space select the overload taking a space.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<UnityEngine.Space>(L, 3))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space _space;translator.Get(L, 3, out _space);
                    
                        // The up vector returned by the spline is pushed as one Vector3.
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetOrientationUpFast( _t, _space );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Two slots mean t alone.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.GetOrientationUpFast( _t );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Other argument lists are rejected with the method name.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetOrientationUpFast!");
            
        }
        
        /// <summary>
        /// This callback has three overload branches, tried from the longest to the shortest: t,
        /// inversed and space; then t and inversed; then t alone. It pushes a Quaternion rather
        /// than a vector.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetOrientationFast(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 3 must have Lua type boolean. Lua treats 0 and "" as true, but they are a
                // number and a string, so they fail this test rather than being coerced.
                if(gen_param_count == 4 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) && translator.Assignable<UnityEngine.Space>(L, 4))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    // Because the type was checked as boolean, only true or false reach
                    // lua_toboolean, so truthiness rules never come into play here.
                    bool _inversed = LuaAPI.lua_toboolean(L, 3);
                    // The Space sits in slot 4 in this overload, after the boolean flag.
                    UnityEngine.Space _space;translator.Get(L, 4, out _space);
                    
                        UnityEngine.Quaternion gen_ret = gen_to_be_invoked.GetOrientationFast( _t, _inversed, _space );
                        // The Quaternion goes through the translator's dedicated Quaternion push,
                        // leaving one value on the stack.
                        translator.PushUnityEngineQuaternion(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Three slots here must be a number and a boolean. A three-slot call with a Space
                // in slot 3 matches no branch, because the Space form needs the boolean first.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    bool _inversed = LuaAPI.lua_toboolean(L, 3);
                    
                        // GetOrientationFast is called with t and the flag, and without a space.
                        UnityEngine.Quaternion gen_ret = gen_to_be_invoked.GetOrientationFast( _t, _inversed );
                        translator.PushUnityEngineQuaternion(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // With only t, the spline method's single-argument overload is used.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _t = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Quaternion gen_ret = gen_to_be_invoked.GetOrientationFast( _t );
                        translator.PushUnityEngineQuaternion(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached, for example, by spline:GetOrientationFast(0.5, nil): the count is 3 but
            // slot 3 is not a boolean.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetOrientationFast!");
            
        }
        
        /// <summary>
        /// Converts a parameter tf to a distance through TFToDistance. The optional third argument
        /// is a CurvyClamping value instead of a Space.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_TFToDistance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 3 must pass the translator's check for CurvyClamping before it is read.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    // The clamping value is read only after Assignable has accepted it, and it is
                    // forwarded unchanged as the second argument.
                    FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                    
                        float gen_ret = gen_to_be_invoked.TFToDistance( _tf, _clamping );
                        // The float result is widened to a Lua number, and every float value
                        // converts to a double exactly.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Two slots call TFToDistance with tf alone.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.TFToDistance( _tf );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A call with a non-number tf or an extra argument ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.TFToDistance!");
            
        }
        
        /// <summary>
        /// Maps a parameter tf to a segment through TFToSegment. The branches are tested top to
        /// bottom, and the first whose count and type tests pass handles the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_TFToSegment(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A two-slot call with a number tf is handled here, and only the segment is
                // returned to Lua.
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.TFToSegment( _tf );
                        // The segment is pushed through the general object path of the translator.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    // One value, the segment, is returned.
                    return 1;
                }
                if(gen_param_count == 2 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    float _segmentDistance;
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.TFToSegment( _tf, out _segmentDistance );
                        translator.Push(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _segmentDistance);
                    
                    
                    
                    return 2;
                }
                // A three-slot call with a number and a CurvyClamping is handled here and returns
                // only the segment.
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                    
                        // The clamping read from slot 3 is forwarded with tf.
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.TFToSegment( _tf, _clamping );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    // One result is returned for this shape as well.
                    return 1;
                }
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    float _segmentDistance;
                    FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.TFToSegment( _tf, out _segmentDistance, _clamping );
                        translator.Push(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _segmentDistance);
                    
                    
                    
                    return 2;
                }
                if(gen_param_count == 3 && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3))
                {
                    float _tf = (float)LuaAPI.lua_tonumber(L, 2);
                    float _segmentDistance;
                    bool _addOvershoot;
                    bool _addOvercast;
                    FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.TFToSegment( _tf, out _segmentDistance, out _addOvershoot, out _addOvercast, _clamping );
                        translator.Push(L, gen_ret);
                        LuaAPI.lua_pushnumber(L, _segmentDistance);
                        LuaAPI.lua_pushboolean(L, _addOvershoot);
                        LuaAPI.lua_pushboolean(L, _addOvercast);
                    
                    
                    
                    return 4;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exceptions from any TFToSegment overload are reported the same way as in the
                // other callbacks.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Calls with a count other than 2 or 3, or with a non-number tf, reach this error.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.TFToSegment!");
            
        }
        
        /// <summary>
        /// Converts a segment, and optionally a distance within it, back to a parameter through
        /// SegmentToTF. Here the object argument comes first, in slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SegmentToTF(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // With two slots, slot 2 must pass Assignable for CurvySplineSegment.
                if(gen_param_count == 2 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2))
                {
                    // GetObject is asked for the segment type explicitly, and the result is cast
                    // to CurvySplineSegment.
                    FluffyUnderware.Curvy.CurvySplineSegment _seg = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        float gen_ret = gen_to_be_invoked.SegmentToTF( _seg );
                        // The float result is widened to a Lua number and pushed.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // The three-slot form adds a distance in slot 3, which must have Lua type number.
                if(gen_param_count == 3 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)))
                {
                    FluffyUnderware.Curvy.CurvySplineSegment _seg = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    // The distance is narrowed to float before being passed with the segment.
                    float _distance = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        float gen_ret = gen_to_be_invoked.SegmentToTF( _seg, _distance );
                        // One number is pushed whichever of the two forms ran.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // A failing SegmentToTF call surfaces in Lua with the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when slot 2 is not a segment, slot 3 is not a number, or the count is
            // neither 2 nor 3.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.SegmentToTF!");
            
        }
        
		
        
		
        
        
        
        
    }
}
