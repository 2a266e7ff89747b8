#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 436
#pragma warning disable 649

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state. All work goes through the translator passed to Init, so each call fills that
    /// translator's tables and leaves other translators untouched.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
        /// <summary>
        /// First batch: project types in the global and KSFramework, HotUpdate and FensaVio
        /// namespaces, then System.Object and core UnityEngine types. Each line builds a delegate
        /// from a method group and passes it on without calling it, so no wrap class code runs
        /// during this batch.
        /// </summary>
        private static void wrapInit0(LuaEnv luaenv, ObjectTranslator translator)
        {
            // The global:: prefix makes the compiler look up GameMain from the root namespace, not
            // inside XLua.CSObjectWrap. A like-named type declared in this namespace therefore
            // cannot take its place. GameMainWrap, with no prefix, resolves within the current
            // namespace.
            translator.DelayWrapLoader(typeof(global::GameMain), new System.Action<nint>(GameMainWrap.__Register));
    translator.DelayWrapLoader(typeof(global::LandAreaMgr), new System.Action<nint>(LandAreaMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(global::MapInput), new System.Action<nint>(MapInputWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.AreaMap), new System.Action<nint>(KSFrameworkAreaMapWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.AreaTest), new System.Action<nint>(KSFrameworkAreaTestWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.AreaZoom), new System.Action<nint>(KSFrameworkAreaZoomWrap.__Register));
    translator.DelayWrapLoader(typeof(HotUpdate.DynamicRes), new System.Action<nint>(HotUpdateDynamicResWrap.__Register));
    translator.DelayWrapLoader(typeof(HotUpdate.HotUpdateMgr), new System.Action<nint>(HotUpdateHotUpdateMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(FensaVio.FogController), new System.Action<nint>(FensaVioFogControllerWrap.__Register));
    // typeof(object) is System.Object, a different key from UnityEngine.Object on the next line.
    // Each has its own wrap class, and the namespace prefix in the class name (SystemObjectWrap,
    // UnityEngineObjectWrap) keeps the two apart.
    translator.DelayWrapLoader(typeof(object), new System.Action<nint>(SystemObjectWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Object), new System.Action<nint>(UnityEngineObjectWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Application), new System.Action<nint>(UnityEngineApplicationWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.PlayerPrefs), new System.Action<nint>(UnityEnginePlayerPrefsWrap.__Register));
    // Vector2, Vector3, Vector4, Quaternion, Color, Ray, Rect, Bounds and Ray2D are Unity value
    // types. They are registered in the same way as reference types, keyed by their own Type.
    translator.DelayWrapLoader(typeof(UnityEngine.Vector2), new System.Action<nint>(UnityEngineVector2Wrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Vector3), new System.Action<nint>(UnityEngineVector3Wrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Vector4), new System.Action<nint>(UnityEngineVector4Wrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Quaternion), new System.Action<nint>(UnityEngineQuaternionWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Color), new System.Action<nint>(UnityEngineColorWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Ray), new System.Action<nint>(UnityEngineRayWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Rect), new System.Action<nint>(UnityEngineRectWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Bounds), new System.Action<nint>(UnityEngineBoundsWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Ray2D), new System.Action<nint>(UnityEngineRay2DWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Time), new System.Action<nint>(UnityEngineTimeWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.GameObject), new System.Action<nint>(UnityEngineGameObjectWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Component), new System.Action<nint>(UnityEngineComponentWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Behaviour), new System.Action<nint>(UnityEngineBehaviourWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Transform), new System.Action<nint>(UnityEngineTransformWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Resources), new System.Action<nint>(UnityEngineResourcesWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.TextAsset), new System.Action<nint>(UnityEngineTextAssetWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Keyframe), new System.Action<nint>(UnityEngineKeyframeWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Animator), new System.Action<nint>(UnityEngineAnimatorWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.AnimationCurve), new System.Action<nint>(UnityEngineAnimationCurveWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.AnimationClip), new System.Action<nint>(UnityEngineAnimationClipWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), new System.Action<nint>(UnityEngineMonoBehaviourWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.ParticleSystem), new System.Action<nint>(UnityEngineParticleSystemWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.SkinnedMeshRenderer), new System.Action<nint>(UnityEngineSkinnedMeshRendererWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Mesh), new System.Action<nint>(UnityEngineMeshWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.MeshFilter), new System.Action<nint>(UnityEngineMeshFilterWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.MeshRenderer), new System.Action<nint>(UnityEngineMeshRendererWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.TextMesh), new System.Action<nint>(UnityEngineTextMeshWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Renderer), new System.Action<nint>(UnityEngineRendererWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.SpriteRenderer), new System.Action<nint>(UnityEngineSpriteRendererWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.TrailRenderer), new System.Action<nint>(UnityEngineTrailRendererWrap.__Register));
    // Wrap class names follow the full type name with the dots removed and Wrap appended.
    // UnityEngine.Networking.UnityWebRequest becomes UnityEngineNetworkingUnityWebRequestWrap. A
    // new entry must name a class that exists and has a static void __Register(nint), or the
    // delegate conversion fails to compile.
    translator.DelayWrapLoader(typeof(UnityEngine.Networking.UnityWebRequest), new System.Action<nint>(UnityEngineNetworkingUnityWebRequestWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Networking.DownloadHandlerFile), new System.Action<nint>(UnityEngineNetworkingDownloadHandlerFileWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Mathf), new System.Action<nint>(UnityEngineMathfWrap.__Register));
    // typeof(List<int>) is one closed generic type, so this entry applies only to List<int>.
    // List<string> or any other List<T> is a different Type and has no entry here. The wrap class
    // name writes the arity as _1 and the argument as SystemInt32.
    translator.DelayWrapLoader(typeof(System.Collections.Generic.List<int>), new System.Action<nint>(SystemCollectionsGenericList_1_SystemInt32_Wrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Debug), new System.Action<nint>(UnityEngineDebugWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Video.VideoPlayer), new System.Action<nint>(UnityEngineVideoVideoPlayerWrap.__Register));
    // VideoAudioOutputMode is a Unity enum. Enum types go through the same call as classes and
    // structs, with their own wrap class.
    translator.DelayWrapLoader(typeof(UnityEngine.Video.VideoAudioOutputMode), new System.Action<nint>(UnityEngineVideoVideoAudioOutputModeWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.SystemInfo), new System.Action<nint>(UnityEngineSystemInfoWrap.__Register));
        }
        /// <summary>
        /// Second batch: two VelteTia.Runtime.Features types, KSFramework and CodeCore types, then
        /// FairyGUI display, event, text, widget and tween types. Like the others, it only records
        /// delegates on the translator.
        /// </summary>
        private static void wrapInit1(LuaEnv luaenv, ObjectTranslator translator)
        {
            // Each line has the same shape: typeof(T) as the key and new
            // Action<nint>(TWrap.__Register) as the value. To expose another type, add such a line
            // to a batch.
            translator.DelayWrapLoader(typeof(VelteTia.Runtime.Features.RoundedRectFogVolume), new System.Action<nint>(VelteTiaRuntimeFeaturesRoundedRectFogVolumeWrap.__Register));
    translator.DelayWrapLoader(typeof(VelteTia.Runtime.Features.RoundedRectShape), new System.Action<nint>(VelteTiaRuntimeFeaturesRoundedRectShapeWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.FUIUtils), new System.Action<nint>(KSFrameworkFUIUtilsWrap.__Register));
    // CodeCore.LuaBehaviour and CodeCore.FUIController are registered in this batch.
    translator.DelayWrapLoader(typeof(CodeCore.LuaBehaviour), new System.Action<nint>(CodeCoreLuaBehaviourWrap.__Register));
    translator.DelayWrapLoader(typeof(CodeCore.FUIController), new System.Action<nint>(CodeCoreFUIControllerWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.KSGame), new System.Action<nint>(KSFrameworkKSGameWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.FontManager), new System.Action<nint>(FairyGUIFontManagerWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.BaseFont), new System.Action<nint>(FairyGUIBaseFontWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.DynamicFont), new System.Action<nint>(FairyGUIDynamicFontWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.EventContext), new System.Action<nint>(FairyGUIEventContextWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.EventListener), new System.Action<nint>(FairyGUIEventListenerWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.EventDispatcher), new System.Action<nint>(FairyGUIEventDispatcherWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.InputEvent), new System.Action<nint>(FairyGUIInputEventWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.NTexture), new System.Action<nint>(FairyGUINTextureWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Container), new System.Action<nint>(FairyGUIContainerWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Image), new System.Action<nint>(FairyGUIImageWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Stage), new System.Action<nint>(FairyGUIStageWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Controller), new System.Action<nint>(FairyGUIControllerWrap.__Register));
    // GObject is registered before its subtypes GGraph, GImage, GComponent and the rest. Each
    // subtype still gets its own entry with its own Type key, so it needs its own line here. One
    // entry for the base type is not reused for the subtypes.
    translator.DelayWrapLoader(typeof(FairyGUI.GObject), new System.Action<nint>(FairyGUIGObjectWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GGraph), new System.Action<nint>(FairyGUIGGraphWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GGroup), new System.Action<nint>(FairyGUIGGroupWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GImage), new System.Action<nint>(FairyGUIGImageWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GLoader), new System.Action<nint>(FairyGUIGLoaderWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GMovieClip), new System.Action<nint>(FairyGUIGMovieClipWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.TextFormat), new System.Action<nint>(FairyGUITextFormatWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GTextField), new System.Action<nint>(FairyGUIGTextFieldWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GRichTextField), new System.Action<nint>(FairyGUIGRichTextFieldWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GTextInput), new System.Action<nint>(FairyGUIGTextInputWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.TextField), new System.Action<nint>(FairyGUITextFieldWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GComponent), new System.Action<nint>(FairyGUIGComponentWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GList), new System.Action<nint>(FairyGUIGListWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GRoot), new System.Action<nint>(FairyGUIGRootWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GLabel), new System.Action<nint>(FairyGUIGLabelWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GButton), new System.Action<nint>(FairyGUIGButtonWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GComboBox), new System.Action<nint>(FairyGUIGComboBoxWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GProgressBar), new System.Action<nint>(FairyGUIGProgressBarWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GSlider), new System.Action<nint>(FairyGUIGSliderWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.PopupMenu), new System.Action<nint>(FairyGUIPopupMenuWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.ScrollPane), new System.Action<nint>(FairyGUIScrollPaneWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Transition), new System.Action<nint>(FairyGUITransitionWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIPackage), new System.Action<nint>(FairyGUIUIPackageWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Window), new System.Action<nint>(FairyGUIWindowWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GObjectPool), new System.Action<nint>(FairyGUIGObjectPoolWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Relations), new System.Action<nint>(FairyGUIRelationsWrap.__Register));
    // RelationType, EaseType, and later HitTestMode, AlignType, VertAlignType, TweenPropType and
    // BlendMode are FairyGUI enums. Each is listed as a separate type.
    translator.DelayWrapLoader(typeof(FairyGUI.RelationType), new System.Action<nint>(FairyGUIRelationTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIPanel), new System.Action<nint>(FairyGUIUIPanelWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIPainter), new System.Action<nint>(FairyGUIUIPainterWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.TypingEffect), new System.Action<nint>(FairyGUITypingEffectWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GTween), new System.Action<nint>(FairyGUIGTweenWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GTweener), new System.Action<nint>(FairyGUIGTweenerWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.EaseType), new System.Action<nint>(FairyGUIEaseTypeWrap.__Register));
        }
        /// <summary>
        /// Third batch: the rest of FairyGUI, UnityEngine.Camera, DG.Tweening enums, classes and
        /// extension classes, Curvy spline types, MaterialPropertyBlock and Shader. Grouping by
        /// namespace is loose; Camera, for example, sits between FairyGUI and DG.Tweening entries.
        /// </summary>
        private static void wrapInit2(LuaEnv luaenv, ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(FairyGUI.HitTestMode), new System.Action<nint>(FairyGUIHitTestModeWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIContentScaler), new System.Action<nint>(FairyGUIUIContentScalerWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.AlignType), new System.Action<nint>(FairyGUIAlignTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.VertAlignType), new System.Action<nint>(FairyGUIVertAlignTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GoWrapper), new System.Action<nint>(FairyGUIGoWrapperWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.LongPressGesture), new System.Action<nint>(FairyGUILongPressGestureWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.PinchGesture), new System.Action<nint>(FairyGUIPinchGestureWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.StageCamera), new System.Action<nint>(FairyGUIStageCameraWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.InputTextField), new System.Action<nint>(FairyGUIInputTextFieldWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.Timers), new System.Action<nint>(FairyGUITimersWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.TweenValue), new System.Action<nint>(FairyGUITweenValueWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIObjectFactory), new System.Action<nint>(FairyGUIUIObjectFactoryWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.DisplayObject), new System.Action<nint>(FairyGUIDisplayObjectWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.DragDropManager), new System.Action<nint>(FairyGUIDragDropManagerWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.TweenPropType), new System.Action<nint>(FairyGUITweenPropTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIConfig), new System.Action<nint>(FairyGUIUIConfigWrap.__Register));
    // ConfigKey and ConfigValue are nested in UIConfig, and typeof gives each its own Type. They
    // are therefore registered apart from UIConfig on the line above, with class names that join
    // outer and inner names (FairyGUIUIConfigConfigKeyWrap).
    translator.DelayWrapLoader(typeof(FairyGUI.UIConfig.ConfigKey), new System.Action<nint>(FairyGUIUIConfigConfigKeyWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.UIConfig.ConfigValue), new System.Action<nint>(FairyGUIUIConfigConfigValueWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GPath), new System.Action<nint>(FairyGUIGPathWrap.__Register));
    // GPathPoint.CurveType is nested, like ConfigKey. Here the nested type is listed before its
    // outer type GPathPoint, and each line adds a separate entry.
    translator.DelayWrapLoader(typeof(FairyGUI.GPathPoint.CurveType), new System.Action<nint>(FairyGUIGPathPointCurveTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.GPathPoint), new System.Action<nint>(FairyGUIGPathPointWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUI.BlendMode), new System.Action<nint>(FairyGUIBlendModeWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Camera), new System.Action<nint>(UnityEngineCameraWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.AutoPlay), new System.Action<nint>(DGTweeningAutoPlayWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.AxisConstraint), new System.Action<nint>(DGTweeningAxisConstraintWrap.__Register));
    // DG.Tweening.Ease, LoopType, PathMode, PathType, RotateMode and the other DOTween enums on
    // these lines are each registered as their own type.
    translator.DelayWrapLoader(typeof(DG.Tweening.Ease), new System.Action<nint>(DGTweeningEaseWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.LogBehaviour), new System.Action<nint>(DGTweeningLogBehaviourWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.LoopType), new System.Action<nint>(DGTweeningLoopTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.PathMode), new System.Action<nint>(DGTweeningPathModeWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.PathType), new System.Action<nint>(DGTweeningPathTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.RotateMode), new System.Action<nint>(DGTweeningRotateModeWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.ScrambleMode), new System.Action<nint>(DGTweeningScrambleModeWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.TweenType), new System.Action<nint>(DGTweeningTweenTypeWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.UpdateType), new System.Action<nint>(DGTweeningUpdateTypeWrap.__Register));
    // DOTween and DOVirtual are registered here, and Tweener, Tween and Sequence follow as
    // separate entries.
    translator.DelayWrapLoader(typeof(DG.Tweening.DOTween), new System.Action<nint>(DGTweeningDOTweenWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.DOVirtual), new System.Action<nint>(DGTweeningDOVirtualWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.EaseFactory), new System.Action<nint>(DGTweeningEaseFactoryWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.Tweener), new System.Action<nint>(DGTweeningTweenerWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.Tween), new System.Action<nint>(DGTweeningTweenWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.Sequence), new System.Action<nint>(DGTweeningSequenceWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.TweenParams), new System.Action<nint>(DGTweeningTweenParamsWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.Core.ABSSequentiable), new System.Action<nint>(DGTweeningCoreABSSequentiableWrap.__Register));
    // As with List<int>, only this one closed TweenerCore instance is covered: Vector3 start,
    // Vector3 end, VectorOptions. A TweenerCore with other type arguments is a different Type and
    // has no entry. The class name joins the three arguments after _3, the arity.
    translator.DelayWrapLoader(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3,UnityEngine.Vector3,DG.Tweening.Plugins.Options.VectorOptions>), new System.Action<nint>(DGTweeningCoreTweenerCore_3_UnityEngineVector3UnityEngineVector3DGTweeningPluginsOptionsVectorOptions_Wrap.__Register));
    // TweenExtensions, TweenSettingsExtensions and ShortcutExtensions are static extension
    // classes. typeof accepts static classes, so they are keyed and registered like any other
    // type.
    translator.DelayWrapLoader(typeof(DG.Tweening.TweenExtensions), new System.Action<nint>(DGTweeningTweenExtensionsWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.TweenSettingsExtensions), new System.Action<nint>(DGTweeningTweenSettingsExtensionsWrap.__Register));
    translator.DelayWrapLoader(typeof(DG.Tweening.ShortcutExtensions), new System.Action<nint>(DGTweeningShortcutExtensionsWrap.__Register));
    // The FluffyUnderware.Curvy entries cover SplineController, CurvyClamping and CurvySpline.
    translator.DelayWrapLoader(typeof(FluffyUnderware.Curvy.Controllers.SplineController), new System.Action<nint>(FluffyUnderwareCurvyControllersSplineControllerWrap.__Register));
    translator.DelayWrapLoader(typeof(FluffyUnderware.Curvy.CurvyClamping), new System.Action<nint>(FluffyUnderwareCurvyCurvyClampingWrap.__Register));
    translator.DelayWrapLoader(typeof(FluffyUnderware.Curvy.CurvySpline), new System.Action<nint>(FluffyUnderwareCurvyCurvySplineWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.MaterialPropertyBlock), new System.Action<nint>(UnityEngineMaterialPropertyBlockWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Shader), new System.Action<nint>(UnityEngineShaderWrap.__Register));
        }
        /// <summary>
        /// Last and smallest batch, with 21 entries: SpriteMask, PlayableDirector and project types
        /// from the global, Entrance, FensaVio, scenes, KSFramework, FairyGUIExtend, JalriDor and
        /// CodeCore namespaces.
        /// </summary>
        private static void wrapInit3(LuaEnv luaenv, ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(UnityEngine.SpriteMask), new System.Action<nint>(UnityEngineSpriteMaskWrap.__Register));
    translator.DelayWrapLoader(typeof(UnityEngine.Playables.PlayableDirector), new System.Action<nint>(UnityEnginePlayablesPlayableDirectorWrap.__Register));
    // From here the entries are project-side types, many of them in the global namespace and so
    // written with global::.
    translator.DelayWrapLoader(typeof(Entrance.EntranceUtil), new System.Action<nint>(EntranceEntranceUtilWrap.__Register));
    translator.DelayWrapLoader(typeof(global::GaussianBlurMgr), new System.Action<nint>(GaussianBlurMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(global::CoreMain), new System.Action<nint>(CoreMainWrap.__Register));
    translator.DelayWrapLoader(typeof(global::ChessboardPlayWarper), new System.Action<nint>(ChessboardPlayWarperWrap.__Register));
    translator.DelayWrapLoader(typeof(global::SdkMgr), new System.Action<nint>(SdkMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(FensaVio.ObjectManager), new System.Action<nint>(FensaVioObjectManagerWrap.__Register));
    // scenes.SceneMgrWraper is in a lowercase namespace. Its wrap class keeps that spelling as
    // scenesSceneMgrWraperWrap, since the name is built from the type's full name as written.
    translator.DelayWrapLoader(typeof(scenes.SceneMgrWraper), new System.Action<nint>(scenesSceneMgrWraperWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.AudioManager), new System.Action<nint>(KSFrameworkAudioManagerWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.ByteBuffer), new System.Action<nint>(KSFrameworkByteBufferWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.ChatViewAdaptMobileKeyBoard), new System.Action<nint>(KSFrameworkChatViewAdaptMobileKeyBoardWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.ObjectUtil), new System.Action<nint>(KSFrameworkObjectUtilWrap.__Register));
    translator.DelayWrapLoader(typeof(KSFramework.Util), new System.Action<nint>(KSFrameworkUtilWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUIExtend.EmojiMgr), new System.Action<nint>(FairyGUIExtendEmojiMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(FairyGUIExtend.UIAniCurveModel), new System.Action<nint>(FairyGUIExtendUIAniCurveModelWrap.__Register));
    translator.DelayWrapLoader(typeof(JalriDor.Common.CaptureScreen), new System.Action<nint>(JalriDorCommonCaptureScreenWrap.__Register));
    translator.DelayWrapLoader(typeof(CodeCore.AudioMgr), new System.Action<nint>(CodeCoreAudioMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(CodeCore.UIMgr), new System.Action<nint>(CodeCoreUIMgrWrap.__Register));
    translator.DelayWrapLoader(typeof(CodeCore.CoreUtil), new System.Action<nint>(CodeCoreCoreUtilWrap.__Register));
    translator.DelayWrapLoader(typeof(CodeCore.ResMgr), new System.Action<nint>(CodeCoreResMgrWrap.__Register));
        }
        
        /// <summary>
        /// Fills the given translator: the four batches in order, then the IEnumerator bridge
        /// factory. Each type is handed over in the sequence listed in the file. Passing a new
        /// translator gives it the same 174 type entries plus the one bridge.
        /// </summary>
        public static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
            // The batches are independent method calls with the same arguments, so their order
            // here fixes the order in which the translator receives the entries.
            wrapInit0(luaenv, translator);
            wrapInit1(luaenv, translator);
            wrapInit2(luaenv, translator);
            wrapInit3(luaenv, translator);
                // Registers a factory under the interface type System.Collections.IEnumerator, not
                // a concrete class. The Func takes an int and the LuaEnv and returns a LuaBase
                // built by SystemCollectionsIEnumeratorBridge.__Create. It is added after all type
                // loaders, so it is the last thing Init sets up.
                translator.AddInterfaceBridgeCreator(typeof(System.Collections.IEnumerator), new System.Func<int, LuaEnv, LuaBase>(SystemCollectionsIEnumeratorBridge.__Create));
            
        }
    }
}
