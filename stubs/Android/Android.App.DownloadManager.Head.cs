// Stand-in for Android.App.DownloadManager: downloads over HTTP to the requested file in the
// background, answers queries through a cursor, and broadcasts ActionDownloadComplete; Remove
// deletes the file and stops a running download, which is then told complete too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public enum DownloadStatus { Pending = 1, Running = 2, Paused = 4, Successful = 8, Failed = 16 }

    public enum DownloadVisibility { Visible = 0, VisibleNotifyCompleted = 1, Hidden = 2, VisibleNotifyOnlyCompletion = 3 }

    [Flags]
    public enum DownloadNetwork { Mobile = 1, Wifi = 2 }

    public partial class DownloadManager : Java.Lang.Object
    {
        public const string ActionDownloadComplete = "android.intent.action.DOWNLOAD_COMPLETE";
        public const string ExtraDownloadId = "extra_download_id";
        public const string ColumnId = "_id";
        public const string ColumnStatus = "status";
        public const string ColumnReason = "reason";
        public const string ColumnUri = "uri";
        public const string ColumnLocalUri = "local_uri";
        public const string ColumnTotalSizeBytes = "total_size";
        public const string ColumnBytesDownloadedSoFar = "bytes_so_far";
        public const string ColumnTitle = "title";

        private static readonly HttpClient http = new HttpClient();
        private readonly Dictionary<long, Row> rows = new Dictionary<long, Row>();
        private long nextId;

        public static DownloadManager FromContext(Context context) => (DownloadManager)context.GetSystemService(Context.DownloadService);

        public long Enqueue(Request request)
        {
            var row = new Row { Id = Interlocked.Increment(ref nextId), Request = request, Status = DownloadStatus.Pending, Cancellation = new CancellationTokenSource() };
            lock (rows)
            {
                rows[row.Id] = row;
            }
            _ = System.Threading.Tasks.Task.Run(() => runAsync(row));
            return row.Id;
        }

        public int Remove(params long[] ids)
        {
            int removed = 0;
            lock (rows)
            {
                foreach (var id in ids)
                {
                    if (rows.Remove(id, out var row))
                    {
                        // As on Android, the file goes, partial or complete: a finished download's
                        // here, a running one's when runAsync stops, which then tells it complete.
                        row.Cancellation.Cancel();
                        if (row.Status == DownloadStatus.Successful || row.Status == DownloadStatus.Failed)
                        {
                            deleteFile(row.Request.Destination?.Path);
                        }
                        removed++;
                    }
                }
            }
            return removed;
        }

        public Android.Database.ICursor InvokeQuery(Query query)
        {
            List<Row> found;
            lock (rows)
            {
                found = rows.Values.Where(r => (query.Ids == null || query.Ids.Contains(r.Id)) && (query.Status == 0 || (query.Status & r.Status) != 0)).ToList();
            }
            var columns = new[] { ColumnId, ColumnStatus, ColumnReason, ColumnUri, ColumnLocalUri, ColumnTotalSizeBytes, ColumnBytesDownloadedSoFar, ColumnTitle };
            return new Android.Database.ListCursor(columns, found.Select(r => new object[] { r.Id, (int)r.Status, r.Reason, r.Request.Uri.ToString(), r.Request.Destination?.ToString(), r.Total, r.SoFar, r.Request.Title }).ToList());
        }

        private async System.Threading.Tasks.Task runAsync(Row row)
        {
            string target = row.Request.Destination?.Path ?? Path.Combine(Context.DataRoot, "downloads", row.Id.ToString());
            try
            {
                row.Status = DownloadStatus.Running;
                using var message = new HttpRequestMessage(HttpMethod.Get, row.Request.Uri.ToString());
                foreach (var header in row.Request.Headers)
                {
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                using var response = await http.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, row.Cancellation.Token).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    row.Reason = (int)response.StatusCode;
                    row.Status = DownloadStatus.Failed;
                }
                else
                {
                    row.Total = response.Content.Headers.ContentLength ?? -1;
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using var input = await response.Content.ReadAsStreamAsync(row.Cancellation.Token).ConfigureAwait(false);
                    using var output = File.Create(target);
                    var buffer = new byte[81920];
                    int read;
                    while ((read = await input.ReadAsync(buffer, 0, buffer.Length, row.Cancellation.Token).ConfigureAwait(false)) > 0)
                    {
                        await output.WriteAsync(buffer, 0, read, row.Cancellation.Token).ConfigureAwait(false);
                        row.SoFar += read;
                    }
                    row.Request.Destination ??= Android.Net.Uri.FromFile(new Java.IO.File(target));
                    lock (rows)
                    {
                        row.Cancellation.Token.ThrowIfCancellationRequested();
                        row.Status = DownloadStatus.Successful;
                    }
                }
            }
            catch (OperationCanceledException) when (row.Cancellation.IsCancellationRequested)
            {
                deleteFile(target);
            }
            catch (Exception)
            {
                row.Reason = 1000;
                row.Status = DownloadStatus.Failed;
            }
            var done = new Intent(ActionDownloadComplete);
            done.PutExtra(ExtraDownloadId, row.Id);
            (Application.Context)?.SendBroadcast(done);
        }

        private static void deleteFile(string path)
        {
            if (path != null && File.Exists(path))
            {
                File.Delete(path);
            }
        }

        private sealed class Row
        {
            public long Id;
            public Request Request;
            public DownloadStatus Status;
            public int Reason;
            public long Total = -1;
            public long SoFar;
            public CancellationTokenSource Cancellation;
        }

        public partial class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri) => Uri = uri;

            public Android.Net.Uri Uri { get; }
            public Android.Net.Uri Destination { get; set; }
            public string Title { get; private set; }
            public string Description { get; private set; }
            public string MimeType { get; private set; }
            public DownloadVisibility Visibility { get; private set; }
            public DownloadNetwork AllowedNetworkTypes { get; private set; }
            internal List<KeyValuePair<string, string>> Headers { get; } = new List<KeyValuePair<string, string>>();

            public Request AddRequestHeader(string header, string value) { Headers.Add(new KeyValuePair<string, string>(header, value)); return this; }
            public Request SetDestinationUri(Android.Net.Uri uri) { Destination = uri; return this; }
            public Request SetDestinationInExternalFilesDir(Context context, string dirType, string subPath) { Destination = Android.Net.Uri.FromFile(new Java.IO.File(Path.Combine(context.GetExternalFilesDir(dirType).AbsolutePath, subPath))); return this; }
            public Request SetDestinationInExternalPublicDir(string dirType, string subPath) { Destination = Android.Net.Uri.FromFile(new Java.IO.File(Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(dirType).AbsolutePath, subPath))); return this; }
            public Request SetTitle(string title) { Title = title; return this; }
            public Request SetDescription(string description) { Description = description; return this; }
            public Request SetMimeType(string mimeType) { MimeType = mimeType; return this; }
            public Request SetNotificationVisibility([GeneratedEnum] DownloadVisibility visibility) { Visibility = visibility; return this; }
            public Request SetAllowedNetworkTypes([GeneratedEnum] DownloadNetwork flags) { AllowedNetworkTypes = flags; return this; }
            public Request SetAllowedOverMetered(bool allow) => this;
            public Request SetAllowedOverRoaming(bool allowed) => this;
        }

        public partial class Query : Java.Lang.Object
        {
            internal long[] Ids { get; private set; }
            internal DownloadStatus Status { get; private set; }
            public Query SetFilterById(params long[] ids) { Ids = ids; return this; }
            public Query SetFilterByStatus([GeneratedEnum] DownloadStatus flags) { Status = flags; return this; }
        }
    }
}
