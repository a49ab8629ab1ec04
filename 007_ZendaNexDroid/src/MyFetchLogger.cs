/*
 * Java-side callback objects for the IFetch library. MyFetchLogger forwards its debug and error
 * lines to Logger.Log, and EnqueueRequestOnSuccess writes the accepted request's id onto the
 * queued DownloadItem. Both derive from Java.Lang.Object so they can cross Java interop. The
 * (handle, transfer) constructors let the runtime wrap an existing Java instance.
 */
using Android.App;
using Xamarin.Forms;

using ZendaNex.Model;
using System;

using ZendaNex.Droid;
using Android.OS;
using Android.BillingClient.Api;
using Android.Content;
using static Android.BillingClient.Api.BillingClient;
using static Android.BillingClient.Api.SkuDetailsParams;
using System.Collections.Concurrent;
using Xamarin.Forms.Platform.Android;
using Java.Lang;
using Android.Runtime;
using static Xamarin.Essentials.Permissions;
using Xamarin.Essentials;
using Java.Util;

namespace ZendaNex.Droid
{
    public class MyFetchLogger : Java.Lang.Object, Com.Ralbevex.Fetch2core.ILogger
    {
        private bool enabled                      = true;

        public MyFetchLogger()
        {
        }

        public MyFetchLogger(nint handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
            }
        }

        public void D(string message)
        {
            Logger.Log("INFO: MyFetchLogger: " + message);
        }

        /// <summary>
        /// The throwable overloads log the message only, not the throwable. Debug lines with a
        /// throwable are logged as WARNING.
        /// </summary>
        public void D(string message, Java.Lang.Throwable throwable)
        {
            Logger.Log("WARNING: MyFetchLogger: Throwable - " + message);
        }


        public void E(string message)
        {
            Logger.Log("ERROR: MyFetchLogger: " + message);
        }

        public void E(string message, Java.Lang.Throwable throwable)
        {
            Logger.Log("ERROR: MyFetchLogger: Throwable - " + message);
        }
    }


    /// <summary>
    /// This holds data to pass to the lambda creating 
    /// </summary>
    class EnqueueRequestOnSuccess : Java.Lang.Object, Com.Ralbevex.Fetch2core.IFunc
    {
        public EnqueueRequestOnSuccess()
        {
        }

        public EnqueueRequestOnSuccess(nint handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DownloadItem Item
        {
            get;
            set;
        }

        public void Call(Java.Lang.Object result)
        {
            Logger.Log("INFO: ItemDownloader: EnqueRequestOnSuccess: Called. ");

            if (result is Com.Ralbevex.Fetch2.Request fetchRequest)
            {
                // The request id becomes DownloadID, which doCancel passes to fetch.Delete. Item
                // must be set before the callback, and a result that is not a Request is ignored.
                Item.DownloadID             = fetchRequest.Id;
            }
        }
    }
}
