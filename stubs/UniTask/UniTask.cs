// Stand-in for UniTask (Cysharp.Threading.Tasks): the task UniTaskUtility hands back, and Forget, which lets it
// run unawaited and logs its failure.
using System.Threading.Tasks;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    public readonly struct UniTask
    {
        internal readonly Task Task;
        internal UniTask(Task task) => Task = task;
    }

    public static class UniTaskExtensions
    {
        public static UniTask AsUniTask(this Task task) => new UniTask(task);

        public static void Forget(this UniTask task) =>
            task.Task?.ContinueWith(t => Debug.LogException(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }
}
