#pragma warning disable 114,108,219
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public partial class FluffyUnderwareCurvyCurvySplineWrap 
    {
        
        
        /// <summary>
        /// The attribute marks the static method as a native callback so that ahead-of-time builds
        /// keep an entry point the Lua runtime can call. The signature must stay int (IntPtr) to
        /// match lua_CSFunction, and the int returned is the number of results left on the Lua
        /// stack for the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetApproximation(RealStatePtr L)
        {
            // Everything, the translator lookup included, runs inside the try so that a C#
            // exception is reported as a Lua error instead of unwinding across the native Lua
            // boundary.
            try {
            
                // Looks up the translator that belongs to this Lua state. Every Get, Push and
                // Assignable call below goes through it, so it must be the one bound to L and not
                // one from another state.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver, which Lua passes first for a colon call such as
                // spline:GetApproximation(0, 1). If that slot holds an object of another type the
                // cast throws, and the catch below turns the exception into a Lua error.
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    // lua_gettop counts every value on the stack with the receiver included, so a
                    // count of 5 means the receiver plus four arguments.
                    int __gen_param_count = LuaAPI.lua_gettop(L);
                
                    // Four-argument form (from, to, export, space). The boolean test is strict:
                    // nil or a number in slot 4 fails it, and since the later branches require a
                    // count of 4 or 3, a five-value call that fails here ends in the
                    // invalid-arguments error. Example: spline:GetApproximation(0.2, 0.8, true,
                    // CS.UnityEngine.Space.World) gives a count of 5 and lands here.
                    if(__gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))&& translator.Assignable<UnityEngine.Space>(L, 5)) 
                    {
                        // lua_tonumber yields a double and the cast narrows it to float, so a
                        // value such as 0.1 loses precision before it reaches the spline.
                        float _from = (float)LuaAPI.lua_tonumber(L, 2);
                        float _to = (float)LuaAPI.lua_tonumber(L, 3);
                        bool export = LuaAPI.lua_toboolean(L, 4);
                        // Assignable only tested that slot 5 can become a Space; this Get performs
                        // the actual conversion into the local.
                        UnityEngine.Space inSpace;translator.Get(L, 5, out inSpace);
                        
                            UnityEngine.Vector3[] __gen_ret = gen_to_be_invoked.GetApproximation( _from, _to, export, inSpace );
                            // The whole array is pushed as a single Lua value, which is why the
                            // branch reports 1 result.
                            translator.Push(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Three-argument form with no Space, so the method's own default for that
                    // parameter applies. Each test also checks the exact count, so the order from
                    // most arguments to fewest cannot send a five-value call here.
                    if(__gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))) 
                    {
                        float _from = (float)LuaAPI.lua_tonumber(L, 2);
                        float _to = (float)LuaAPI.lua_tonumber(L, 3);
                        bool export = LuaAPI.lua_toboolean(L, 4);
                        
                            UnityEngine.Vector3[] __gen_ret = gen_to_be_invoked.GetApproximation( _from, _to, export );
                            translator.Push(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two-argument form (from, to); export and space are left to the method's
                    // defaults. Example: spline:GetApproximation(0, 1) has a count of 3 and lands
                    // here.
                    if(__gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))) 
                    {
                        float _from = (float)LuaAPI.lua_tonumber(L, 2);
                        float _to = (float)LuaAPI.lua_tonumber(L, 3);
                        
                            UnityEngine.Vector3[] __gen_ret = gen_to_be_invoked.GetApproximation( _from, _to );
                            translator.Push(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                
                }
                
            } catch(System.Exception gen_e) {
                // String concatenation calls the exception's ToString, so the Lua error text
                // carries the C# exception type, message and stack trace after the prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch above matched, for example spline:GetApproximation(0)
            // with a count of 2, or a string passed where a number is required.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetApproximation!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTangentsCache(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // GetTangentsCache has one signature, so no count or type test is made; slot 2 is
                // converted to Space without a prior Assignable check.
                UnityEngine.Space space;translator.Get(L, 2, out space);
                
                    // The sub-array result is handed to Lua through the generic Push as one value,
                    // so one result is reported.
                    ToolBuddy.Pooling.Collections.SubArray<UnityEngine.Vector3> __gen_ret = gen_to_be_invoked.GetTangentsCache( space );
                    translator.Push(L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNormalsCache(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // Same shape as the tangents wrapper: a single signature, slot 2 read straight
                // into a Space, one value returned.
                UnityEngine.Space space;translator.Get(L, 2, out space);
                
                    ToolBuddy.Pooling.Collections.SubArray<UnityEngine.Vector3> __gen_ret = gen_to_be_invoked.GetNormalsCache( space );
                    translator.Push(L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNearestPoint(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // The query point comes from slot 2 and the Space from slot 3, read by position
                // with no count check because only one signature is exposed.
                UnityEngine.Vector3 point;translator.Get(L, 2, out point);
                UnityEngine.Space space;translator.Get(L, 3, out space);
                
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.GetNearestPoint( point, space );
                    // Vector3 results go through the generated PushUnityEngineVector3 helper
                    // rather than the generic Push used for the array and sub-array results above.
                    ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNearestPointTF(RealStatePtr L)
        {
            
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                
                
                // Overload selection below runs strictly top to bottom and the first test that
                // passes returns, so the order of the branches decides which overload a call
                // reaches.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Single-argument form: spline:GetNearestPointTF(pos) gives a count of 2 and
                // returns only the TF value.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    
                        float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point );
                        // lua_pushnumber widens the float result to a Lua number before it is
                        // returned.
                        LuaAPI.lua_pushnumber(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    {
                        UnityEngine.Vector3 point_out;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            
                        
                        
                        
                        
                        return 2;
                    }
                }
                // Point plus Space, count 3. This test sits before the point-plus-start test
                // further down, which also needs a count of 3, so a slot-3 value that passes the
                // Space check is read as a Space and not as a start index.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Space>(L, 3)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    UnityEngine.Space space; translator.Get(L, 3, out space);
                    
                        float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, space );
                        LuaAPI.lua_pushnumber(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<UnityEngine.Space>(L, 3)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    UnityEngine.Space space; translator.Get(L, 3, out space);
                    {
                        UnityEngine.Vector3 point_out;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, space );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            
                        
                        
                        
                        
                        return 2;
                    }
                }
                // Point, start, end and space, count 5. Slots 3 and 4 only need to be Lua numbers
                // to pass; xlua_tointeger then turns them into int. Example:
                // spline:GetNearestPointTF(pos, 0, 3, CS.UnityEngine.Space.Self) lands here with
                // start 0 and end 3.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<UnityEngine.Space>(L, 5)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int end = LuaAPI.xlua_tointeger(L, 4);
                    UnityEngine.Space space; translator.Get(L, 5, out space);
                    
                        float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, start, end, space );
                        LuaAPI.lua_pushnumber(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                // Point, start and end, count 4; the space parameter takes the method's default.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int end = LuaAPI.xlua_tointeger(L, 4);
                    
                        float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, start, end );
                        LuaAPI.lua_pushnumber(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                // Point and start, count 3; reached only when slot 3 did not pass the Space test
                // above, and end and space take their defaults.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    
                        float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, start );
                        LuaAPI.lua_pushnumber(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<UnityEngine.Space>(L, 5)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int end = LuaAPI.xlua_tointeger(L, 4);
                    UnityEngine.Space space; translator.Get(L, 5, out space);
                    {
                        UnityEngine.Vector3 point_out;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, start, end, space );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            
                        
                        
                        
                        
                        return 2;
                    }
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int end = LuaAPI.xlua_tointeger(L, 4);
                    {
                        UnityEngine.Vector3 point_out;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, start, end );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            
                        
                        
                        
                        
                        return 2;
                    }
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    {
                        UnityEngine.Vector3 point_out;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, start );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            
                        
                        
                        
                        
                        return 2;
                    }
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    {
                        UnityEngine.Vector3 point_out;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            
                        
                        
                        
                        
                        return 2;
                    }
                }
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& translator.Assignable<UnityEngine.Space>(L, 5)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int end = LuaAPI.xlua_tointeger(L, 4);
                    UnityEngine.Space space; translator.Get(L, 5, out space);
                    {
                        UnityEngine.Vector3 point_out;
                         FluffyUnderware.Curvy.CurvySplineSegment segment;
                         float segmentLerp;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, out segment, out segmentLerp, start, end, space );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            translator.Push(L, segment);
                                
                            LuaAPI.lua_pushnumber(L, segmentLerp);
                                
                        
                        
                        
                        
                        return 4;
                    }
                }
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    int end = LuaAPI.xlua_tointeger(L, 4);
                    {
                        UnityEngine.Vector3 point_out;
                         FluffyUnderware.Curvy.CurvySplineSegment segment;
                         float segmentLerp;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, out segment, out segmentLerp, start, end );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            translator.Push(L, segment);
                                
                            LuaAPI.lua_pushnumber(L, segmentLerp);
                                
                        
                        
                        
                        
                        return 4;
                    }
                }
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    int start = LuaAPI.xlua_tointeger(L, 3);
                    {
                        UnityEngine.Vector3 point_out;
                         FluffyUnderware.Curvy.CurvySplineSegment segment;
                         float segmentLerp;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, out segment, out segmentLerp, start );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            translator.Push(L, segment);
                                
                            LuaAPI.lua_pushnumber(L, segmentLerp);
                                
                        
                        
                        
                        
                        return 4;
                    }
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2)) 
                {
                    UnityEngine.Vector3 point; translator.Get(L, 2, out point);
                    {
                        UnityEngine.Vector3 point_out;
                         FluffyUnderware.Curvy.CurvySplineSegment segment;
                         float segmentLerp;
                        
                            float __gen_ret = gen_to_be_invoked.GetNearestPointTF( point, out point_out, out segment, out segmentLerp );
                            LuaAPI.lua_pushnumber(L, __gen_ret);
                            ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, point_out);
                            translator.Push(L, segment);
                                
                            LuaAPI.lua_pushnumber(L, segmentLerp);
                                
                        
                        
                        
                        
                        return 4;
                    }
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised when no branch matched, for example a call with only the receiver (count 1)
            // or with five arguments after it (count 6).
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetNearestPointTF!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Refresh(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
                
                // Refresh takes no arguments and returns nothing, so the wrapper pushes no values
                // and reports 0 results.
                gen_to_be_invoked.Refresh(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDirtyAll(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    // The count decides between the two SetDirtyAll signatures; a count of 1 means
                    // only the receiver was passed, which selects the parameterless one.
                    int __gen_param_count = LuaAPI.lua_gettop(L);
                
                    if(__gen_param_count == 1) 
                    {
                        
                        gen_to_be_invoked.SetDirtyAll(  );
                        
                        
                        return 0;
                    }
                    // Two-argument form: a SplineDirtyingType in slot 2 and a strict boolean in
                    // slot 3. Passing nil for refresh fails this test and ends in the
                    // invalid-arguments error, as does any count other than 1 or 3.
                    if(__gen_param_count == 3&& translator.Assignable<FluffyUnderware.Curvy.SplineDirtyingType>(L, 2)&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))) 
                    {
                        FluffyUnderware.Curvy.SplineDirtyingType dirtyType;translator.Get(L, 2, out dirtyType);
                        bool refresh = LuaAPI.lua_toboolean(L, 3);
                        
                        // refresh is passed straight through; the wrapper does no refreshing of
                        // its own either way.
                        gen_to_be_invoked.SetDirtyAll( dirtyType, refresh );
                        
                        
                        
                        return 0;
                    }
                    
                
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.SetDirtyAll!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDirty(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // SetDirty has one signature, so no Assignable test is made; the segment is
                // converted from slot 2 with its type as the hint and then cast, and the dirty
                // type is read from slot 3.
                FluffyUnderware.Curvy.CurvySplineSegment segment = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                FluffyUnderware.Curvy.SplineDirtyingType dirtyType;translator.Get(L, 3, out dirtyType);
                
                // Nothing is pushed back; any effect stays on the spline's own state.
                gen_to_be_invoked.SetDirty( segment, dirtyType );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDirtyPartial(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // Same argument layout as SetDirty: the segment from slot 2, the dirtying type
                // from slot 3, read by position with no overload test.
                FluffyUnderware.Curvy.CurvySplineSegment segment = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                FluffyUnderware.Curvy.SplineDirtyingType dirtyType;translator.Get(L, 3, out dirtyType);
                
                gen_to_be_invoked.SetDirtyPartial( segment, dirtyType );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToWorldPosition(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // One fixed signature: slot 2 is read as a Vector3, passed on unchanged, and the
                // returned Vector3 is pushed back as one result.
                UnityEngine.Vector3 localPositon;translator.Get(L, 2, out localPositon);
                
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.ToWorldPosition( localPositon );
                    ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToWorldDirection(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                UnityEngine.Vector3 localDirection;translator.Get(L, 2, out localDirection);
                
                    // Same pattern as ToWorldPosition for a direction vector; the wrapper adds no
                    // normalization or checks of its own.
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.ToWorldDirection( localDirection );
                    ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToLocalPosition(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                UnityEngine.Vector3 worldPositon;translator.Get(L, 2, out worldPositon);
                
                    // Forwards the Vector3 from slot 2 unchanged and pushes the returned Vector3
                    // through the generated helper as the single result.
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.ToLocalPosition( worldPositon );
                    ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToLocalDirection(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                UnityEngine.Vector3 worldDirection;translator.Get(L, 2, out worldDirection);
                
                    // Same forwarding pattern for a direction; one Vector3 in, one Vector3 out.
                    UnityEngine.Vector3 __gen_ret = gen_to_be_invoked.ToLocalDirection( worldDirection );
                    ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, __gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ApplyControlPointsNames(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
                // No arguments beyond the receiver and no result, so 0 values are reported to Lua.
                gen_to_be_invoked.ApplyControlPointsNames(  );
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SyncSplineFromHierarchy(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
                
                // Another parameterless call; any effect stays on the spline and Lua receives no
                // return values.
                gen_to_be_invoked.SyncSplineFromHierarchy(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsPlanar(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    // The count chooses between the out-parameter form (receiver only, count 1)
                    // and the plane form (count 2).
                    int __gen_param_count = LuaAPI.lua_gettop(L);
                
                    if(__gen_param_count == 1) 
                    {
                        
                        {
                            // These locals receive the three out values; C# requires the callee to
                            // assign out arguments, so they need no initial value here.
                            bool bX;
                             bool bY;
                             bool bZ;
                            
                            bool __gen_ret = gen_to_be_invoked.IsPlanar( out bX, out bY, out bZ );
                            // Results are pushed in a fixed order: the overall answer first, then
                            // bX, bY and bZ, so local flat, bx, by, bz = spline:IsPlanar()
                            // receives them in that order.
                            LuaAPI.lua_pushboolean(L, __gen_ret);
                                
                            LuaAPI.lua_pushboolean(L, bX);
                                
                            LuaAPI.lua_pushboolean(L, bY);
                                
                            LuaAPI.lua_pushboolean(L, bZ);
                                
                            
                            
                            
                            
                            
                            // Four values were pushed, so four are reported; changing the push
                            // order or this count would shift or drop values on the Lua side.
                            return 4;
                        }
                        
                    }
                    // Plane form: a count of 2 with slot 2 convertible to CurvyPlane; only the
                    // boolean answer is returned.
                    if(__gen_param_count == 2&& translator.Assignable<FluffyUnderware.Curvy.CurvyPlane>(L, 2)) 
                    {
                        FluffyUnderware.Curvy.CurvyPlane plane;translator.Get(L, 2, out plane);
                        
                            bool __gen_ret = gen_to_be_invoked.IsPlanar( plane );
                            LuaAPI.lua_pushboolean(L, __gen_ret);
                            
                        
                        
                        
                        return 1;
                    }
                    
                
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other count, for example spline:IsPlanar(a, b) with a count of 3, or
            // when slot 2 cannot become a CurvyPlane.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.IsPlanar!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MakePlanar(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                // One signature: slot 2 is converted to CurvyPlane without a prior Assignable
                // test, and the call returns nothing to Lua.
                FluffyUnderware.Curvy.CurvyPlane plane;translator.Get(L, 2, out plane);
                
                gen_to_be_invoked.MakePlanar( plane );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
    }
}
