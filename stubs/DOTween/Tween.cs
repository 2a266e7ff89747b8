// Stand-in for DOTween's tweens (Tween, Tweener, Sequence, TweenerCore): a tween runs for its duration on the
// game clock and sets its target's value when it reaches an end; values between the ends are not computed.
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class ABSSequentiable
    {
    }

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue;
        public T2 endValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;

        internal TweenerCore(object target, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            startValue = (T2)(object)getter();
            this.endValue = endValue;
            this.duration = duration;
            DOTween.Add(this);
        }

        internal override void Apply(bool atEnd) => setter((T1)(object)(atEnd ? endValue : startValue));
    }
}

namespace DG.Tweening
{
    public abstract class Tween : Core.ABSSequentiable
    {
        public object target;
        public object id;
        public float timeScale = 1f;
        public bool isBackwards;
        public bool autoKill = true;
        internal float duration;
        internal float position;
        internal bool playing = true;
        internal bool active = true;

        internal abstract void Apply(bool atEnd);

        /// <summary>Moves the tween by one frame's time; at an end the target gets that end's value and the tween stops.</summary>
        internal void Update(float deltaTime)
        {
            if (playing)
            {
                position += (isBackwards ? -deltaTime : deltaTime) * timeScale;
                Settle();
            }
        }

        private void Settle()
        {
            if (position >= duration && !isBackwards)
            {
                position = duration;
                Apply(true);
                playing = false;
                if (autoKill)
                {
                    Kill(false);
                }
            }
            else if (position <= 0f && isBackwards)
            {
                position = 0f;
                Apply(false);
                playing = false;
            }
        }

        internal bool Complete()
        {
            if (!playing && position >= duration)
            {
                return false;
            }
            isBackwards = false;
            position = duration;
            Settle();
            return true;
        }

        internal bool Kill(bool complete)
        {
            if (complete)
            {
                Complete();
            }
            active = false;
            DOTween.Remove(this);
            return true;
        }

        internal bool Flip()
        {
            isBackwards = !isBackwards;
            return true;
        }

        internal bool Goto(float to, bool andPlay)
        {
            position = Mathf.Clamp(to, 0f, duration);
            playing = andPlay;
            if (position >= duration)
            {
                Complete();
            }
            return true;
        }

        internal bool Pause()
        {
            bool was = playing;
            playing = false;
            return was;
        }

        internal bool Play()
        {
            bool was = playing;
            playing = true;
            return !was;
        }

        internal bool PlayDirection(bool backwards)
        {
            bool changed = !playing || isBackwards != backwards;
            isBackwards = backwards;
            playing = true;
            return changed;
        }

        internal bool Restart()
        {
            Rewind();
            playing = true;
            return true;
        }

        internal bool Rewind()
        {
            isBackwards = false;
            position = 0f;
            Apply(false);
            playing = false;
            return true;
        }

        internal bool TogglePause()
        {
            playing = !playing;
            return true;
        }
    }

    public abstract class Tweener : Tween
    {
    }

    /// <summary>
    /// A Sequence here holds no nested tweens, and its Apply sets nothing, so running it only moves
    /// its clock. DOTween's Sequence plays the tweens, intervals and callbacks put into it.
    /// </summary>
    public sealed class Sequence : Tween
    {
        internal override void Apply(bool atEnd)
        {
        }
    }

    /// <summary>
    /// TweenParams here has no settings or setters. DOTween's TweenParams carries ease, loops,
    /// callbacks and other settings to apply to tweens.
    /// </summary>
    public class TweenParams
    {
    }
}
