#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using UnityEngine;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public partial class FluffyUnderwareCurvyCurvySplineWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(FluffyUnderware.Curvy.CurvySpline);
			Utils.BeginObjectRegister(type, L, translator, 0, 69, 42, 29);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Interpolate", _m_Interpolate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InterpolateFast", _m_InterpolateFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InterpolateByDistance", _m_InterpolateByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InterpolateByDistanceFast", _m_InterpolateByDistanceFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTangent", _m_GetTangent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTangentFast", _m_GetTangentFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTangentByDistance", _m_GetTangentByDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTangentByDistanceFast", _m_GetTangentByDistanceFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InterpolateAndGetTangent", _m_InterpolateAndGetTangent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InterpolateAndGetTangentFast", _m_InterpolateAndGetTangentFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetOrientationUpFast", _m_GetOrientationUpFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetOrientationFast", _m_GetOrientationFast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TFToDistance", _m_TFToDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TFToSegment", _m_TFToSegment);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SegmentToTF", _m_SegmentToTF);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DistanceToTF", _m_DistanceToTF);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DistanceToSegment", _m_DistanceToSegment);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClampDistance", _m_ClampDistance);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Add", _m_Add);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InsertBefore", _m_InsertBefore);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InsertAfter", _m_InsertAfter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetControlPointCount", _m_SetControlPointCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Delete", _m_Delete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPositionsCache", _m_GetPositionsCache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetApproximation", _m_GetApproximation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTangentsCache", _m_GetTangentsCache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNormalsCache", _m_GetNormalsCache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNearestPoint", _m_GetNearestPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNearestPointTF", _m_GetNearestPointTF);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Refresh", _m_Refresh);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDirtyAll", _m_SetDirtyAll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDirty", _m_SetDirty);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDirtyPartial", _m_SetDirtyPartial);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToWorldPosition", _m_ToWorldPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToWorldDirection", _m_ToWorldDirection);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToLocalPosition", _m_ToLocalPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToLocalDirection", _m_ToLocalDirection);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ApplyControlPointsNames", _m_ApplyControlPointsNames);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncSplineFromHierarchy", _m_SyncSplineFromHierarchy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsPlanar", _m_IsPlanar);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MakePlanar", _m_MakePlanar);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Subdivide", _m_Subdivide);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Simplify", _m_Simplify);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Equalize", _m_Equalize);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Normalize", _m_Normalize);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetPivot", _m_SetPivot);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Flip", _m_Flip);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MoveControlPoints", _m_MoveControlPoints);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "JoinWith", _m_JoinWith);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Split", _m_Split);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFirstControlPoint", _m_SetFirstControlPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsControlPointAnOrientationAnchor", _m_IsControlPointAnOrientationAnchor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanControlPointHaveFollowUp", _m_CanControlPointHaveFollowUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetControlPointIndex", _m_GetControlPointIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSegmentIndex", _m_GetSegmentIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNextControlPoint", _m_GetNextControlPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNextControlPointIndex", _m_GetNextControlPointIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNextControlPointUsingFollowUp", _m_GetNextControlPointUsingFollowUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPreviousControlPoint", _m_GetPreviousControlPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPreviousControlPointIndex", _m_GetPreviousControlPointIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPreviousControlPointUsingFollowUp", _m_GetPreviousControlPointUsingFollowUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNextSegment", _m_GetNextSegment);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPreviousSegment", _m_GetPreviousSegment);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsControlPointASegment", _m_IsControlPointASegment);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsControlPointVisible", _m_IsControlPointVisible);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFromString", _m_SetFromString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CompareTo", _m_CompareTo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Interpolation", _g_get_Interpolation);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RestrictTo2D", _g_get_RestrictTo2D);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Restricted2DPlane", _g_get_Restricted2DPlane);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoHandleDistance", _g_get_AutoHandleDistance);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Closed", _g_get_Closed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoEndTangents", _g_get_AutoEndTangents);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Orientation", _g_get_Orientation);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateIn", _g_get_UpdateIn);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GizmoColor", _g_get_GizmoColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GizmoSelectionColor", _g_get_GizmoSelectionColor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CacheDensity", _g_get_CacheDensity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxPointsPerUnit", _g_get_MaxPointsPerUnit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TangentCachingMode", _g_get_TangentCachingMode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UsePooling", _g_get_UsePooling);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UseThreading", _g_get_UseThreading);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CheckTransform", _g_get_CheckTransform);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Tension", _g_get_Tension);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Continuity", _g_get_Continuity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Bias", _g_get_Bias);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BSplineDegree", _g_get_BSplineDegree);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsBSplineClamped", _g_get_IsBSplineClamped);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsInitialized", _g_get_IsInitialized);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Bounds", _g_get_Bounds);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Count", _g_get_Count);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlPointCount", _g_get_ControlPointCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CacheSize", _g_get_CacheSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Length", _g_get_Length);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Dirty", _g_get_Dirty);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ControlPointsList", _g_get_ControlPointsList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FirstVisibleControlPoint", _g_get_FirstVisibleControlPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastVisibleControlPoint", _g_get_LastVisibleControlPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FirstSegment", _g_get_FirstSegment);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastSegment", _g_get_LastSegment);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GlobalCoordinatesChangedThisFrame", _g_get_GlobalCoordinatesChangedThisFrame);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnGlobalCoordinatesChanged", _g_get_OnGlobalCoordinatesChanged);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnRefresh", _g_get_OnRefresh);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnInitialized", _g_get_OnInitialized);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnAfterControlPointChanges", _g_get_OnAfterControlPointChanges);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnBeforeControlPointAdd", _g_get_OnBeforeControlPointAdd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnAfterControlPointAdd", _g_get_OnAfterControlPointAdd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnBeforeControlPointDelete", _g_get_OnBeforeControlPointDelete);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShowGizmos", _g_get_ShowGizmos);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Interpolation", _s_set_Interpolation);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RestrictTo2D", _s_set_RestrictTo2D);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Restricted2DPlane", _s_set_Restricted2DPlane);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoHandleDistance", _s_set_AutoHandleDistance);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Closed", _s_set_Closed);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoEndTangents", _s_set_AutoEndTangents);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Orientation", _s_set_Orientation);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpdateIn", _s_set_UpdateIn);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GizmoColor", _s_set_GizmoColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GizmoSelectionColor", _s_set_GizmoSelectionColor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CacheDensity", _s_set_CacheDensity);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxPointsPerUnit", _s_set_MaxPointsPerUnit);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TangentCachingMode", _s_set_TangentCachingMode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "UsePooling", _s_set_UsePooling);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "UseThreading", _s_set_UseThreading);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CheckTransform", _s_set_CheckTransform);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Tension", _s_set_Tension);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Continuity", _s_set_Continuity);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Bias", _s_set_Bias);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BSplineDegree", _s_set_BSplineDegree);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsBSplineClamped", _s_set_IsBSplineClamped);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnGlobalCoordinatesChanged", _s_set_OnGlobalCoordinatesChanged);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnRefresh", _s_set_OnRefresh);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnInitialized", _s_set_OnInitialized);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnAfterControlPointChanges", _s_set_OnAfterControlPointChanges);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnBeforeControlPointAdd", _s_set_OnBeforeControlPointAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnAfterControlPointAdd", _s_set_OnAfterControlPointAdd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnBeforeControlPointDelete", _s_set_OnBeforeControlPointDelete);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShowGizmos", _s_set_ShowGizmos);
            
			Utils.EndObjectRegister(type, L, translator, __CSIndexer, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 11, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Create", _m_Create_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CalculateCacheSize", _m_CalculateCacheSize_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CalculateSamplingPointsPerUnit", _m_CalculateSamplingPointsPerUnit_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFollowUpHeadingControlPoint", _m_GetFollowUpHeadingControlPoint_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Bezier", _m_Bezier_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "BezierTangent", _m_BezierTangent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CatmullRom", _m_CatmullRom_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CatmullRomTangent", _m_CatmullRomTangent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "TCB", _m_TCB_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "TCBTangent", _m_TCBTangent_xlua_st_);
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
		    try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    FluffyUnderware.Curvy.CurvySpline gen_ret = new FluffyUnderware.Curvy.CurvySpline();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        public static int __CSIndexer(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(translator.Assignable<FluffyUnderware.Curvy.CurvySpline>(L, 1) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    LuaAPI.lua_pushboolean(L, true);
                    translator.Push(L, gen_to_be_invoked[ index ]);
                    return 2;
                }
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.lua_pushboolean(L, false);
            return 1;

        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Create_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0)
                {
                    
                        FluffyUnderware.Curvy.CurvySpline gen_ret = FluffyUnderware.Curvy.CurvySpline.Create(  );
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 1&& translator.Assignable<FluffyUnderware.Curvy.CurvySpline>(L, 1))
                {
                    FluffyUnderware.Curvy.CurvySpline _copy = (FluffyUnderware.Curvy.CurvySpline)translator.GetObject(L, 1, typeof(FluffyUnderware.Curvy.CurvySpline));
                    
                        FluffyUnderware.Curvy.CurvySpline gen_ret = FluffyUnderware.Curvy.CurvySpline.Create( _copy );
                        translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Create!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CalculateCacheSize_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    int segmentCount = LuaAPI.xlua_tointeger(L, 1);
                    float cacheDensity = (float)LuaAPI.lua_tonumber(L, 2);
                    float maxPointsPerUnit = (float)LuaAPI.lua_tonumber(L, 3);
                    
                        int gen_ret = FluffyUnderware.Curvy.CurvySpline.CalculateCacheSize( segmentCount, cacheDensity, maxPointsPerUnit );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CalculateSamplingPointsPerUnit_xlua_st_(RealStatePtr L)
        {
            try {
            
                {
                    int cacheSize = LuaAPI.xlua_tointeger(L, 1);
                    float length = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        float gen_ret = FluffyUnderware.Curvy.CurvySpline.CalculateSamplingPointsPerUnit( cacheSize, length );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetFollowUpHeadingControlPoint_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    FluffyUnderware.Curvy.CurvySplineSegment controlPoint = (FluffyUnderware.Curvy.CurvySplineSegment)translator.GetObject(L, 1, typeof(FluffyUnderware.Curvy.CurvySplineSegment));
                    FluffyUnderware.Curvy.ConnectionHeadingEnum heading;translator.Get(L, 2, out heading);
                    
                        FluffyUnderware.Curvy.CurvySplineSegment gen_ret = FluffyUnderware.Curvy.CurvySpline.GetFollowUpHeadingControlPoint( controlPoint, heading );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Bezier_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    UnityEngine.Vector3 _T0;translator.Get(L, 1, out _T0);
                    UnityEngine.Vector3 _P0;translator.Get(L, 2, out _P0);
                    UnityEngine.Vector3 _P1;translator.Get(L, 3, out _P1);
                    UnityEngine.Vector3 _T1;translator.Get(L, 4, out _T1);
                    float _f = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        UnityEngine.Vector3 gen_ret = FluffyUnderware.Curvy.CurvySpline.Bezier( _T0, _P0, _P1, _T1, _f );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_BezierTangent_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    UnityEngine.Vector3 _T0;translator.Get(L, 1, out _T0);
                    UnityEngine.Vector3 _P0;translator.Get(L, 2, out _P0);
                    UnityEngine.Vector3 _P1;translator.Get(L, 3, out _P1);
                    UnityEngine.Vector3 _T1;translator.Get(L, 4, out _T1);
                    float _f = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        UnityEngine.Vector3 gen_ret = FluffyUnderware.Curvy.CurvySpline.BezierTangent( _T0, _P0, _P1, _T1, _f );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CatmullRom_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    UnityEngine.Vector3 _T0;translator.Get(L, 1, out _T0);
                    UnityEngine.Vector3 _P0;translator.Get(L, 2, out _P0);
                    UnityEngine.Vector3 _P1;translator.Get(L, 3, out _P1);
                    UnityEngine.Vector3 _T1;translator.Get(L, 4, out _T1);
                    float _f = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        UnityEngine.Vector3 gen_ret = FluffyUnderware.Curvy.CurvySpline.CatmullRom( _T0, _P0, _P1, _T1, _f );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CatmullRomTangent_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    UnityEngine.Vector3 _T0;translator.Get(L, 1, out _T0);
                    UnityEngine.Vector3 _P0;translator.Get(L, 2, out _P0);
                    UnityEngine.Vector3 _P1;translator.Get(L, 3, out _P1);
                    UnityEngine.Vector3 _T1;translator.Get(L, 4, out _T1);
                    float _f = (float)LuaAPI.lua_tonumber(L, 5);
                    
                        UnityEngine.Vector3 gen_ret = FluffyUnderware.Curvy.CurvySpline.CatmullRomTangent( _T0, _P0, _P1, _T1, _f );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TCB_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    UnityEngine.Vector3 _T0;translator.Get(L, 1, out _T0);
                    UnityEngine.Vector3 _P0;translator.Get(L, 2, out _P0);
                    UnityEngine.Vector3 _P1;translator.Get(L, 3, out _P1);
                    UnityEngine.Vector3 _T1;translator.Get(L, 4, out _T1);
                    float _f = (float)LuaAPI.lua_tonumber(L, 5);
                    float _FT0 = (float)LuaAPI.lua_tonumber(L, 6);
                    float _FC0 = (float)LuaAPI.lua_tonumber(L, 7);
                    float _FB0 = (float)LuaAPI.lua_tonumber(L, 8);
                    float _FT1 = (float)LuaAPI.lua_tonumber(L, 9);
                    float _FC1 = (float)LuaAPI.lua_tonumber(L, 10);
                    float _FB1 = (float)LuaAPI.lua_tonumber(L, 11);
                    
                        UnityEngine.Vector3 gen_ret = FluffyUnderware.Curvy.CurvySpline.TCB( _T0, _P0, _P1, _T1, _f, _FT0, _FC0, _FB0, _FT1, _FC1, _FB1 );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TCBTangent_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    UnityEngine.Vector3 _T0;translator.Get(L, 1, out _T0);
                    UnityEngine.Vector3 _P0;translator.Get(L, 2, out _P0);
                    UnityEngine.Vector3 _P1;translator.Get(L, 3, out _P1);
                    UnityEngine.Vector3 _T1;translator.Get(L, 4, out _T1);
                    float _f = (float)LuaAPI.lua_tonumber(L, 5);
                    float _FT0 = (float)LuaAPI.lua_tonumber(L, 6);
                    float _FC0 = (float)LuaAPI.lua_tonumber(L, 7);
                    float _FB0 = (float)LuaAPI.lua_tonumber(L, 8);
                    float _FT1 = (float)LuaAPI.lua_tonumber(L, 9);
                    float _FC1 = (float)LuaAPI.lua_tonumber(L, 10);
                    float _FB1 = (float)LuaAPI.lua_tonumber(L, 11);
                    
                        UnityEngine.Vector3 gen_ret = FluffyUnderware.Curvy.CurvySpline.TCBTangent( _T0, _P0, _P1, _T1, _f, _FT0, _FC0, _FB0, _FT1, _FC1, _FB1 );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Interpolate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FluffyUnderware.Curvy.CurvySpline gen_to_be_invoked = (FluffyUnderware.Curvy.CurvySpline)translator.FastGetCSObj(L, 1);
            
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& translator.Assignable<UnityEngine.Space>(L, 3)) 
                {
                    float _Tf = (float)LuaAPI.lua_tonumber(L, 2);
                    UnityEngine.Space mode;translator.Get(L, 3, out mode);
                        
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.Interpolate( _Tf, mode );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    float _Tf = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        UnityEngine.Vector3 gen_ret = gen_to_be_invoked.Interpolate( _Tf, UnityEngine.Space.Self );
                        ObjectTranslator_Gen.PushUnityEngineVector3(translator, L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Interpolate!");
        }
    }
}
