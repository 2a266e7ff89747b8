// Stand-in for DOTween's manager (DOTween, DOVirtual, EaseFactory, TweenExtensions): live tweens are moved on
// every frame by a hidden component, as the library does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTween
    {
        private static readonly List<Tween> s_tweens = new List<Tween>();
        private static DOTweenComponent s_component;

        internal static void Add(Tween tween)
        {
            if (s_component == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_component = go.AddComponent<DOTweenComponent>();
            }
            s_tweens.Add(tween);
        }

        internal static void Remove(Tween tween) => s_tweens.Remove(tween);

        internal static void Update(float deltaTime)
        {
            foreach (Tween t in s_tweens.ToArray())
            {
                if (t.active)
                {
                    t.Update(deltaTime);
                }
            }
        }

        /// <summary>Runs the action on every live tween whose target or id is the given object; returns how many it changed.</summary>
        internal static int Do(object targetOrId, Func<Tween, bool> action)
        {
            int count = 0;
            foreach (Tween t in s_tweens.ToArray())
            {
                if (t.active && (ReferenceEquals(t.target, targetOrId) || Equals(t.id, targetOrId)) && action(t))
                {
                    count++;
                }
            }
            return count;
        }
    }

    internal class DOTweenComponent : MonoBehaviour
    {
        private void Update() => DOTween.Update(Time.deltaTime);
    }

    public static class DOVirtual
    {
    }

    public static class EaseFactory
    {
    }

    public static class TweenExtensions
    {
    }
}
