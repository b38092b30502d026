/*
 * The queue is one static list shared by every caller, so a wait call takes whatever anyone has
 * queued since the last batch, whichever runner queued it. Runs keeps the coroutines started for
 * each runner until StopRun removes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Aldalix
{
    /// <summary>
    /// Runs a batch of coroutines: AddToList queues them, WaitAllInParallel or WaitAllInSequence runs the queue
    /// on a runner and then the completion (at once when nothing is queued); StopRun cancels the runner's batches.
    /// </summary>
    public static class UniTaskUtility
    {
        private static readonly List<IEnumerator> Queue = new List<IEnumerator>();
        private static readonly Dictionary<MonoBehaviour, List<Coroutine>> Runs = new Dictionary<MonoBehaviour, List<Coroutine>>();

        public static void AddToList(this IEnumerator routine) => Queue.Add(routine);

        public static UniTask WaitAllInParallel(this MonoBehaviour runner, Action onCompleted) => Run(runner, onCompleted, true);

        public static UniTask WaitAllInSequence(this MonoBehaviour runner, Action onCompleted) => Run(runner, onCompleted, false);

        public static void StopRun(MonoBehaviour runner)
        {
            Queue.Clear();
            // StopRun also empties the shared queue for all runners. A stopped batch never reaches
            // onCompleted, so its returned task does not complete.
            if (Runs.Remove(runner, out var coroutines)) coroutines.ForEach(runner.StopCoroutine);
        }

        private static UniTask Run(MonoBehaviour runner, Action onCompleted, bool parallel)
        {
            // The queue is copied and emptied before the batch starts, so routines added
            // afterwards wait for the next wait call.
            var routines = Queue.ToList();
            Queue.Clear();
            if (!Runs.TryGetValue(runner, out var coroutines)) Runs[runner] = coroutines = new List<Coroutine>();
            var done = new TaskCompletionSource<bool>();
            coroutines.Add(runner.StartCoroutine(RunAll(runner, routines, parallel, coroutines, () =>
            {
                onCompleted.Invoke();
                // onCompleted runs before the returned task completes.
                done.SetResult(true);
            })));
            return done.Task.AsUniTask();
        }

        private static IEnumerator RunAll(MonoBehaviour runner, List<IEnumerator> routines, bool parallel, List<Coroutine> coroutines, Action onCompleted)
        {
            if (parallel)
            {
                // All routines start at once, and the batch finishes only after the slowest one.
                var running = routines.Select(runner.StartCoroutine).ToList();
                coroutines.AddRange(running);
                foreach (var coroutine in running) yield return coroutine;
            }
            else
            {
                // Yielding an IEnumerator runs it as a nested coroutine to its end before the next
                // one starts.
                foreach (var routine in routines) yield return routine;
            }
            onCompleted();
        }
    }
}
