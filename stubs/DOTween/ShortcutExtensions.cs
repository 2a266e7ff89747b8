// Stand-in for DOTween's ShortcutExtensions: tweens of lights, line renderers and materials, and the controls
// that act on every tween of a material.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Light target, Color endValue, float duration)
            => new TweenerCore<Color, Color, ColorOptions>(target, () => target.color, x => target.color = x, endValue, duration);

        public static TweenerCore<float, float, FloatOptions> DOIntensity(this Light target, float endValue, float duration)
            => new TweenerCore<float, float, FloatOptions>(target, () => target.intensity, x => target.intensity = x, endValue, duration);

        public static TweenerCore<float, float, FloatOptions> DOShadowStrength(this Light target, float endValue, float duration)
            => new TweenerCore<float, float, FloatOptions>(target, () => target.shadowStrength, x => target.shadowStrength = x, endValue, duration);

        public static Tweener DOBlendableColor(this Light target, Color endValue, float duration)
            => Blendable(target, () => target.color, x => target.color = x, endValue, duration);

        public static Tweener DOColor(this LineRenderer target, Color2 startValue, Color2 endValue, float duration)
            => new TweenerCore<Color2, Color2, ColorOptions>(target, () => startValue, x => { target.startColor = x.ca; target.endColor = x.cb; }, endValue, duration);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, float duration)
            => new TweenerCore<Color, Color, ColorOptions>(target, () => target.color, x => target.color = x, endValue, duration);

        /// <summary>
        /// These property overloads make a tween even when the material lacks the property. DOTween
        /// first checks HasProperty, and if the property is missing it logs the fact and returns
        /// null.
        /// </summary>
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, string property, float duration)
            => DOColor(target, endValue, Shader.PropertyToID(property), duration);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Material target, Color endValue, int propertyID, float duration)
            => new TweenerCore<Color, Color, ColorOptions>(target, () => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration);

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, float duration)
            => Alpha(target, () => target.color, x => target.color = x, endValue, duration);

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, string property, float duration)
            => DOFade(target, endValue, Shader.PropertyToID(property), duration);

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, int propertyID, float duration)
            => Alpha(target, () => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration);

        public static TweenerCore<float, float, FloatOptions> DOFloat(this Material target, float endValue, string property, float duration)
            => DOFloat(target, endValue, Shader.PropertyToID(property), duration);

        public static TweenerCore<float, float, FloatOptions> DOFloat(this Material target, float endValue, int propertyID, float duration)
            => new TweenerCore<float, float, FloatOptions>(target, () => target.GetFloat(propertyID), x => target.SetFloat(propertyID, x), endValue, duration);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOOffset(this Material target, Vector2 endValue, float duration)
            => new TweenerCore<Vector2, Vector2, VectorOptions>(target, () => target.mainTextureOffset, x => target.mainTextureOffset = x, endValue, duration);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOOffset(this Material target, Vector2 endValue, string property, float duration)
            => new TweenerCore<Vector2, Vector2, VectorOptions>(target, () => target.GetTextureOffset(property), x => target.SetTextureOffset(property, x), endValue, duration);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOTiling(this Material target, Vector2 endValue, float duration)
            => new TweenerCore<Vector2, Vector2, VectorOptions>(target, () => target.mainTextureScale, x => target.mainTextureScale = x, endValue, duration);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOTiling(this Material target, Vector2 endValue, string property, float duration)
            => new TweenerCore<Vector2, Vector2, VectorOptions>(target, () => target.GetTextureScale(property), x => target.SetTextureScale(property, x), endValue, duration);

        public static TweenerCore<Vector4, Vector4, VectorOptions> DOVector(this Material target, Vector4 endValue, string property, float duration)
            => DOVector(target, endValue, Shader.PropertyToID(property), duration);

        public static TweenerCore<Vector4, Vector4, VectorOptions> DOVector(this Material target, Vector4 endValue, int propertyID, float duration)
            => new TweenerCore<Vector4, Vector4, VectorOptions>(target, () => target.GetVector(propertyID), x => target.SetVector(propertyID, x), endValue, duration);

        public static Tweener DOBlendableColor(this Material target, Color endValue, float duration)
            => Blendable(target, () => target.color, x => target.color = x, endValue, duration);

        public static Tweener DOBlendableColor(this Material target, Color endValue, string property, float duration)
            => DOBlendableColor(target, endValue, Shader.PropertyToID(property), duration);

        public static Tweener DOBlendableColor(this Material target, Color endValue, int propertyID, float duration)
            => Blendable(target, () => target.GetColor(propertyID), x => target.SetColor(propertyID, x), endValue, duration);

        /// <summary>
        /// withCallbacks is ignored here, and these stub tweens have no callbacks to fire. DOTween
        /// uses it to decide whether callbacks run on completion.
        /// </summary>
        public static int DOComplete(this Material target, bool withCallbacks = false) => DOTween.Do(target, t => t.Complete());

        public static int DOKill(this Material target, bool complete = false) => DOTween.Do(target, t => t.Kill(complete));

        public static int DOFlip(this Material target) => DOTween.Do(target, t => t.Flip());

        public static int DOGoto(this Material target, float to, bool andPlay = false) => DOTween.Do(target, t => t.Goto(to, andPlay));

        public static int DOPause(this Material target) => DOTween.Do(target, t => t.Pause());

        public static int DOPlay(this Material target) => DOTween.Do(target, t => t.Play());

        public static int DOPlayBackwards(this Material target) => DOTween.Do(target, t => t.PlayDirection(true));

        public static int DOPlayForward(this Material target) => DOTween.Do(target, t => t.PlayDirection(false));

        /// <summary>
        /// includeDelay is ignored, because these stub tweens have no delay. DOTween uses it to
        /// decide whether a restart plays the delay again.
        /// </summary>
        public static int DORestart(this Material target, bool includeDelay = true) => DOTween.Do(target, t => t.Restart());

        /// <summary>
        /// includeDelay is ignored here as well, since no delay exists. DOTween uses it to decide
        /// whether rewinding also rewinds the delay.
        /// </summary>
        public static int DORewind(this Material target, bool includeDelay = true) => DOTween.Do(target, t => t.Rewind());

        public static int DOSmoothRewind(this Material target) => DOTween.Do(target, t => t.PlayDirection(true));

        public static int DOTogglePause(this Material target) => DOTween.Do(target, t => t.TogglePause());

        /// <summary>A colour tween that changes only the alpha.</summary>
        private static TweenerCore<Color, Color, ColorOptions> Alpha(object target, DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            Color end = getter();
            end.a = endValue;
            var t = new TweenerCore<Color, Color, ColorOptions>(target, getter, x => { Color c = getter(); c.a = x.a; setter(c); }, end, duration);
            t.plugOptions.alphaOnly = true;
            return t;
        }

        /// <summary>A tween that adds the change it makes to the target's value, so that several can act on one target.</summary>
        private static Tweener Blendable(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            Color added = default;
            return new TweenerCore<Color, Color, ColorOptions>(target, () => added, x => { setter(getter() + x - added); added = x; }, endValue - getter(), duration);
        }
    }
}
