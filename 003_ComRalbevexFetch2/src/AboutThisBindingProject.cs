/*
 * Turns download-listener callbacks into .NET EventHandler calls, for a download library bound
 * from Java. Each callback method on IFetchListenerImplementor wraps its parameters in a matching
 * EventArgs subclass. It then passes those args, with a fixed sender object, to the delegate field
 * named after that callback. The EventArgs classes are read-only holders whose values are set once
 * in their constructors. A caller builds the implementor with a sender, assigns the delegate
 * fields it needs, and can call __IsEmpty to learn whether any field is still set.
 */
using System;
using Java.Lang;

namespace Com.Ralbevex.Fetch2
{
    /// <summary>
    /// Holds the download reported by OnAdded; the reference is kept as given, so a null download
    /// gives a null Download.
    /// </summary>
    public class AddedEventArgs : System.EventArgs
	{
        public AddedEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
	}

    /// <summary>
    /// Same shape as AddedEventArgs; filled only by OnCancelled below.
    /// </summary>
    public class CancelledEventArgs : System.EventArgs
    {
        public CancelledEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

    /// <summary>
    /// Filled only by OnCompleted; no state beyond the download reference.
    /// </summary>
    public class CompletedEventArgs : System.EventArgs
    {
        public CompletedEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

    public class DeletedEventArgs : System.EventArgs
    {
        public DeletedEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

    /// <summary>
    /// Carries one updated block together with totalBlocks; nothing ties the block to the count, so
    /// TotalBlocks is whatever value the callback received.
    /// </summary>
    public class DownloadBlockUpdatedEventArgs : System.EventArgs
    {
        public DownloadBlockUpdatedEventArgs(IDownload download, Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks)
        {
            this.download = download;
            this.downloadBlock = downloadBlock;
            this.totalBlocks = totalBlocks;
        }

        private IDownload download;
        private Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock;
        private int totalBlocks;

        public IDownload Download { get { return download; } }
        public Com.Ralbevex.Fetch2core.IDownloadBlock DownloadBlock { get { return downloadBlock; } }
        public int TotalBlocks { get { return totalBlocks; } }
    }

    /// <summary>
    /// Keeps the Error value and the Java Throwable from OnError side by side; either can be null
    /// as passed, and nothing is thrown here, so handlers decide how to react.
    /// </summary>
    public class ErrorEventArgs : System.EventArgs
    {
        public ErrorEventArgs(IDownload download, Error error, Throwable throwable)
        {
            this.download = download;
            this.error = error;
            this.throwable = throwable;
        }

        private IDownload download;
        private Error error;
        private Throwable throwable;

        public IDownload Download { get { return download; } }
        public Error Error { get { return error; } }
        public Throwable Throwable { get { return throwable; } }
    }

    public class PausedEventArgs : System.EventArgs
    {
        public PausedEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

    /// <summary>
    /// Both longs are stored unchanged with no range check, so a zero or negative eta or rate
    /// reaches handlers exactly as the callback gave it.
    /// </summary>
    public class ProgressEventArgs : System.EventArgs
    {
        public ProgressEventArgs(IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond)
        {
            this.download = download;
            this.etaInMilliSeconds = etaInMilliSeconds;
            this.downloadedBytesPerSecond = downloadedBytesPerSecond;
        }

        private IDownload download;
        private long etaInMilliSeconds;
        private long downloadedBytesPerSecond;

        public IDownload Download { get { return download; } }
        public long EtaInMilliSeconds { get { return etaInMilliSeconds; } }
        public long DownloadedBytesPerSecond { get { return downloadedBytesPerSecond; } }
    }

    /// <summary>
    /// WaitingOnNetwork is the flag handed to OnQueued, stored without change.
    /// </summary>
    public class QueuedEventArgs : System.EventArgs
    {
        public QueuedEventArgs(IDownload download, bool waitingOnNetwork)
        {
            this.download = download;
            this.waitingOnNetwork = waitingOnNetwork;
        }

        private IDownload download;
        private bool waitingOnNetwork;

        public IDownload Download { get { return download; } }
        public bool WaitingOnNetwork { get { return waitingOnNetwork; } }
    }

    public class RemovedEventArgs : System.EventArgs
    {
        public RemovedEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

    public class ResumedEventArgs : System.EventArgs
    {
        public ResumedEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

    /// <summary>
    /// Keeps a reference to the block list rather than a copy, so later changes to that list show
    /// through DownloadBlocks.
    /// </summary>
    public class StartedEventArgs : System.EventArgs
    {
        public StartedEventArgs(IDownload download, System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks)
        {
            this.download = download;
            this.downloadBlocks = downloadBlocks;
            this.totalBlocks = totalBlocks;
        }

        private IDownload download;
        private System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks;
        private int totalBlocks;

        public IDownload Download { get { return download; } }
        public System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> DownloadBlocks { get { return downloadBlocks; } }
        public int TotalBlocks { get { return totalBlocks; } }
    }

    public class WaitingNetworkEventArgs : System.EventArgs
    {
        public WaitingNetworkEventArgs(IDownload download)
        {
            this.download = download;
        }

        private IDownload download;
        public IDownload Download { get { return download; } }
    }

