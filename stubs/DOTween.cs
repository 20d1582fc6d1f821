// Small working replacement for DOTween (DG.Tweening), which no registry reached here serves: only the members HelpAndCredit calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        OutQuad, // DOTween's default
        InExpo
    }

    public enum LoopType
    {
        Yoyo
    }

    public class Tweener
    {
        internal readonly Component target;
        private readonly Func<float> getter;
        private readonly Action<float> setter;
        private readonly float endValue, duration;
        private float? startValue;
        private float elapsed;
        private Ease ease;
        private int loops = 1;

        internal Tweener(Component target, Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        // loops -1: for ever; each second loop goes back
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            // The loop type is ignored: odd-numbered loops always run backwards, which matches
            // DOTween only for LoopType.Yoyo.
            this.loops = loops;
            return this;
        }

        // Returns true when the tween has ended.
        internal bool Advance(float deltaTime)
        {
            startValue ??= getter();
            elapsed += deltaTime;
            bool done = loops >= 0 && elapsed >= duration * loops;
            int loop = done ? loops - 1 : (int)(elapsed / duration);
            float t = done ? 1 : elapsed / duration - loop;
            if (loop % 2 == 1)
            {
                t = 1 - t;
            }
            float eased = ease == Ease.InExpo ? (t == 0 ? 0 : MathF.Pow(2, 10 * (t - 1))) : t * (2 - t);
            setter(startValue.Value + (endValue - startValue.Value) * eased);
            return done;
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent instance;
        private readonly List<Tweener> tweens = new List<Tweener>();

        // The tweens of this scene, advanced once a frame by its "[DOTween]" object; a new scene gets a new one.
        internal static List<Tweener> Tweens
        {
            get
            {
                // DOTween keeps its [DOTween] object alive across scene loads. This one is made
                // again whenever the scene no longer lists it.
                if (instance == null || !Engine.objects.Contains(instance.gameObject))
                {
                    instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
                }
                return instance.tweens;
            }
        }

        private void Update()
        {
            tweens.RemoveAll(tween => tween.Advance(Time.deltaTime));
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration) =>
            Play(new Tweener(target, () => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, duration));

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) =>
            Play(new Tweener(target, () => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, duration));

        public static void DOKill(this Component target) => DOTweenComponent.Tweens.RemoveAll(tween => tween.target == target);

        private static Tweener Play(Tweener tween)
        {
            DOTweenComponent.Tweens.Add(tween);
            return tween;
        }
    }
}
