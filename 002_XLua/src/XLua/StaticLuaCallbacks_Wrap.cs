/*
 * Moves single elements between Lua and arrays of a fixed set of value types: Unity math structs,
 * one Unity video enum, and enums from FairyGUI, DOTween and Curvy. A caller passes the array's
 * runtime type. Each method tests that type against the same ordered list of array types and casts
 * the object to the matching array. __tryArrayGet then pushes one element onto the Lua state
 * through a per-type ObjectTranslator_Gen routine. __tryArraySet reads one Lua stack value through
 * the typed translator.Get straight into an element. Both return false, doing nothing, when the
 * type is not in the list.
 */
namespace XLua
{
	using System;
	using XLua;


	/// <summary>
	/// Holds no fields, so the two static methods share no state and can be called in any order.
	/// Their matching branches must stay in step: a type added to one list and not the other can be
	/// read from Lua but not written, or written but not read.
	/// </summary>
	public class StaticLuaCallbacks_Wrap
	{
		/// <summary>
		/// Pushes obj[index] onto Lua state L when type is one of the listed array types and
		/// returns true. Otherwise it returns false without touching the stack or the array. index
		/// is a zero-based C# index: on an array of length 3, index 2 pushes the last element and
		/// index 3 throws IndexOutOfRangeException.
		/// </summary>
		internal static bool __tryArrayGet(System.Type type, System.IntPtr L, ObjectTranslator translator, object obj, int index)
		{
			// The test is exact equality on the supplied type, not on obj itself. If type names
			// one array type but obj is another, the as cast yields null and the indexing below
			// throws NullReferenceException.
			if(type == typeof(UnityEngine.Vector2[]))
			{
				UnityEngine.Vector2[] arr   = obj as UnityEngine.Vector2[];
				// Vector2 is a struct, so arr[index] hands the push routine a copy of the element
				// rather than a reference into the array.
				ObjectTranslator_Gen.PushUnityEngineVector2( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Vector3[]))
			{
				// Same pattern as the Vector2 branch; only the element type and the matching
				// ObjectTranslator_Gen push routine change from branch to branch.
				UnityEngine.Vector3[] arr   = obj as UnityEngine.Vector3[];
				ObjectTranslator_Gen.PushUnityEngineVector3( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Vector4[]))
			{
				UnityEngine.Vector4[] arr   = obj as UnityEngine.Vector4[];
				ObjectTranslator_Gen.PushUnityEngineVector4( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Color[]))
			{
				UnityEngine.Color[] arr   = obj as UnityEngine.Color[];
				ObjectTranslator_Gen.PushUnityEngineColor( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Quaternion[]))
			{
				UnityEngine.Quaternion[] arr   = obj as UnityEngine.Quaternion[];
				ObjectTranslator_Gen.PushUnityEngineQuaternion( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Ray[]))
			{
				// Ray is a struct, so the pushed value is again a copy made when the element is
				// read.
				UnityEngine.Ray[] arr   = obj as UnityEngine.Ray[];
				ObjectTranslator_Gen.PushUnityEngineRay( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Bounds[]))
			{
				UnityEngine.Bounds[] arr   = obj as UnityEngine.Bounds[];
				ObjectTranslator_Gen.PushUnityEngineBounds( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Ray2D[]))
			{
				// Ray2D is matched separately from Ray because the test compares exact types.
				UnityEngine.Ray2D[] arr   = obj as UnityEngine.Ray2D[];
				ObjectTranslator_Gen.PushUnityEngineRay2D( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(UnityEngine.Video.VideoAudioOutputMode[]))
			{
				// Enum arrays get the same treatment as the structs, each through its own typed
				// push routine rather than a shared one.
				UnityEngine.Video.VideoAudioOutputMode[] arr   = obj as UnityEngine.Video.VideoAudioOutputMode[];
				ObjectTranslator_Gen.PushUnityEngineVideoVideoAudioOutputMode( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.RelationType[]))
			{
				// Each FairyGUI enum array from here through BlendMode has its own branch and push
				// routine. A new enum array needs both a branch here and one in __tryArraySet.
				FairyGUI.RelationType[] arr   = obj as FairyGUI.RelationType[];
				ObjectTranslator_Gen.PushFairyGUIRelationType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.EaseType[]))
			{
				FairyGUI.EaseType[] arr   = obj as FairyGUI.EaseType[];
				ObjectTranslator_Gen.PushFairyGUIEaseType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.HitTestMode[]))
			{
				FairyGUI.HitTestMode[] arr   = obj as FairyGUI.HitTestMode[];
				ObjectTranslator_Gen.PushFairyGUIHitTestMode( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.AlignType[]))
			{
				FairyGUI.AlignType[] arr   = obj as FairyGUI.AlignType[];
				ObjectTranslator_Gen.PushFairyGUIAlignType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.VertAlignType[]))
			{
				FairyGUI.VertAlignType[] arr   = obj as FairyGUI.VertAlignType[];
				ObjectTranslator_Gen.PushFairyGUIVertAlignType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.TweenPropType[]))
			{
				FairyGUI.TweenPropType[] arr   = obj as FairyGUI.TweenPropType[];
				ObjectTranslator_Gen.PushFairyGUITweenPropType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.UIConfig.ConfigKey[]))
			{
				// ConfigKey is nested inside UIConfig, and the push routine name joins the full
				// path with no separators. GPathPoint.CurveType below follows the same naming.
				FairyGUI.UIConfig.ConfigKey[] arr   = obj as FairyGUI.UIConfig.ConfigKey[];
				ObjectTranslator_Gen.PushFairyGUIUIConfigConfigKey( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.GPathPoint.CurveType[]))
			{
				FairyGUI.GPathPoint.CurveType[] arr   = obj as FairyGUI.GPathPoint.CurveType[];
				ObjectTranslator_Gen.PushFairyGUIGPathPointCurveType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FairyGUI.BlendMode[]))
			{
				FairyGUI.BlendMode[] arr   = obj as FairyGUI.BlendMode[];
				ObjectTranslator_Gen.PushFairyGUIBlendMode( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.AutoPlay[]))
			{
				// The DOTween enum arrays run from AutoPlay to UpdateType. Checks go top to
				// bottom, so a type near the end is tested against every earlier branch first.
				DG.Tweening.AutoPlay[] arr   = obj as DG.Tweening.AutoPlay[];
				ObjectTranslator_Gen.PushDGTweeningAutoPlay( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.AxisConstraint[]))
			{
				DG.Tweening.AxisConstraint[] arr   = obj as DG.Tweening.AxisConstraint[];
				ObjectTranslator_Gen.PushDGTweeningAxisConstraint( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.Ease[]))
			{
				DG.Tweening.Ease[] arr   = obj as DG.Tweening.Ease[];
				ObjectTranslator_Gen.PushDGTweeningEase( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.LogBehaviour[]))
			{
				DG.Tweening.LogBehaviour[] arr   = obj as DG.Tweening.LogBehaviour[];
				ObjectTranslator_Gen.PushDGTweeningLogBehaviour( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.LoopType[]))
			{
				DG.Tweening.LoopType[] arr   = obj as DG.Tweening.LoopType[];
				ObjectTranslator_Gen.PushDGTweeningLoopType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.PathMode[]))
			{
				DG.Tweening.PathMode[] arr   = obj as DG.Tweening.PathMode[];
				ObjectTranslator_Gen.PushDGTweeningPathMode( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.PathType[]))
			{
				DG.Tweening.PathType[] arr   = obj as DG.Tweening.PathType[];
				ObjectTranslator_Gen.PushDGTweeningPathType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.RotateMode[]))
			{
				DG.Tweening.RotateMode[] arr   = obj as DG.Tweening.RotateMode[];
				ObjectTranslator_Gen.PushDGTweeningRotateMode( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.ScrambleMode[]))
			{
				DG.Tweening.ScrambleMode[] arr   = obj as DG.Tweening.ScrambleMode[];
				ObjectTranslator_Gen.PushDGTweeningScrambleMode( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.TweenType[]))
			{
				DG.Tweening.TweenType[] arr   = obj as DG.Tweening.TweenType[];
				ObjectTranslator_Gen.PushDGTweeningTweenType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(DG.Tweening.UpdateType[]))
			{
				DG.Tweening.UpdateType[] arr   = obj as DG.Tweening.UpdateType[];
				ObjectTranslator_Gen.PushDGTweeningUpdateType( translator, L, arr[index] );
				return true;
			}
			else if(type == typeof(FluffyUnderware.Curvy.CurvyClamping[]))
			{
				// Last type in the list; any array type not matched by this point reaches the
				// false branch.
				FluffyUnderware.Curvy.CurvyClamping[] arr   = obj as FluffyUnderware.Curvy.CurvyClamping[];
				ObjectTranslator_Gen.PushFluffyUnderwareCurvyCurvyClamping( translator, L, arr[index] );
				return true;
			}
			else
			{
				// No match: nothing is pushed and obj is not read. A false result only tells the
				// caller that no listed type fits.
				return false;
			}
		}

		/// <summary>
		/// Reads the Lua value at stack slot obj_idx and stores it in obj[array_idx], returning
		/// true for a listed array type. array_idx is the zero-based C# index and obj_idx is the
		/// Lua stack slot. For example, array_idx 4 with obj_idx 3 stores the value from slot 3 as
		/// the fifth element.
		/// </summary>
		internal static bool __tryArraySet(System.Type type, System.IntPtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx)
		{
			// Same types in the same order as __tryArrayGet, again matched by exact equality on
			// type. A mismatched obj becomes null and the element access throws.
			if(type == typeof(UnityEngine.Vector2[]))
			{
				UnityEngine.Vector2[] arr   = obj as UnityEngine.Vector2[];
				// Passing arr[array_idx] as an out argument gives Get a reference to the element
				// itself. The converted value lands directly in the array slot with no temporary
				// copy. A C# out parameter must be assigned before a normal return, so a normal
				// return always overwrites the element.
				translator.Get<UnityEngine.Vector2>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Vector3[]))
			{
				// An array_idx outside the array's bounds throws IndexOutOfRangeException before
				// Get is entered, because the element reference is formed first.
				UnityEngine.Vector3[] arr   = obj as UnityEngine.Vector3[];
				translator.Get<UnityEngine.Vector3>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Vector4[]))
			{
				UnityEngine.Vector4[] arr   = obj as UnityEngine.Vector4[];
				translator.Get<UnityEngine.Vector4>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Color[]))
			{
				UnityEngine.Color[] arr   = obj as UnityEngine.Color[];
				translator.Get<UnityEngine.Color>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Quaternion[]))
			{
				UnityEngine.Quaternion[] arr   = obj as UnityEngine.Quaternion[];
				translator.Get<UnityEngine.Quaternion>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Ray[]))
			{
				UnityEngine.Ray[] arr   = obj as UnityEngine.Ray[];
				translator.Get<UnityEngine.Ray>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Bounds[]))
			{
				// Bounds, like every listed struct, is written as a whole value. No partial update
				// of fields is done here.
				UnityEngine.Bounds[] arr   = obj as UnityEngine.Bounds[];
				translator.Get<UnityEngine.Bounds>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Ray2D[]))
			{
				UnityEngine.Ray2D[] arr   = obj as UnityEngine.Ray2D[];
				translator.Get<UnityEngine.Ray2D>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(UnityEngine.Video.VideoAudioOutputMode[]))
			{
				UnityEngine.Video.VideoAudioOutputMode[] arr   = obj as UnityEngine.Video.VideoAudioOutputMode[];
				// Enum elements go through the same generic Get call, with the element type as the
				// type argument.
				translator.Get<UnityEngine.Video.VideoAudioOutputMode>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.RelationType[]))
			{
				FairyGUI.RelationType[] arr   = obj as FairyGUI.RelationType[];
				translator.Get<FairyGUI.RelationType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.EaseType[]))
			{
				FairyGUI.EaseType[] arr   = obj as FairyGUI.EaseType[];
				translator.Get<FairyGUI.EaseType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.HitTestMode[]))
			{
				FairyGUI.HitTestMode[] arr   = obj as FairyGUI.HitTestMode[];
				translator.Get<FairyGUI.HitTestMode>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.AlignType[]))
			{
				FairyGUI.AlignType[] arr   = obj as FairyGUI.AlignType[];
				translator.Get<FairyGUI.AlignType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.VertAlignType[]))
			{
				FairyGUI.VertAlignType[] arr   = obj as FairyGUI.VertAlignType[];
				translator.Get<FairyGUI.VertAlignType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.TweenPropType[]))
			{
				FairyGUI.TweenPropType[] arr   = obj as FairyGUI.TweenPropType[];
				translator.Get<FairyGUI.TweenPropType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.UIConfig.ConfigKey[]))
			{
				// Nested enum types are named in full both in the type test and in the Get type
				// argument.
				FairyGUI.UIConfig.ConfigKey[] arr   = obj as FairyGUI.UIConfig.ConfigKey[];
				translator.Get<FairyGUI.UIConfig.ConfigKey>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.GPathPoint.CurveType[]))
			{
				FairyGUI.GPathPoint.CurveType[] arr   = obj as FairyGUI.GPathPoint.CurveType[];
				translator.Get<FairyGUI.GPathPoint.CurveType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FairyGUI.BlendMode[]))
			{
				FairyGUI.BlendMode[] arr   = obj as FairyGUI.BlendMode[];
				translator.Get<FairyGUI.BlendMode>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.AutoPlay[]))
			{
				// Start of the DOTween enum branches, in the same order as in __tryArrayGet.
				DG.Tweening.AutoPlay[] arr   = obj as DG.Tweening.AutoPlay[];
				translator.Get<DG.Tweening.AutoPlay>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.AxisConstraint[]))
			{
				DG.Tweening.AxisConstraint[] arr   = obj as DG.Tweening.AxisConstraint[];
				translator.Get<DG.Tweening.AxisConstraint>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.Ease[]))
			{
				DG.Tweening.Ease[] arr   = obj as DG.Tweening.Ease[];
				translator.Get<DG.Tweening.Ease>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.LogBehaviour[]))
			{
				DG.Tweening.LogBehaviour[] arr   = obj as DG.Tweening.LogBehaviour[];
				translator.Get<DG.Tweening.LogBehaviour>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.LoopType[]))
			{
				DG.Tweening.LoopType[] arr   = obj as DG.Tweening.LoopType[];
				translator.Get<DG.Tweening.LoopType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.PathMode[]))
			{
				DG.Tweening.PathMode[] arr   = obj as DG.Tweening.PathMode[];
				translator.Get<DG.Tweening.PathMode>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.PathType[]))
			{
				DG.Tweening.PathType[] arr   = obj as DG.Tweening.PathType[];
				translator.Get<DG.Tweening.PathType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.RotateMode[]))
			{
				DG.Tweening.RotateMode[] arr   = obj as DG.Tweening.RotateMode[];
				translator.Get<DG.Tweening.RotateMode>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.ScrambleMode[]))
			{
				DG.Tweening.ScrambleMode[] arr   = obj as DG.Tweening.ScrambleMode[];
				translator.Get<DG.Tweening.ScrambleMode>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.TweenType[]))
			{
				DG.Tweening.TweenType[] arr   = obj as DG.Tweening.TweenType[];
				translator.Get<DG.Tweening.TweenType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(DG.Tweening.UpdateType[]))
			{
				DG.Tweening.UpdateType[] arr   = obj as DG.Tweening.UpdateType[];
				translator.Get<DG.Tweening.UpdateType>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else if(type == typeof(FluffyUnderware.Curvy.CurvyClamping[]))
			{
				FluffyUnderware.Curvy.CurvyClamping[] arr   = obj as FluffyUnderware.Curvy.CurvyClamping[];
				// Last listed type; beyond this branch the method gives up.
				translator.Get<FluffyUnderware.Curvy.CurvyClamping>(L, obj_idx, out arr[array_idx] );
				return true;
			}
			else
			{
				// No match: the Lua stack is not read and the array is left unchanged. Only the
				// false result reaches the caller.
				return false;
			}
		}
	}
}