	/// <summary>
	/// The Register attribute binds this class to the Java type name shown, which the constructor
	/// also passes to JNI so both name the same Java class.
	/// </summary>
	[Android.Runtime.Register("mono/com/ralbevex/fetch2/FetchListenerImplementor")]
	internal sealed class IFetchListenerImplementor : Java.Lang.Object, IFetchListener {
		/// <summary>
		/// Passed as the sender to every handler, so subscribers see the object given at
		/// construction rather than this implementor.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance with the "()V" signature creates the Java object for the no-argument
		/// constructor. TransferLocalRef gives the returned local reference to this wrapper.
		/// FinishCreateInstance then runs that constructor on the new handle, and sender is stored
		/// only after that.
		/// </summary>
		public IFetchListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/ralbevex/fetch2/FetchListenerImplementor", "()V"),
				Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Handlers are public delegate fields, not events, so plain assignment replaces an earlier
		/// handler while += combines them. With ?.Invoke an unset field makes the callback do
		/// nothing, and the args object is never built.
		/// </summary>
		public EventHandler<AddedEventArgs> OnAddedHandler;
		public void OnAdded (IDownload download)
		{
			OnAddedHandler?.Invoke (sender, new AddedEventArgs(download) );
		}

		public EventHandler<CancelledEventArgs> OnCancelledHandler;
        public void OnCancelled (IDownload download)
        {
            OnCancelledHandler?.Invoke(sender, new CancelledEventArgs(download));
        }

		public EventHandler<CompletedEventArgs> OnCompletedHandler;
        public void OnCompleted (IDownload download)
        {
            OnCompletedHandler?.Invoke(sender, new CompletedEventArgs(download));
        }

		public EventHandler<DeletedEventArgs> OnDeletedHandler;
        public void OnDeleted (IDownload download)
        {
            OnDeletedHandler?.Invoke(sender, new DeletedEventArgs(download));
        }

		public EventHandler<DownloadBlockUpdatedEventArgs> OnDownloadBlockUpdatedHandler;
        /// <summary>
        /// The block and count go straight into the args; one call builds exactly one
        /// DownloadBlockUpdatedEventArgs when a handler is set.
        /// </summary>
        public void OnDownloadBlockUpdated (IDownload download, Com.Ralbevex.Fetch2core.IDownloadBlock downloadBlock, int totalBlocks)
        {
            OnDownloadBlockUpdatedHandler?.Invoke(sender, new DownloadBlockUpdatedEventArgs(download, downloadBlock, totalBlocks));
        }

		public EventHandler<ErrorEventArgs> OnErrorHandler;
		/// <summary>
		/// The Error and Throwable are forwarded together, so a handler receives both in one args
		/// object.
		/// </summary>
		public void OnError (IDownload download, Error error, Throwable throwable)
		{
			OnErrorHandler?.Invoke (sender, new ErrorEventArgs(download, error, throwable) );
		}
        
		public EventHandler<PausedEventArgs> OnPausedHandler;
        public void OnPaused (IDownload download)
        {
            OnPausedHandler?.Invoke(sender, new PausedEventArgs(download));
        }

		public EventHandler<ProgressEventArgs> OnProgressHandler;
        /// <summary>
        /// Can run many times per download; each call allocates fresh ProgressEventArgs only when
        /// OnProgressHandler is set.
        /// </summary>
        public void OnProgress (IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond)
        {
            OnProgressHandler?.Invoke(sender, new ProgressEventArgs(download, etaInMilliSeconds, downloadedBytesPerSecond));
        }

		public EventHandler<QueuedEventArgs> OnQueuedHandler;
        /// <summary>
        /// Forwards the waitingOnNetwork flag alongside the download, as OnQueued receives it.
        /// </summary>
        public void OnQueued (IDownload download, bool waitingOnNetwork)
        {
            OnQueuedHandler?.Invoke(sender, new QueuedEventArgs(download, waitingOnNetwork));
        }

		public EventHandler<RemovedEventArgs> OnRemovedHandler;
        public void OnRemoved (IDownload download)
        {
            OnRemovedHandler?.Invoke(sender, new RemovedEventArgs(download));
        }

		public EventHandler<ResumedEventArgs> OnResumedHandler;
        public void OnResumed (IDownload download)
        {
            OnResumedHandler?.Invoke(sender, new ResumedEventArgs(download));
        }

		public EventHandler<StartedEventArgs> OnStartedHandler;
        /// <summary>
        /// The block list is passed on by reference together with totalBlocks, as received.
        /// </summary>
        public void OnStarted (IDownload download, System.Collections.Generic.IList<Com.Ralbevex.Fetch2core.IDownloadBlock> downloadBlocks, int totalBlocks)
        {
            OnStartedHandler?.Invoke(sender, new StartedEventArgs(download, downloadBlocks, totalBlocks));
        }

		public EventHandler<WaitingNetworkEventArgs> OnWaitingNetworkHandler;
        /// <summary>
        /// Mirrors OnPaused: a single download argument, wrapped and forwarded.
        /// </summary>
        public void OnWaitingNetwork (IDownload download)
        {
            OnWaitingNetworkHandler?.Invoke(sender, new WaitingNetworkEventArgs(download));
        }

		/// <summary>
		/// Returns true only when all thirteen handler fields are null, meaning this listener
		/// forwards nothing. A null value throws NullReferenceException on the first field read.
		/// </summary>
		internal static bool __IsEmpty (IFetchListenerImplementor value)
		{
			return value.OnAddedHandler == null && value.OnCancelledHandler == null && value.OnCompletedHandler == null && value.OnDeletedHandler == null && value.OnDownloadBlockUpdatedHandler == null && value.OnErrorHandler == null && value.OnPausedHandler == null && value.OnProgressHandler == null && value.OnQueuedHandler == null && value.OnRemovedHandler == null && value.OnResumedHandler == null && value.OnStartedHandler == null && value.OnWaitingNetworkHandler == null;
		}
		}
	}
