// Small working replacement for DOTween, not DOTween: linear tweens and sequences, only what src/ calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode { Fast }

    public class Tween
    {
        internal Func<Vector3> get;
        internal Action<Vector3> set;
        internal Vector3? start;
        internal Vector3 end;
        internal float delay, duration, elapsed;
        internal bool fast;

        internal Tween() => DOTween.playing.Add(this);

        // Waits out its delay, then takes its start value; true once at its end value.
        internal bool Update(float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed < delay)
                return false;
            var from = start ??= get();
            float t = Math.Min(1, (elapsed - delay) / duration);
            set(new Vector3(Step(from.x, end.x, t), Step(from.y, end.y, t), Step(from.z, end.z, t)));
            return t >= 1;
        }

        float Step(float from, float to, float t) => from + (fast ? ((to - from) % 360 + 540) % 360 - 180 : to - from) * t;
    }

    // Plays its tweens one after another: each waits for the ones appended before it.
    public class Sequence
    {
        float length;

        public Sequence Append(Tween tween)
        {
            tween.delay = length;
            length += tween.duration;
            return this;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> playing = new();

        public static Sequence Sequence() => new();

        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime) => playing.RemoveAll(tween => tween.Update(deltaTime));

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration) =>
            new Tween { get = () => target.localScale, set = v => target.localScale = v, end = endValue, duration = duration };

        public static Tween DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode) =>
            new Tween { get = () => target.eulerAngles, set = v => target.eulerAngles = v, end = endValue, duration = duration, fast = mode == RotateMode.Fast };
    }
}
