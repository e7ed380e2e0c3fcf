/*
 * Drives all running animators from repeated Update calls, typically once a frame. Animate wraps a
 * component and an animation in a ProgrammaticAnimator and queues it. Each Update moves queued
 * animators into the active list, measures elapsed wall-clock time, advances every active animator
 * by it and drops those that report finished.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Animation.Player;
using Wellelor.Play.Log;
using Wellelor.Pelleria.UI;

namespace Wellelor.Play.Animation.Manager {

    public class AnimationManager : IAnimationManager {

        private DateTime timeLastUpdate;

        private List<IAnimator> animators = new List<IAnimator>();
        /// <summary>
        /// New animators wait here until the next Update, so an Animate call made from an
        /// animator's callback during the loop never changes the list being enumerated.
        /// </summary>
        private List<IAnimator> added = new List<IAnimator>();

        private bool firstTime = true;

        private static readonly ILog log = LogFactorySingleton.Create(typeof(AnimationManager));

        public AnimationManager() { }

        public IProgrammaticAnimation Animation() {
            return new ProgrammaticAnimation();
        }

        public IAnimator Animate(IComponent component, IProgrammaticAnimation animation) {
            IAnimator animator = new ProgrammaticAnimator(animation, component);
            added.Add(animator);
            return animator;
        }

        public void Update() {
            animators.AddRange(added);
            // The clock starts on the first Update, so the first step is close to zero.
            if (firstTime) {
                timeLastUpdate = DateTime.Now;
                firstTime = false;
            }
            added.Clear();
            DateTime now = DateTime.Now;
            // The elapsed time is wall-clock time truncated to whole milliseconds; for example,
            // 16.7 ms between calls gives 16, and the 0.7 ms left carries over to the next call.
            int ElapsedMilliseconds = (int) (now - timeLastUpdate).TotalMilliseconds;
            timeLastUpdate = timeLastUpdate.AddMilliseconds(ElapsedMilliseconds);
            AnimationDeltaTime deltaTime = new AnimationDeltaTime(ElapsedMilliseconds);
            List<IAnimator> finished = new List<IAnimator>();
            foreach (IAnimator animator in animators) {
                animator.Update(deltaTime);
                if (animator.IsFinished) {
                    finished.Add(animator);
                }
            }
            // Removal waits until after the loop because removing from a List inside foreach would
            // throw.
            animators.RemoveAll(finished.Contains);
            finished.Clear();
        }
    }
}
