// Stand-in for Unity's engine: MonoBehaviour and its coroutines, stepped by the host's frame loop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private static readonly List<Coroutine> running = new List<Coroutine>();

        /// <summary>
        /// Runs the routine up to its first yield now, as Unity does; the rest is run by StepCoroutines.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step())
            {
                running.Add(coroutine);
            }
            return coroutine;
        }

        /// <summary>
        /// Called by the host once a frame: advances each running coroutine one step. One that
        /// yielded a WWW stays put until the WWW is done.
        /// </summary>
        public static void StepCoroutines()
        {
            foreach (Coroutine coroutine in running.ToArray())
            {
                if (!coroutine.Step())
                {
                    running.Remove(coroutine);
                }
            }
        }
    }

    public class Coroutine
    {
        private readonly IEnumerator routine;
        private WWW waitingFor;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        /// <summary>
        /// False once the routine has ended.
        /// </summary>
        internal bool Step()
        {
            if (waitingFor != null && !waitingFor.isDone)
            {
                return true;
            }
            waitingFor = null;
            if (!routine.MoveNext())
            {
                return false;
            }
            waitingFor = routine.Current as WWW;
            return true;
        }
    }
}
