// Stand-in for Xamarin.Essentials.MainThread: runs work on the main thread through the Forms dispatcher.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Work asked for from the main thread runs at once; from any other thread it is queued with
    /// Device.BeginInvokeOnMainThread.
    /// </summary>
    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(action);
            else
                action();
        }

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            return InvokeOnMainThreadAsync(() =>
            {
                action();
                return true;
            });
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            if (!Device.IsInvokeRequired)
            {
                try
                {
                    return Task.FromResult(func());
                }
                catch (Exception ex)
                {
                    return Task.FromException<T>(ex);
                }
            }

            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    tcs.TrySetResult(func());
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                }
            });
            return tcs.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            return InvokeOnMainThreadAsync(async () =>
            {
                await funcTask().ConfigureAwait(false);
                return true;
            });
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            return InvokeOnMainThreadAsync<Task<T>>(funcTask).Unwrap();
        }
    }
}
