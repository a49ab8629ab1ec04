/*
 * Fetch callback run when a download request is enqueued; it copies the Fetch request id onto
 * Item's DownloadID.
 */
using System;

using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2core;

namespace ZendaNex.Droid
{
    class EnqueRequestOnSuccess : Java.Lang.Object, IFunc
    {
        public EnqueRequestOnSuccess() : base()
        {
        }

        public EnqueRequestOnSuccess(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DownloadItem Item { get; set; }

        public void Call(Java.Lang.Object result)
        {
            Logger.Log("EnqueRequestOnSuccess: Call");
            // Results that are not a Request are ignored and leave DownloadID unchanged; Item must
            // be set when a Request arrives.
            var request = result as Request;
            if (request != null)
                Item.DownloadID = request.Id;
        }
    }
}
