// Stand-in of DOTween (namespace DG.Tweening): the tween shortcuts the game calls (DOLocalMove/X/Y, DOLocalRotate,
// DOLocalRotateQuaternion, DOScale, Material.DOFade, Image.DOFade) and the Tweener settings (SetEase, SetLoops,
// OnComplete, Kill). Tweens run on the engine's game clock: a hidden "[DOTween]" object advances every live tween
// by Time.deltaTime in its Update, and a tween whose target was destroyed is dropped, as DOTween's safe mode does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only two eases exist in this stub, while DOTween offers many more, such as InOutSine or
    /// OutBack.
    /// </summary>
    public enum Ease { Linear, OutQuad }

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { Fast }

    public class Tweener
    {
        readonly object target;
        readonly float duration;
        readonly Action<float> apply;   // sets the target at eased progress 0..1
        float elapsed;
        int loops = 1;
        LoopType loopType;
        Ease ease = Ease.OutQuad;       // DOTween's default ease
        TweenCallback onComplete;
        bool killed;

        internal Tweener(object target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            DOTweenComponent.Add(this);
        }

        public Tweener SetEase(Ease ease) { this.ease = ease; return this; }

        /// <summary>loops -1 repeats forever.</summary>
        public Tweener SetLoops(int loops, LoopType loopType) { this.loops = loops; this.loopType = loopType; return this; }

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        /// <summary>Stops the tween; with complete, first sends it to its end and calls OnComplete (not for endless loops).</summary>
        public void Kill(bool complete = false)
        {
            if (Dead) { killed = true; return; }
            killed = true;
            if (complete && loops >= 0) Finish();
        }

        internal bool Dead
        {
            get { return killed || (target is UnityEngine.Object && (UnityEngine.Object)target == null); }
        }

        internal void Advance(float dt)
        {
            if (Dead) return;
            elapsed += dt;
            if (loops >= 0 && elapsed >= duration * Math.Max(loops, 1))
            {
                killed = true;
                Finish();
                return;
            }
            int cycle = duration > 0 ? (int)(elapsed / duration) : 0;
            float t = duration > 0 ? (elapsed - cycle * duration) / duration : 1f;
            if (loopType == LoopType.Yoyo && cycle % 2 == 1) t = 1f - t;
            apply(Eased(t));
        }

        void Finish()
        {
            int last = Math.Max(loops, 1);
            apply(loopType == LoopType.Yoyo && last % 2 == 0 ? 0f : 1f);
            if (onComplete != null) onComplete();
        }

        float Eased(float t)
        {
            return ease == Ease.Linear ? t : t * (2f - t);
        }
    }

    /// <summary>The hidden driver object: advances all live tweens each frame.</summary>
    internal class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        static readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener t)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                instance = go.AddComponent<DOTweenComponent>();
                DontDestroyOnLoad(go);
            }
            tweens.Add(t);
        }

        void Update()
        {
            // Tweens made by callbacks during this pass start moving next frame.
            foreach (var t in tweens.ToArray()) t.Advance(Time.deltaTime);
            tweens.RemoveAll(t => t.Dead);
        }
    }

    public static class ShortcutExtensions
    {
        static float Snap(float v, bool snapping) { return snapping ? Mathf.Round(v) : v; }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            // The start position is read as soon as the shortcut is called. DOTween reads it when
            // the tween starts on its first update, so a move made in between is lost here.
            Vector3 from = target.localPosition;
            return new Tweener(target, duration, t =>
            {
                Vector3 v = Vector3.Lerp(from, endValue, t);
                target.localPosition = new Vector3(Snap(v.x, snapping), Snap(v.y, snapping), Snap(v.z, snapping));
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = target.localPosition.x;
            return new Tweener(target, duration, t =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(Snap(Mathf.Lerp(from, endValue, t), snapping), p.y, p.z);
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = target.localPosition.y;
            return new Tweener(target, duration, t =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, Snap(Mathf.Lerp(from, endValue, t), snapping), p.z);
            });
        }

        /// <summary>Fast mode: the shortest way from the current rotation to the given Euler angles.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            // The mode argument is ignored, so every call takes the Fast path. DOTween also has
            // FastBeyond360, WorldAxisAdd and LocalAxisAdd, which can turn past 360 degrees.
            return target.DOLocalRotateQuaternion(Quaternion.Euler(endValue), duration);
        }

        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            Quaternion from = target.localRotation;
            return new Tweener(target, duration, t => target.localRotation = Quaternion.Slerp(from, endValue, t));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale;
            Vector3 to = new Vector3(endValue, endValue, endValue);
            return new Tweener(target, duration, t => target.localScale = Vector3.Lerp(from, to, t));
        }

        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            float from = target.color.a;
            return new Tweener(target, duration, t =>
            {
                Color c = target.color;
                c.a = Mathf.Lerp(from, endValue, t);
                target.color = c;
            });
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            float from = target.color.a;
            return new Tweener(target, duration, t =>
            {
                Color c = target.color;
                c.a = Mathf.Lerp(from, endValue, t);
                target.color = c;
            });
        }
    }
}
