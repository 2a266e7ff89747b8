/*
 * Lets Lua scripts call distance queries and control-point editing methods on a Curvy spline. Each
 * static function receives the Lua state, finds the ObjectTranslator for that state, and reads the
 * spline from stack slot 1. It then chooses one C# overload by testing the stack size and the
 * types in the later slots, calls the method, and pushes the results back. It returns how many
 * values it pushed. Out and ref arguments come back to Lua as extra results after the return
 * value. A C# exception, or arguments that match no overload, become a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public partial class FluffyUnderwareCurvyCurvySplineWrap 
    {
        /// <summary>
        /// The attribute marks this static method as a native Lua callback so AOT builds can pass
        /// it to the Lua C side. Slot 1 must hold the spline, so lua_gettop counts it along with
        /// the arguments: spline:DistanceToTF(5) gives a top of 2, not 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DistanceToTF(System.IntPtr L)
        {
            // The whole body runs inside try, so an exception from converting an argument or from
            // the spline call is reported as a Lua error.
            try {
				// Each Lua state has its own translator, which maps Lua values to C# objects for
				// that state, so it is looked up again on every call.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    // FastGetCSObj resolves the value in slot 1 to its C# object. The explicit cast
			    // throws InvalidCastException if that object is another type, and the catch below
			    // turns that into a Lua error.
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Three slots means spline, a number distance and a CurvyClamping value. For
                    // example, spline:DistanceToTF(5, clamping) gives lua_gettop 3 and selects the
                    // two-argument overload.
                    if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3)) 
                    {
                        // lua_tonumber yields a double, and narrowing it to float can round very
                        // large or very precise distances.
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        // Assignable has already confirmed that slot 3 converts to CurvyClamping,
                        // so Get only performs the conversion here.
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                        
                            float gen_ret = gen_to_be_invoked.DistanceToTF( _distance, _clamping );
                            // The float result goes back as a Lua number, and returning 1 tells
                            // Lua that one value was pushed.
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two slots means only a distance was given, so the overload without clamping
                    // is used. A non-number in slot 2, or any other slot count, falls through to
                    // the invalid-arguments error below.
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        
                            float gen_ret = gen_to_be_invoked.DistanceToTF( _distance );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                // Builds a Lua error whose message holds the exception's ToString text, which
                // includes the exception type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch matched the slot count and types, and the error message
            // names the method the Lua caller tried to use.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.DistanceToTF!");
            
        }
        
        /// <summary>
        /// Maps Lua calls onto DistanceToSegment overloads, all of which take a number distance in
        /// slot 2 and an optional CurvyClamping in slot 3. The overloads with out parameters return
        /// their outputs as extra Lua results after the segment.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DistanceToSegment(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Three slots with a clamping value select the overload that returns only the
                    // segment.
                    if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3)) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                        
                            // The segment lookup uses the distance after the cast from double to
                            // float.
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.DistanceToSegment( _distance, _clamping );
                            // Push hands the returned CurvySplineSegment to Lua as an object
                            // reference, which is the single result.
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two slots holding only a number distance select the overload without
                    // clamping, which returns just the segment.
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.DistanceToSegment( _distance );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // In this branch the method also fills an out offset, which is pushed after
                    // the segment, so the Lua results are segment then offset.
                    if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3)) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        // _off needs no starting value because, as an out argument,
                        // DistanceToSegment must assign it before returning.
                        float _off;
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.DistanceToSegment( _distance, out _off, _clamping );
                            translator.Push(L, gen_ret);
                            // The offset is pushed second, which matches the count of 2 returned
                            // below.
                            LuaAPI.lua_pushnumber(L, _off);
                            
                        
                        
                        
                        return 2;
                    }
                    // In this branch the out offset is requested without clamping, and it is
                    // returned as a second result after the segment.
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        float _off;
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.DistanceToSegment( _distance, out _off );
                            translator.Push(L, gen_ret);
                            LuaAPI.lua_pushnumber(L, _off);
                            
                        
                        
                        
                        return 2;
                    }
                    // In this branch two out booleans are added after the offset, giving four Lua
                    // results in the order segment, offset, left, right.
                    if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3)) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        float _off;
                        // _left and _right are filled by the call through out, because Lua has no
                        // by-reference arguments.
                        bool _left;
                        bool _right;
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.DistanceToSegment( _distance, out _off, out _left, out _right, _clamping );
                            translator.Push(L, gen_ret);
                            LuaAPI.lua_pushnumber(L, _off);
                            
                            // The booleans are pushed in parameter order, left before right, so a
                            // Lua caller can unpack them positionally.
                            LuaAPI.lua_pushboolean(L, _left);
                            LuaAPI.lua_pushboolean(L, _right);
                            
                        
                        
                        
                        // Four values are now on the stack: the segment, the offset and the two
                        // flags.
                        return 4;
                    }
                    // In this branch the same four results are produced without a clamping
                    // argument.
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        float _off;
                        bool _left;
                        bool _right;
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.DistanceToSegment( _distance, out _off, out _left, out _right );
                            translator.Push(L, gen_ret);
                            LuaAPI.lua_pushnumber(L, _off);
                            
                            LuaAPI.lua_pushboolean(L, _left);
                            LuaAPI.lua_pushboolean(L, _right);
                            
                        
                        
                        
                        return 4;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched the slot count and types, and the error names
            // DistanceToSegment.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.DistanceToSegment!");
            
        }
        
        /// <summary>
        /// Chooses among four ClampDistance overloads purely by slot count. Three slots mean
        /// distance and clamping, four add a control point index before the clamping, five add two
        /// numbers after the clamping, and six combine both. Because every count is different, the
        /// order of the checks does not change which overload is picked.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClampDistance(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Three slots: slot 2 is the distance and slot 3 is the clamping mode.
                    if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3)) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                        
                            float gen_ret = gen_to_be_invoked.ClampDistance( _distance, _clamping );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Five slots: distance and clamping, then two numbers passed on as distStart
                    // and distEnd.
                    if(LuaAPI.lua_gettop(L) == 5 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 3, out _clamping);
                        float _distStart = (float)LuaAPI.lua_tonumber(L, 4);
                        float _distEnd = (float)LuaAPI.lua_tonumber(L, 5);
                        
                            float gen_ret = gen_to_be_invoked.ClampDistance( _distance, _clamping, _distStart, _distEnd );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Four slots: slot 3 is a number read as an integer control point index, and
                    // the clamping mode moves to slot 4. For example, spline:ClampDistance(12.5,
                    // 2, clamping) lands here.
                    if(LuaAPI.lua_gettop(L) == 4 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 4)) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        // xlua_tointeger converts the Lua number in slot 3 to an int.
                        int _startCP = LuaAPI.xlua_tointeger(L, 3);
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 4, out _clamping);
                        
                            // Because _startCP is passed by ref, the method may change it, and the
                            // resulting value is pushed back as a second Lua result.
                            float gen_ret = gen_to_be_invoked.ClampDistance( _distance, ref _startCP, _clamping );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                            // A Lua caller reads this branch as two results, for example local d,
                            // cp = spline:ClampDistance(12.5, 2, clamping), where cp is the index
                            // after the call.
                            LuaAPI.xlua_pushinteger(L, _startCP);
                            
                        
                        
                        
                        return 2;
                    }
                    // Six slots: distance, control point index, clamping, then the two distance
                    // bounds.
                    if(LuaAPI.lua_gettop(L) == 6 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && translator.Assignable<FluffyUnderware.Curvy.CurvyClamping>(L, 4) && LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER) 
                    {
                        float _distance = (float)LuaAPI.lua_tonumber(L, 2);
                        int _cpStart = LuaAPI.xlua_tointeger(L, 3);
                        FluffyUnderware.Curvy.CurvyClamping _clamping;translator.Get(L, 4, out _clamping);
                        float _distStart = (float)LuaAPI.lua_tonumber(L, 5);
                        float _distEnd = (float)LuaAPI.lua_tonumber(L, 6);
                        
                            float gen_ret = gen_to_be_invoked.ClampDistance( _distance, ref _cpStart, _clamping, _distStart, _distEnd );
                            LuaAPI.lua_pushnumber(L, gen_ret);
                            // As in the four-slot form, the ref index is returned after the
                            // clamped distance so Lua can see the updated value.
                            LuaAPI.xlua_pushinteger(L, _cpStart);
                            
                        
                        
                        
                        return 2;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.ClampDistance!");
            
        }
        
        /// <summary>
        /// Maps Lua calls onto Add overloads: no argument, a count, a position with a Space, an
        /// array of positions with a Space, or a list of loose Vector3 values. The loose-list
        /// branch comes last and accepts any slot count from 1 upward, so the order of the checks
        /// matters.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Add(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Only the spline is on the stack, so one control point is added and returned
                    // as a single segment.
                    if(LuaAPI.lua_gettop(L) == 1) 
                    {
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.Add(  );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A number in slot 2 is read as a count. The method returns a segment array,
                    // which is pushed as one Lua value. For example, spline:Add(3) gives
                    // lua_gettop 2 and calls Add(3).
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                    {
                        int _count = LuaAPI.xlua_tointeger(L, 2);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment[] gen_ret = gen_to_be_invoked.Add( _count );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // A Vector3 followed by a Space selects the single-position overload. Because
                    // this check runs before the loose-list branch, spline:Add(p, space) is not
                    // read as a list of positions.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<UnityEngine.Vector3>(L, 2) && translator.Assignable<UnityEngine.Space>(L, 3)) 
                    {
                        UnityEngine.Vector3 _position;translator.Get(L, 2, out _position);
                        UnityEngine.Space _space;translator.Get(L, 3, out _space);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.Add( _position, _space );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<UnityEngine.Vector3[]>(L, 2) && translator.Assignable<UnityEngine.Space>(L, 3)) 
                    {
                        // GetObject converts slot 2 to a Vector3 array, and the explicit cast
                        // yields the typed array for the call.
                        UnityEngine.Vector3[] _positions = (UnityEngine.Vector3[])translator.GetObject(L, 2, typeof(UnityEngine.Vector3[]));
                        UnityEngine.Space _space;translator.Get(L, 3, out _space);
                        
                            // The array overload returns one new segment per created control point
                            // as an array, pushed as one Lua value.
                            FluffyUnderware.Curvy.CurvySplineSegment[] gen_ret = gen_to_be_invoked.Add( _positions, _space );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // The fallback for loose positions. For example, spline:Add(p1, p2) gives
                    // lua_gettop 3. The Space test on slot 3 fails because it holds a Vector3, and
                    // slot 2 is not an array, so the call reaches here.
                    if(LuaAPI.lua_gettop(L) >= 1&& (LuaTypes.LUA_TNONE == LuaAPI.lua_type(L, 2) || translator.Assignable<UnityEngine.Vector3>(L, 2))) 
                    {
                        // GetParams gathers the values from slot 2 up to the top of the stack into
                        // one Vector3 array for the params overload.
                        UnityEngine.Vector3[] _posArray = translator.GetParams<UnityEngine.Vector3>(L, 2);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment[] gen_ret = gen_to_be_invoked.Add( _posArray );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Add!");
            
        }
        
        /// <summary>
        /// Maps Lua calls onto InsertBefore overloads taking 2 to 5 slots. There are two three-slot
        /// forms: a boolean in slot 3 selects the mirror overload, and a Vector3 selects the
        /// position overload. The boolean form is tested first.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InsertBefore(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Three slots with a segment and a boolean: the anchor segment plus the mirror
                    // flag.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        // GetObject converts slot 2 to a CurvySplineSegment, and the explicit cast
                        // gives the anchor for the insertion.
                        FluffyUnderware.Curvy.CurvySplineSegment _before = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        // lua_type has already confirmed slot 3 is a boolean, so lua_toboolean
                        // reads the flag directly.
                        bool _mirror = LuaAPI.lua_toboolean(L, 3);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertBefore( _before, _mirror );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two slots: only the anchor segment is given.
                    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _before = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertBefore( _before );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Five slots: anchor segment, position, mirror flag and the Space that the
                    // position is expressed in.
                    if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN && translator.Assignable<UnityEngine.Space>(L, 5)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _before = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                        bool _mirror = LuaAPI.lua_toboolean(L, 4);
                        UnityEngine.Space _space;translator.Get(L, 5, out _space);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertBefore( _before, _position, _mirror, _space );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Four slots: anchor, position and mirror flag, without a Space.
                    if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _before = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                        bool _mirror = LuaAPI.lua_toboolean(L, 4);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertBefore( _before, _position, _mirror );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Three slots where slot 3 is a Vector3 rather than a boolean. The mirror form
                    // was tested first, so a boolean in slot 3 never reaches this branch.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _before = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertBefore( _before, _position );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched the slot count and types, and the error names
            // InsertBefore.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InsertBefore!");
        }
        
        /// <summary>
        /// Uses the same dispatch as InsertBefore, with the same slot counts and the same
        /// boolean-before-Vector3 order for three slots. The only difference is that the given
        /// segment is the one to insert after.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InsertAfter(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Three slots with a boolean in slot 3: the anchor segment plus the mirror
                    // flag.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _after = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        bool _mirror = LuaAPI.lua_toboolean(L, 3);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertAfter( _after, _mirror );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Two slots: only the anchor segment.
                    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _after = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertAfter( _after );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Five slots: anchor, position, mirror flag and Space.
                    if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN && translator.Assignable<UnityEngine.Space>(L, 5)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _after = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                        bool _mirror = LuaAPI.lua_toboolean(L, 4);
                        UnityEngine.Space _space;translator.Get(L, 5, out _space);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertAfter( _after, _position, _mirror, _space );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Four slots: anchor, position and mirror flag.
                    if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3) && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _after = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                        bool _mirror = LuaAPI.lua_toboolean(L, 4);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertAfter( _after, _position, _mirror );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    // Three slots with a Vector3 in slot 3: anchor and position only.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && translator.Assignable<UnityEngine.Vector3>(L, 3)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _after = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        UnityEngine.Vector3 _position;translator.Get(L, 3, out _position);
                        
                            FluffyUnderware.Curvy.CurvySplineSegment gen_ret = gen_to_be_invoked.InsertAfter( _after, _position );
                            translator.Push(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched the slot count and types, and the error names
            // InsertAfter.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.InsertAfter!");
        }
        
        /// <summary>
        /// SetControlPointCount has a single form, so this wrapper skips overload selection. It has
        /// no invalid-arguments path, so only an exception produces an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetControlPointCount(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // The count is converted from slot 2 directly, without first testing the stack
                    // size or the value's type.
                    int _count = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetControlPointCount( _count );
                    
                    
                    
                    // The method returns nothing, so no values are pushed and 0 is returned.
                    return 0;
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Maps Lua calls onto Clear: either a boolean deleteSplineSegments flag in slot 2, or no
        /// argument at all.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clear(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Two slots with a boolean select the overload that takes the flag.
                    if(LuaAPI.lua_gettop(L) == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        bool _deleteSplineSegments = LuaAPI.lua_toboolean(L, 2);
                        
                        gen_to_be_invoked.Clear( _deleteSplineSegments );
                        
                        
                        
                        return 0;
                    }
                    // Only the spline on the stack selects the parameterless overload.
                    if(LuaAPI.lua_gettop(L) == 1) 
                    {
                        
                        gen_to_be_invoked.Clear(  );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched, for example a non-boolean in slot 2, and the error
            // names Clear.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Clear!");
            
        }
        
        /// <summary>
        /// Maps Lua calls onto Delete overloads. Each takes a segment in slot 2, followed by zero,
        /// one or two booleans.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Delete(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // Three slots: the segment plus a removeMirror boolean.
                    if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _seg = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        bool _removeMirror = LuaAPI.lua_toboolean(L, 3);
                        
                        gen_to_be_invoked.Delete( _seg, _removeMirror );
                        
                        
                        
                        return 0;
                    }
                    // Two slots: only the segment to delete.
                    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2)) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _seg = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        
                        gen_to_be_invoked.Delete( _seg );
                        
                        
                        
                        return 0;
                    }
                    // Four slots: the segment, then removeMirror and removeInvalidHandles booleans
                    // in that order.
                    if(LuaAPI.lua_gettop(L) == 4 && translator.Assignable<FluffyUnderware.Curvy.CurvySplineSegment>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN && LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                    {
                        FluffyUnderware.Curvy.CurvySplineSegment _segIn = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 2, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                        bool _removeMirrorIn = LuaAPI.lua_toboolean(L, 3);
                        bool _removeInvalidHandlesIn = LuaAPI.lua_toboolean(L, 4);
                        
                        gen_to_be_invoked.Delete( _segIn, _removeMirrorIn, _removeInvalidHandlesIn );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
				
                //non-static
                //non-static
                
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched the slot count and types, and the error names Delete.
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Delete!");
            
        }
        
        
        /// <summary>
        /// GetPositionsCache has a single form taking a Space. The wrapper therefore reads slot 2
        /// without overload tests and returns the cached positions as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetPositionsCache(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                // Get converts slot 2 to the Space enum that is passed to the call. It runs inside
                // try, so a failed conversion is reported through the catch below.
                UnityEngine.Space _space;translator.Get(L, 2, out _space);
				
                    ToolBuddy.Pooling.Collections.SubArray<UnityEngine.Vector3> gen_ret = gen_to_be_invoked.GetPositionsCache( _space );
                    // The SubArray of Vector3 is pushed as a single Lua value, and 1 is returned.
                    translator.Push(L, gen_ret);
                    
    			
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
    }
    
}
