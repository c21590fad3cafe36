// Working replacement for the DOTween tween library (DG.Tweening), written for this project: float
// tweens and sequences, advanced by Time.deltaTime through a MonoBehaviour of its own.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only three eases exist in this stub; DOTween defines many more, such as OutQuad, Elastic and
    /// Bounce.
    /// </summary>
    public enum Ease
    {
        Linear,
        InQuad,
        InOutQuad
    }

    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);
    public delegate void TweenCallback();

    public static class DOTween
    {
        private static TweenRunner _runner;

        public static Tween To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new Tween { Getter = getter, Setter = setter, EndValue = endValue, Duration = duration });
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        private static T Add<T>(T tween) where T : Tween
        {
            if (_runner == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _runner = go.AddComponent<TweenRunner>();
            }
            _runner.Tweens.Add(tween);
            return tween;
        }
    }

    public class TweenRunner : MonoBehaviour
    {
        internal readonly List<Tween> Tweens = new List<Tween>();

        public void Update()
        {
            foreach (var tween in Tweens.ToList())
                if (tween.Parent == null && tween.Active) tween.Goto(tween.Elapsed + Time.deltaTime);
            Tweens.RemoveAll(tween => tween.Parent != null || !tween.Active);
        }
    }

    /// <summary>A float tween: from the getter's value when it starts to EndValue over Duration.</summary>
    public class Tween
    {
        internal DOGetter<float> Getter;
        internal DOSetter<float> Setter;
        internal float StartValue, EndValue, Duration, Elapsed;
        internal bool Started, Active = true;
        internal Tween Parent;
        /// <summary>
        /// New tweens ease Linear in this stub, while DOTween's default ease is OutQuad unless it
        /// is changed.
        /// </summary>
        private Ease _ease = Ease.Linear;
        private TweenCallback _onStart, _onComplete;

        public Tween SetEase(Ease ease) { _ease = ease; return this; }
        public Tween OnStart(TweenCallback action) { _onStart = action; return this; }
        public Tween OnComplete(TweenCallback action) { _onComplete = action; return this; }
        public bool IsActive() { return Active; }
        /// <summary>
        /// Kill here takes no argument and only marks the tween inactive. DOTween's Kill has an
        /// optional complete flag that first jumps the tween to its end.
        /// </summary>
        public void Kill() { Active = false; }

        /// <summary>Moves the tween to a time since its start; it starts and completes on the way.</summary>
        internal void Goto(float elapsed)
        {
            Elapsed = elapsed;
            if (!Started)
            {
                Started = true;
                if (Getter != null) StartValue = Getter();
                if (_onStart != null) _onStart();
            }
            Apply();
            if (Active && Elapsed >= Duration)
            {
                Active = false;
                if (_onComplete != null) _onComplete();
            }
        }

        internal virtual void Apply()
        {
            var t = Duration > 0 ? Math.Min(Elapsed / Duration, 1) : 1;
            switch (_ease)
            {
                case Ease.InQuad:
                    t = t * t;
                    break;
                case Ease.InOutQuad:
                    t = t < 0.5f ? 2 * t * t : 1 - (2 - 2 * t) * (2 - 2 * t) / 2;
                    break;
            }
            Setter(StartValue + (EndValue - StartValue) * t);
        }
    }

    /// <summary>Tweens placed on one timeline; each starts when the sequence reaches its place.</summary>
    public class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> _items = new List<KeyValuePair<float, Tween>>();

        public Sequence Append(Tween tween) { return Insert(Duration, tween); }

        public Sequence Insert(float atPosition, Tween tween)
        {
            tween.Parent = this;
            _items.Add(new KeyValuePair<float, Tween>(atPosition, tween));
            Duration = Math.Max(Duration, atPosition + tween.Duration);
            return this;
        }

        internal override void Apply()
        {
            foreach (var item in _items)
                if (Active && item.Value.Active && Elapsed >= item.Key)
                    item.Value.Goto(Elapsed - item.Key);
        }
    }
}
