// Stand-in for Firebase.Extensions: a task's continuation run on the main thread (the engine's next frame).
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        public static Task ContinueWithOnMainThread(this Task task, Action<Task> continuation) =>
            task.ContinueWith(t => Engine.Post(() => continuation(t)), TaskContinuationOptions.ExecuteSynchronously);

        public static Task ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation) =>
            task.ContinueWith(t => Engine.Post(() => continuation(t)), TaskContinuationOptions.ExecuteSynchronously);
    }
}
