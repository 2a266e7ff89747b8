/*
 * Exposes a set of spline editing operations and control-point queries of
 * FluffyUnderware.Curvy.CurvySpline to Lua as raw xLua C functions. Each callback uses the Lua
 * state pointer to find its ObjectTranslator, reads the spline from stack slot 1 and any arguments
 * from the slots after it, calls the matching C# member, pushes any result, and returns how many
 * values it left for Lua. Overloaded members are chosen by argument count and type tests, from the
 * longest signature to the shortest. Members with a single signature read their slots directly,
 * with no count or type test. Every C# exception thrown inside a callback is turned into a Lua
 * error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public partial class FluffyUnderwareCurvyCurvySplineWrap
    {
        /// <summary>
        /// Lua entry point for Subdivide. The MonoPInvokeCallback attribute lets ahead-of-time
        /// builds (IL2CPP) hand this static method to native Lua as a function pointer. Lua calls
        /// such as spline:Subdivide(a, b) put the spline at index 1, a at 2 and b at 3, and this
        /// method picks the overload from that layout.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Subdivide(IntPtr L)
        {
			// The try spans argument reading as well as the call, so a bad cast or a failure
			// inside Curvy both end up in the catch below instead of escaping into native Lua
			// code.
			try {
				// The translator tied to this Lua state maps Lua userdata back to the C# objects
				// it wraps, and is needed for every object read and push below.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
				// lua_gettop gives the number of values Lua passed, including the spline itself,
				// so a call with two segments yields 3.
				int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The three-argument form is tested first and needs both slots 2 and 3 to be
                // assignable to CurvySplineSegment. With a count of 3 but a wrong type in either
                // slot, no later branch matches, because each of them demands a different exact
                // count.
                if(gen_param_count == 3&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 3)) 
                {
                    // FastGetCSObj is not preceded by a type test on slot 1, so the cast to
                    // CurvySpline is what enforces the receiver type; a failing cast throws and is
                    // reported through the catch.
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // GetObject converts slot 2 to the requested segment type; the Assignable test
                    // above has already accepted this slot for that type.
                    FluffyUnderware.Curvy.CurvySplineSegment _from = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    FluffyUnderware.Curvy.CurvySplineSegment _to = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 3, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    // Both boundary segments are handed over as received; what range they describe
                    // and how they are handled is up to CurvySpline.Subdivide.
                    gen_to_be_invoked.Subdivide( _from, _to );
                    
                    // Zero tells Lua that nothing was pushed, so the Lua caller gets no return
                    // values from this void method.
                    return 0;
                }
                // Two values on the stack select the single-segment overload; its argument goes
                // through the same Assignable test as in the three-value branch.
                if(gen_param_count == 2&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _from = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.Subdivide( _from );
                    
                    return 0;
                }
                // A bare spline:Subdivide() gives a count of 1 and runs the parameterless overload
                // with no further checks.
                if(gen_param_count == 1) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Subdivide(  );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // The exception's full text, not just its message, is appended to the prefix, so
                // the Lua error text carries the C# exception details.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch returned, for example with four values, or with two
            // values whose second is not a segment. Extra trailing arguments are not ignored here.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Subdivide!");
        }
        
        /// <summary>
        /// Lua entry point for Simplify, dispatched the same way as Subdivide: three values need
        /// two segments, two values need one, and one value is the spline alone.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Simplify(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
				int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Each slot is tested with Assignable before any conversion, so a call like
                // spline:Simplify(seg, 5) fails every branch and ends in the invalid-arguments
                // error instead of a cast exception.
                if(gen_param_count == 3&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 3)) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _from = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    FluffyUnderware.Curvy.CurvySplineSegment _to = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 3, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.Simplify( _from, _to );
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _from = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.Simplify( _from );
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Simplify(  );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The error names the C# member so the Lua side can tell which wrapped call rejected
            // its arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Simplify!");
        }
        
        /// <summary>
        /// Lua entry point for Equalize, with the same three-, two- and one-value overload dispatch
        /// as Subdivide and Simplify.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Equalize(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
				int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The argument count is checked before any type test, so the Assignable tests run
                // only when the count matches.
                if(gen_param_count == 3&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 3)) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _from = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    FluffyUnderware.Curvy.CurvySplineSegment _to = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 3, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.Equalize( _from, _to );
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _from = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.Equalize( _from );
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Equalize(  );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any argument shape not listed above, including passing segments of the wrong type,
            // lands here.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Equalize!");
        }
        
        /// <summary>
        /// Lua entry point for Normalize. Unlike the overloaded wrappers it does not read the
        /// argument count, so spline:Normalize(1, 2) still runs and the extra values are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Normalize(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    // Only slot 1 is read; there is no invalid-arguments fallback after the try,
                    // because every path inside it returns.
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Normalize(  );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for SetPivot, which has five accepted call shapes with one to four
        /// arguments after the spline. Each shape returns the Vector3 that SetPivot produces, as
        /// one Lua value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetPivot(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
				int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Five values need numbers in slots 2 to 4 and a real Lua boolean in slot 5.
                // spline:SetPivot(1, 2, 3, 1) fails this test because 1 is a number, and since the
                // count is 5 no shorter branch matches either.
                if(gen_param_count == 5&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5))) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // lua_tonumber yields a double that is narrowed to float, so Lua values beyond
                    // float precision are rounded; 0.1 arrives as the nearest float, not as
                    // exactly 0.1.
                    float _newX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _newY = (float)LuaAPI.lua_tonumber(L, 3);
                    float _newZ = (float)LuaAPI.lua_tonumber(L, 4);
                    // The Lua type test above guarantees a boolean here, so lua_toboolean reads
                    // the value as passed instead of applying Lua truthiness to some other type.
                    bool _adjustPosition = LuaAPI.lua_toboolean(L, 5);
                    
                        // The returned Vector3 is pushed straight back to Lua. How the position is
                        // adjusted is decided inside SetPivot, controlled by the flag read from
                        // slot 5.
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.SetPivot( _newX, _newY, _newZ, _adjustPosition );
                        // PushUnityEngineVector3 is the translator's dedicated push for Vector3
                        // results, used here instead of the general Push call.
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    // One result is reported, matching the single Vector3 pushed above.
                    return 1;
                }
                // Four values give x, y and z. The adjust flag is not passed, so the C# method's
                // default for that parameter applies.
                if(gen_param_count == 4&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4))) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    float _newX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _newY = (float)LuaAPI.lua_tonumber(L, 3);
                    float _newZ = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.SetPivot( _newX, _newY, _newZ );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Three values, for example spline:SetPivot(0.5, 0.5), give a count of 3 with
                // numbers in slots 2 and 3, so SetPivot(0.5f, 0.5f) runs and the later parameters
                // take their C# defaults.
                if(gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    float _newX = (float)LuaAPI.lua_tonumber(L, 2);
                    float _newY = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.SetPivot( _newX, _newY );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Two values pass only the x coordinate; slot 2 must be a Lua number, so a numeric
                // string fails this test.
                if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    float _newX = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.SetPivot( _newX );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // A bare spline:SetPivot() runs the parameterless form and still returns a Vector3
                // to Lua.
                if(gen_param_count == 1) 
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.SetPivot(  );
                        translator.PushUnityEngineVector3(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for six or more values, or when a number or boolean test fails for the given
            // count.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.SetPivot!");
        }
        
        /// <summary>
        /// Lua entry point for Flip. Only the spline is read and nothing is pushed back, so the Lua
        /// call returns no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Flip(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Flip(  );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for MoveControlPoints, which takes two integer indices and a source
        /// segment after the spline. The slots are read in order without a count or type test, so a
        /// type mismatch is caught only by the conversions or by MoveControlPoints itself.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_MoveControlPoints(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Slots 2 and 3 are read as integers through xlua_tointeger; this wrapper does
                    // not check the index range against the spline's control points.
                    int _CpIdxFrom = LuaAPI.xlua_tointeger(L, 2);
                    int _CpIdxTo = LuaAPI.xlua_tointeger(L, 3);
                    // The source segment in slot 4 is converted with GetObject, and the result is
                    // cast to CurvySplineSegment.
                    FluffyUnderware.Curvy.CurvySplineSegment _source = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 4, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.MoveControlPoints( _CpIdxFrom, _CpIdxTo, _source );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for JoinWith, taking one segment after the spline and returning nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_JoinWith(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // The segment in slot 2 is stored in a local named tp and passed on as
                    // received, without an Assignable test.
                    FluffyUnderware.Curvy.CurvySplineSegment tp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.JoinWith( tp );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for Split, which takes the segment to split at and returns the
        /// CurvySpline that Split produces.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Split(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _AtSegment = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        // The spline returned by Split is a separate result from the receiver, and
                        // it is the one pushed to Lua.
                        FluffyUnderware.Curvy.CurvySpline gen_ret = gen_to_be_invoked.Split( _AtSegment );
                        // The general Push call wraps the returned spline for Lua; whatever Push
                        // produces for a given value is what the Lua caller receives.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for SetFirstControlPoint: slot 2 is read as a segment, passed to the
        /// spline, and no value is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetFirstControlPoint(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                    gen_to_be_invoked.SetFirstControlPoint( _cp );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for IsControlPointAnOrientationAnchor; the bool answer for the segment
        /// in slot 2 comes back as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_IsControlPointAnOrientationAnchor(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        bool gen_ret = gen_to_be_invoked.IsControlPointAnOrientationAnchor( _cp );
                        // lua_pushboolean turns the C# bool into a Lua true or false, so Lua
                        // truthiness checks on the result work directly.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for CanControlPointHaveFollowUp, using the same one-segment-in,
        /// one-boolean-out pattern as the anchor query above.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CanControlPointHaveFollowUp(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        bool gen_ret = gen_to_be_invoked.CanControlPointHaveFollowUp( _cp );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetControlPointIndex. The index comes back as a short and is pushed
        /// as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetControlPointIndex(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        short gen_ret = gen_to_be_invoked.GetControlPointIndex( _cp );
                        // The short widens without loss to the integer type xlua_pushinteger
                        // takes, so any index CurvySpline returns, including a negative one,
                        // reaches Lua unchanged.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetSegmentIndex; slot 2 holds the segment and the short result is
        /// pushed as a Lua integer, as in GetControlPointIndex.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetSegmentIndex(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _segment = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        short gen_ret = gen_to_be_invoked.GetSegmentIndex( _segment );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetNextControlPoint, which returns a segment object rather than an
        /// index.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNextControlPoint(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.GetNextControlPoint( _cp );
                        // The neighbour returned by Curvy is pushed with the general Push call, so
                        // the Lua caller gets whatever Push produces for that value.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetNextControlPointIndex: the index counterpart of
        /// GetNextControlPoint, returning a short as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNextControlPointIndex(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        short gen_ret = gen_to_be_invoked.GetNextControlPointIndex( _cp );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetNextControlPointUsingFollowUp. It has the same shape as
        /// GetNextControlPoint; the only difference here is which C# method produces the segment
        /// that is pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNextControlPointUsingFollowUp(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.GetNextControlPointUsingFollowUp( _cp );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetPreviousControlPoint: one segment in slot 2, one segment pushed
        /// back to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetPreviousControlPoint(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.GetPreviousControlPoint( _cp );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetPreviousControlPointIndex, returning the short index as a Lua
        /// integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetPreviousControlPointIndex(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        short gen_ret = gen_to_be_invoked.GetPreviousControlPointIndex( _cp );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetPreviousControlPointUsingFollowUp, the backward counterpart of
        /// GetNextControlPointUsingFollowUp with the same read-call-push sequence.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetPreviousControlPointUsingFollowUp(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.GetPreviousControlPointUsingFollowUp( _cp );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetNextSegment. The parameter is named cp but is read as a
        /// CurvySplineSegment like every other segment argument here.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNextSegment(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.GetNextSegment( _cp );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for GetPreviousSegment, mirroring GetNextSegment in the opposite
        /// direction.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetPreviousSegment(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.GetPreviousSegment( _cp );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for IsControlPointASegment, returning the bool result as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_IsControlPointASegment(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        bool gen_ret = gen_to_be_invoked.IsControlPointASegment( _cp );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for IsControlPointVisible, with the same one-segment-in, one-boolean-out
        /// shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_IsControlPointVisible(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    FluffyUnderware.Curvy.CurvySplineSegment _cp = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    
                        bool gen_ret = gen_to_be_invoked.IsControlPointVisible( _cp );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for SetFromString, which passes one string from slot 2 to the spline and
        /// returns nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetFromString(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // lua_tostring converts slot 2 with the Lua API's string conversion; there is
                    // no type test before it, and any parsing of the text happens in
                    // SetFromString.
                    string _fieldAndValue = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetFromString( _fieldAndValue );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for CompareTo, which passes any Lua value to the spline's CompareTo and
        /// returns the int result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_CompareTo(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    // Requesting typeof(object) lets GetObject accept any Lua value, so the
                    // spline's CompareTo is the only place that can reject the argument's type.
                    object _obj = translator.GetObject(L, 2, typeof(object));
                    
                        int gen_ret = gen_to_be_invoked.CompareTo( _obj );
                        // The int from CompareTo goes back as a Lua integer, so Lua code can test
                        // it against zero.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua entry point for Start, which lets Lua invoke the spline's Start method directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Start(IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    
                    // Start is called with no arguments; nothing is pushed, so the Lua call
                    // returns no values.
                    gen_to_be_invoked.Start(  );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
    }
}
