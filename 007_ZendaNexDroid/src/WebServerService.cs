/*
 * Runs an embedded EmbedIO HTTP server inside an Android service so other devices can fetch the
 * local media library: per-storage-path file routes under /v1/files, plus a JSON library listing
 * at /v1/library on Android TV. OnStartCommand promotes the service to the foreground and calls
 * startWebServer, which always tears down any previous server first. The dispose, stop and destroy
 * callbacks all funnel into stopWebServer. On non-TV devices a shared in-flight request counter
 * and a one-shot timer work together: a request cancels the timer, and when the counter drops back
 * to zero the timer is re-armed. If the timer fires, the server is stopped through
 * ISimpleHttpServer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EmbedIO;
using EmbedIO.Actions;
using EmbedIO.Files;
using EmbedIO.Sessions;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ZendaNex.Model;
using ZendaNex.Utils;
using Xamarin.Essentials;
using Xamarin.Forms;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Notification = Android.App.Notification;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Binding returns null (see OnBind), so this service is only used in started mode.
    /// </summary>
    [Service]
    public class WebServerService : Service
    {
        //Description: https://docs.microsoft.com/en-us/dotnet/api/android.app.notification
        private const string channelID = "comPlayonrecorderCloudappChannelWebServerID";
        /// <summary>
        /// Sent as the Cache-Control max-age for generated thumbnail responses in
        /// handleImageGetAsync.
        /// </summary>
        private const string cacheControlMaxAge = "604800"; //one week

        /// <summary>
        /// Computed once when the type is initialised and stamped onto every library item that
        /// serveLibraryAsync returns.
        /// </summary>
        private static readonly string deviceName = getDeviceName();
        /// <summary>
        /// Contract resolver built with the property name "Size", used only when serializing the
        /// /v1/library response.
        /// </summary>
        private static readonly IgnorePropertiesResolver ignorePropertiesResolver = new IgnorePropertiesResolver(new[] { "Size" });

        /// <summary>
        /// These are resolved with GetRequiredService when Android creates the service instance, so
        /// the registrations must exist beforehand or construction throws.
        /// </summary>
        private readonly IImageTools imageToolsService = Host.Services.GetRequiredService<IImageTools>();
        private readonly ILocalLibrary localLibraryService = Host.Services.GetRequiredService<ILocalLibrary>();
        private readonly ISimpleHttpServer simpleHttpServerService = Host.Services.GetRequiredService<ISimpleHttpServer>();
        /// <summary>
        /// Static and updated with Interlocked, so one count is shared by every CustomFileModule of
        /// every server instance; Disconnected fires only when all of them are idle.
        /// </summary>
        private static int activeRequestsNumber;
        /// <summary>
        /// One-shot idle timer, only used on non-TV devices; it is created and disposed on the main
        /// thread.
        /// </summary>
        private Timer? stopServerTimer;
        /// <summary>
        /// Current server; null when stopped. It is replaced on every start.
        /// </summary>
        private WebServer? webServer;

        public WebServerService() : base() { }

        /// <summary>
        /// Builds a display name from the build manufacturer and model, with the first character
        /// upper-cased.
        /// </summary>
        private static string getDeviceName()
        {
            string deviceName = string.Empty;
            string manufacturer = Build.Manufacturer;
            string model = Build.Model;

            try
            {
                // Avoids repeating the brand, e.g. manufacturer "acme" with model "ACME X1" gives
                // "ACME X1", while model "X1" gives "acme X1" and then "Acme X1". An empty
                // manufacturer matches any model, so only the model is used.
                if (model.StartsWith(manufacturer, StringComparison.OrdinalIgnoreCase))
                {
                    deviceName = model;
                }
                else
                {
                    deviceName = string.Concat(manufacturer, " ", model);
                }

                // First throws when the name is empty. The catch then leaves the name as it was,
                // which here is the empty model, and an empty string is returned.
                char firstChar = deviceName.First();

                deviceName = string.Concat(firstChar.ToString(CultureInfo.InvariantCulture).ToUpperInvariant(),
                    deviceName.Substring(1));
            }
            catch { }

            return string.IsNullOrWhiteSpace(deviceName) ? string.Empty : deviceName;
        }

        /// <summary>
        /// Only a managed dispose stops the server; the finalizer path just logs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Logger.Log($"INFO: WebServerService.Dispose: disposing={disposing}");

            if (disposing)
            {
                disposeService();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared teardown for Dispose, StopService and OnDestroy. It can run more than once,
        /// because stopWebServer checks for null and disposeTimer is null-safe.
        /// </summary>
        void disposeService()
        {
            stopWebServer();
        }

        /// <summary>
        /// Returning null refuses binding.
        /// </summary>
        public override Android.OS.IBinder OnBind(Intent? intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Logger.Log("INFO: WebServerService.OnStartCommand:");

            base.OnStartCommand(intent, flags, startId);

            // From Android O on, a started service must call StartForeground with a notification
            // built on a registered channel.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                try
                {
                    var manager = (NotificationManager)GetSystemService(NotificationService);

                    // Creating a channel that already exists does not fail, so doing this on every
                    // start command is harmless. Secret visibility hides the notification on the
                    // lock screen.
                    using (var chan1 = new NotificationChannel(channelID, "PlayOn Cloud", NotificationImportance.High))
                    {
                        chan1.LockscreenVisibility = NotificationVisibility.Secret;
                        manager.CreateNotificationChannel(chan1);
                    }

                    Notification notification;

                    using (var builder = new NotificationCompat.Builder(this, channelID))
                    {
                        notification = builder.SetOngoing(true).SetCategory(Notification.CategoryService).Build();
                    }
                    
                    // Any failure here is only logged; the web server is still started below.
                    StartForeground(LifeCycleManager.GetNextNotificationId(), notification);
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: WebServerService.OnStartCommand: " + ex.Message);
                }
            }

            // Every start command restarts the server, even if it is already running.
            startWebServer();

            // Sticky asks the system to recreate the service after it has been killed.
            return StartCommandResult.Sticky;
        }

        public override bool StopService(Intent? name)
        {
            Logger.Log("INFO: WebServerService.StopService");

            disposeService();

            return base.StopService(name);
        }

        public override void OnDestroy()
        {
            Logger.Log("INFO: WebServerService.OnDestroy");

            disposeService();

            base.OnDestroy();
        }

        public override void OnTaskRemoved(Intent? rootIntent)
        {
            Logger.Log("INFO: WebServerService.OnTaskRemoved");
            base.OnTaskRemoved(rootIntent);
        }

        private void startWebServer()
        {
            // Disposes any earlier server, its module handlers and the idle timer, so repeated
            // starts never leave two listeners on the port.
            stopWebServer();

            // The wildcard host binds every interface on the default port. Microsoft mode uses the
            // System.Net.HttpListener implementation.
            webServer = new WebServer(o => o
                            .WithUrlPrefix("http://*:" + SimpleHttpServerUtils.DefaultPort)
                            .WithMode(HttpListenerMode.Microsoft))
                .WithLocalSessionManager();

            Logger.Log($"INFO: WebServerService.startWebServer: Listener name={webServer.Listener.Name}");

            if (DeviceHelper.IsAndroidTV)
            {
                // On TV the library module is registered before the file modules. Its
                // IsFinalHandler stops later modules from handling the same request.
                webServer.WithModule(new CustomActionModule("/v1/library", HttpVerbs.Any, serveLibraryAsync));
            }

            var storagePaths = localLibraryService.GetStoragePaths();

            if (storagePaths != null && storagePaths.Count > 0)
            {
                foreach (var storagePath in storagePaths)
                {
                    // Each storage path gets its own route, e.g. "/storage/Movies" is served under
                    // "/v1/files/storage/Movies". getLocalFileInfo relies on this prefix layout.
                    var module = new CustomFileModule("/v1/files" + storagePath, new FileSystemProvider(storagePath, true), localLibraryService, imageToolsService);

                    // The idle-timer hooks are attached only off TV, matching safeInitTimer, which
                    // also does nothing on TV.
                    if (!DeviceHelper.IsAndroidTV)
                    {
                        module.Connected += connected;
                        module.Disconnected += disconnected;
                    }

                    webServer.WithModule(module);
                }
            }

            webServer.StateChanged += stateChanged;

            // Not awaited: the server runs in the background. The idle timer is armed right away,
            // so a server that gets no request stops after DueTime.
            webServer.RunAsync();
            safeInitTimer();
        }

        /// <summary>
        /// Reacts only to a change into Stopped from some other state. On TV it rebuilds the server
        /// instead of leaving it dead.
        /// </summary>
        private void stateChanged(object? sender, WebServerStateChangedEventArgs? e)
        {
            //The web server may be freeze on the Android TV box after 10 minutes
            Logger.Log($"INFO: WebServerService.stateChanged: NewState={e.NewState.ToString()}, OldState={e.OldState.ToString()}");

            if (e.OldState != WebServerState.Stopped && e.NewState == WebServerState.Stopped)
            {
                if (DeviceHelper.IsAndroidTV)
                {
                    Logger.Log("WARNING: WebServerService.stateChanged: Trying to restart the web server");
                    // stopWebServer unsubscribes this handler before disposing, so the old
                    // server's own stop cannot re-enter here.
                    stopWebServer();
                    startWebServer();
                }
            }
        }

        private void stopWebServer()
        {
            Logger.Log("INFO: WebServerService.stopWebServer");

            try
            {
                // Resets the shared count, since any in-flight requests belong to the server being
                // thrown away. A stale count would keep Disconnected from ever firing again.
                activeRequestsNumber = 0;

                disposeTimer();

                if (webServer != null)
                {
                    // Handlers are detached before Dispose so the dying server and modules cannot
                    // call back into the service.
                    webServer.StateChanged -= stateChanged;

                    if (webServer.Modules != null)
                    {
                        foreach (var module in webServer.Modules)
                        {
                            if (module is CustomFileModule fileModule)
                            {
                                fileModule.Connected -= connected;
                                fileModule.Disconnected -= disconnected;
                            }
                        }
                    }

                    webServer.Dispose();
                    webServer = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: WebServerService.stopWebServer: " + ex.Message);
            }
        }

        /// <summary>
        /// Idle stopping applies only off TV. Timer creation is posted to the main thread so it
        /// cannot race with the disposeTimer that connected posts there.
        /// </summary>
        void safeInitTimer()
        {
            if (!DeviceHelper.IsAndroidTV)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    initTimer();
                });
            }
        }

        void initTimer()
        {
            disposeTimer();
            // Due after SimpleHttpServerUtils.DueTime with an infinite period, so it fires at most
            // once. Each request disposes it and the last finished request recreates it.
            stopServerTimer = new Timer((t) =>
            {
                // The timer callback runs on a pool thread, so the stop is marshaled to the main
                // thread. StopAsync is not awaited.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Logger.Log("INFO: CustomStaticFilesModule.Timer: Stop local web server since it does not serve in last " + SimpleHttpServerUtils.DueTime.TotalMinutes + " mins");

                    simpleHttpServerService.StopAsync(false);
                });
            }, null, (int)SimpleHttpServerUtils.DueTime.TotalMilliseconds, Timeout.Infinite);
        }

        void disposeTimer()
        {
            stopServerTimer?.Dispose();
            stopServerTimer = null;
        }

        /// <summary>
        /// Raised at the start of every file request. Cancelling the timer on the main thread keeps
        /// the server alive while a transfer is running.
        /// </summary>
        void connected(object? sender, EventArgs e)
        {
            Logger.Log("INFO: WebServerService.connected");

            MainThread.BeginInvokeOnMainThread(() =>
            {
                disposeTimer();
            });
        }

        /// <summary>
        /// Raised when the shared request count returns to zero, which starts a fresh idle
        /// countdown.
        /// </summary>
        void disconnected(object? sender, EventArgs e)
        {
            Logger.Log("INFO: WebServerService.disconnected");

            safeInitTimer();
        }

        /// <summary>
        /// Builds the JSON library for TV clients. Each local item is copied and its URLs are
        /// rewritten to point at this server's file routes.
        /// </summary>
        private async Task serveLibraryAsync(IHttpContext ctx)
        {
            var timer = new Stopwatch();
            try
            {
                Logger.Log("INFO: WebServerService(json module): The library file is requested");

                timer.Start();

                // An empty collection with zero entries is what gets sent when there are no items
                // or none can be converted.
                var response = new ExtendedLibraryItemsCollection()
                {
                    TotalEntries = 0,
                    Entries = new List<LibraryItem>()
                };

                var localLibraryItems = localLibraryService.GetMediaItems();

                if (localLibraryItems != null && localLibraryItems.Count > 0)
                {
                    var items = new List<LibraryItem>();
                    var uploadUrlBase = $"{simpleHttpServerService.ServerURL}/v1/files";

                    //DO NOT USE link address as these value will be changed by UIDataTaskService
                    foreach (var item in localLibraryItems)
                    {
                        try
                        {
                            //Item is a reference ... we have to create a new copy!
                            var localItem = JsonConvert.DeserializeObject<LibraryItem>(JsonConvert.SerializeObject(item));

                            // Checked after the copy is made: an item without a file path is
                            // skipped and never appears in the response.
                            if (string.IsNullOrWhiteSpace(item.LocalFilePath))
                            {
                                Logger.Log("WARNING: WebServerService(json module): Missing item file path: ID=" + item.ID);
                                continue;
                            }

                            var folderName = Uri.EscapeUriString(new FileInfo(item.LocalFilePath)?.Directory?.FullName);
                            var fileName = Uri.EscapeDataString(Path.GetFileNameWithoutExtension(item.LocalFilePath));
                            var urlBase = $"{uploadUrlBase}{folderName}/";
                            var urlBaseWithFileName = $"{urlBase}{fileName}";

                            // The extension is always ".mp4", whatever the stored file's real
                            // extension is.
                            localItem.DownloadUrl = $"{urlBaseWithFileName}.mp4";

                            if (!string.IsNullOrWhiteSpace(item.ThumbnailLocalPath))
                            {
                                // The ".png" URL is answered by handleImageGetAsync, which can
                                // resize it through query parameters.
                                localItem.ThumbnailUrl = $"{urlBaseWithFileName}.png";
                            }
                            else if (!string.IsNullOrWhiteSpace(localItem.LargeThumbnailUri))
                            {
                                // Without a local thumbnail the item's existing large thumbnail
                                // URI is passed through unchanged.
                                localItem.ThumbnailUrl = localItem.LargeThumbnailUri;
                            }

                            if (item.HasSubtitles && item.Subtitles != null && localItem.Subtitles != null)
                            {
                                // LocalPath is not serialized, so it is read from the item's subtitle
                                // and the URL is written to the copy's one at the same index.
                                for (int i = 0; i < item.Subtitles.Count && i < localItem.Subtitles.Count; i++)
                                {
                                    var subtitle = localItem.Subtitles[i];
                                    try
                                    {
                                        var subtitleFileName = Uri.EscapeDataString(Path.GetFileName(item.Subtitles[i].LocalPath));

                                        if (!string.IsNullOrWhiteSpace(subtitleFileName))
                                        {
                                            // Subtitles are expected next to the video, so they
                                            // share the video's folder URL.
                                            subtitle.Url = $"{urlBase}{subtitleFileName}";
                                        }
                                        else
                                        {
                                            Logger.Log("WARNING: WebServerService(json module): Missing item subtitle file path: ID=" + item.ID);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Log("ERROR: WebServerService(json module - subtitle): " + e.Message);
                                    }
                                }
                            }

                            //Has to set
                            localItem.IsHome = true;

                            //This setting allowed to remove item
                            localItem.Deletable = true;

                            //Device name is importat for PlayOn Cloud library
                            localItem.DeviceName = deviceName;

                            //Needed for RecordingsAssetSyncService
                            //(To be able to delete the item remotely)
                            localItem.IsLocal = false;

                            // A failure on one item is caught below and drops only that item; the
                            // rest of the list is still sent.
                            items.Add(localItem);
                        }
                        catch (Exception e)
                        {
                            Logger.Log("ERROR: WebServerService(json module - item): " + e.Message);
                        }
                    }

                    response.Entries = items;
                    // Counts only the converted items, so it can be lower than the number of
                    // library items.
                    response.TotalEntries = items.Count;
                }
                else
                {
                    Logger.Log("INFO: WebServerService(json module): There are no local items available");
                }

                //Default serializer causing invalid json values ... we are sending our own custom responses
                byte[] buffer = Encoding.UTF8.GetBytes(
                    JsonConvert.SerializeObject(response, new JsonSerializerSettings
                    {
                        ContractResolver = ignorePropertiesResolver
                    })
                );

                // The stopwatch measures JSON generation, then Restart measures only the write to
                // the client.
                timer.Stop();

                Logger.Log("INFO: WebServerService(json module): The library file was generated for " + timer.ElapsedMilliseconds + " ms");

                timer.Restart();

                ctx.Response.ContentType = "application/json";
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentLength64 = buffer.Length;
                // ContentLength64 is set before writing so the client gets an exact length for
                // this pre-built body.
                await ctx.Response.OutputStream.WriteAsync(buffer, 0, buffer.Length, ctx.CancellationToken).ConfigureAwait(false);

                Logger.Log("INFO: WebServerService(json module): The library file was sent for " + timer.ElapsedMilliseconds + " ms");
            }
            catch (Exception e)
            {
                // Failures are only logged; no error body is written here.
                Logger.Log("ERROR: WebServerService(json module): " + e.Message);
            }
            finally
            {
                timer?.Stop();
            }
        }

        private sealed class CustomActionModule : ActionModule
        {
            public CustomActionModule(RequestHandlerCallback handler)
                : base(handler)
            {
            }

            public CustomActionModule(string baseRoute, HttpVerbs verb, RequestHandlerCallback handler)
                : base(baseRoute, verb, handler)
            {
            }

            /// <summary>
            /// Marks the action as the final handler, so EmbedIO processes no further modules for a
            /// matched request.
            /// </summary>
            public override bool IsFinalHandler => true;
        }

        /// <summary>
        /// File module that counts requests for the idle timer and intercepts thumbnail GETs and
        /// video DELETEs before normal file serving.
        /// </summary>
        private sealed class CustomFileModule : FileModule
        {
            private readonly ILocalLibrary localLibraryService;
            private readonly IImageTools imageToolsService;

            public event EventHandler? Connected;
            public event EventHandler? Disconnected;

            public CustomFileModule(string baseRoute, IFileProvider provider, ILocalLibrary localLibraryService, IImageTools imageToolsService)
                : base(baseRoute, provider)
            {
                this.localLibraryService = localLibraryService;
                this.imageToolsService = imageToolsService;
                // Turns off preferred compression for video, image and text responses.
                PreferCompression("video/*", false);
                PreferCompression("image/*", false);
                PreferCompression("text/*", false);
            }

            protected override async Task OnRequestAsync(IHttpContext context)
            {
                // Incremented before anything that can fail; the finally block always balances it.
                Interlocked.Increment(ref activeRequestsNumber);

                try
                {
                    var response = context?.Response;
                    var request = context?.Request;
                    var requestedPath = context?.Request?.Url?.AbsolutePath;

                    try
                    {
                        // Raised for every request, not only the first one.
                        Connected?.Invoke(this, EventArgs.Empty);

                        if (request != null && response != null)
                        {
                            //Because of WebView!
                            response?.Headers?.Set("Access-Control-Allow-Origin", "*");

                            if (!string.IsNullOrWhiteSpace(requestedPath))
                            {
                                if (request.HttpMethod == "GET" &&
                                    requestedPath.ToLowerInvariant().EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (await handleImageGetAsync(context, request, requestedPath, response)
                                        .ConfigureAwait(false))
                                    {
                                        // Returning from inside the try still runs the finally
                                        // below, so the request count is always decremented.
                                        return;
                                    }
                                }
                                else if (request.HttpMethod == "DELETE" &&
                                    requestedPath.ToLowerInvariant().EndsWith(".mp4", StringComparison.OrdinalIgnoreCase))
                                {
                                    //This is for changes on Android TV
                                    //When user deletes a file the Android TV native app has to remove the video too

                                    if (await handleItemDeleteAsync(context, request, requestedPath, response)
                                        .ConfigureAwait(false))
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Log("ERROR: WebServerService.OnRequestAsync: " + e.Message);
                    }

                    // Reached when neither special case wrote a response, or when one failed, so
                    // the file is served normally.
                    await base.OnRequestAsync(context).ConfigureAwait(false);
                }
                finally
                {
                    // Only the decrement that reaches zero raises Disconnected. With two
                    // overlapping requests the count goes 1, 2, 1, 0, and only the last step
                    // fires.
                    if (Interlocked.Decrement(ref activeRequestsNumber) == 0)
                    {
                        Disconnected?.Invoke(this, EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// Maps a request URL path to a real file. It decodes the path, takes its directory,
            /// and finds the storage path that the directory ends with.
            /// </summary>
            private FileInfo? getLocalFileInfo(string requestedPath)
            {
                // UrlDecode also turns '+' into a space. For example
                // "/v1/files/storage/Movies/My%20Show.png" gives the directory
                // "/v1/files/storage/Movies", which ends with "/storage/Movies", so the result is
                // "/storage/Movies/My Show.png".
                var fileInfo = new FileInfo(WebUtility.UrlDecode(requestedPath));
                requestedPath = fileInfo?.Directory?.FullName;

                if (!string.IsNullOrWhiteSpace(requestedPath))
                {
                    var storagePaths = localLibraryService.GetStoragePaths();

                    if (storagePaths != null && storagePaths.Count > 0)
                    {
                        foreach (var storagePath in storagePaths)
                        {
                            if (requestedPath.EndsWith(storagePath, StringComparison.OrdinalIgnoreCase))
                            {
                                var localFileInfo = new FileInfo(Path.Combine(storagePath, fileInfo.Name));

                                if (localFileInfo == null || !localFileInfo.Exists)
                                {
                                    //File does no exist ...
                                }
                                else
                                {
                                    return localFileInfo;
                                }

                                // Only the first matching storage path is tried; if the file is
                                // missing there, null is returned without checking the others.
                                break;
                            }
                        }
                    }
                }

                return null;
            }

            /// <summary>
            /// Returns true only when it wrote a response. False lets the base module serve the
            /// .png as it is.
            /// </summary>
            private async Task<bool> handleImageGetAsync(IHttpContext context, IHttpRequest? request, string requestedPath, IHttpResponse? response)
            {
                //This code is optimized for Samsung TV app
                //Samsung TV app cannot handle image size we need for it's own design
                //Android TV app can ...
                //These modification provide the image size for the app what needs

                var query = request?.QueryString;
                // Optional query values: "size" picks a stored thumbnail, while "width" together
                // with "extend=true" asks for a generated image.
                var widthString = query?.Get("width");
                var extendString = query?.Get("extend");
                var sizeName = query?.Get("size");

                var fileInfo = getLocalFileInfo(requestedPath);

                if (fileInfo != null && fileInfo.FullName != null && fileInfo.Exists)
                {
                    //The client wants to request a thumb image which exists in the user device ...
                    byte[]? buffer = null;

                    if (!string.IsNullOrWhiteSpace(sizeName))
                    {
                        //Both small and large thumbs should have one file with image data
                        sizeName = sizeName?.Trim()?.ToLowerInvariant();

                        // Swaps the extension to look up thumbnails by video path, e.g.
                        // "/storage/Movies/A.png" gives "/storage/Movies/A.mp4".
                        var mp4FileFullName = fileInfo.FullName.Remove(fileInfo.FullName.Length - fileInfo.Extension.Length, fileInfo.Extension.Length) + ".mp4";

                        // Any size other than "small" or "large" leaves the buffer null, so the
                        // width path below is tried.
                        if (sizeName == "small")
                        {
                            buffer = localLibraryService.GetLibraryItemThumbnails(mp4FileFullName)?.Small;
                        }
                        else if (sizeName == "large")
                        {
                            buffer = localLibraryService.GetLibraryItemThumbnails(mp4FileFullName)?.Large;
                        }
                    }

                    //This may lead to a new approach: It makes images without letterbox and aligned on size for Samsung TV
                    if (buffer == null && int.TryParse(widthString, out var width) && width > 0)
                    {
                        if (extendString?.Trim()?.ToLowerInvariant() == "true")
                        {
                            Logger.Log("WARNING: WebServerService.OnRequestAsync: Thumb was not found from 'size' parameter");

                            // The existing .png is read and passed to MakeExtendPillarboxAsync at
                            // the requested width.
                            var peaceOfMovieThumbnail = await File.ReadAllBytesAsync(fileInfo.FullName, context.CancellationToken).ConfigureAwait(false);
                            buffer = await imageToolsService.MakeExtendPillarboxAsync(peaceOfMovieThumbnail, width, true).ConfigureAwait(false);
                        }
                    }

                    if (buffer != null && buffer.Length > 0)
                    {
                        // An empty or null result writes nothing, and the request falls back to
                        // plain file serving.
                        response.Headers.Set("Cache-Control", "max-age=" + cacheControlMaxAge);

                        response.ContentLength64 = buffer.Length;
                        response.StatusCode = 200;
                        await response.OutputStream.WriteAsync(buffer, 0, buffer.Length, context.CancellationToken).ConfigureAwait(false);

                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Always returns true, so a DELETE for an .mp4 never reaches the base file module,
            /// even when deletion fails.
            /// </summary>
            private async Task<bool> handleItemDeleteAsync(IHttpContext context, IHttpRequest request, string requestedPath, IHttpResponse response)
            {
                Logger.Log($"INFO: WebServerService.OnRequestAsync: HttpMethod={request.HttpMethod}");

                //The web server operates in background thread and threading causing issues
                //See SafeDeleteLibraryItem() method
                //This is needed to avoid any kind of locks
                var deleted = await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    try
                    {
                        var fileInfo = getLocalFileInfo(requestedPath);

                        if (fileInfo?.FullName == null || !fileInfo.Exists)
                        {
                            throw new FileNotFoundException("Delete cannot find item", requestedPath);
                        }

                        var items = localLibraryService.GetMediaItems();

                        if (items == null)
                        {
                            throw new Exception("No library items found");
                        }
                        
                        // Matching is exact string equality against the resolved path, so a path
                        // differing only in letter case finds no item.
                        var item = items.Where(i => i != null && i.LocalFilePath == fileInfo.FullName).FirstOrDefault();
                        
                        if (item == null)
                        {
                            throw new Exception("Unable to find matching item in library");
                        }

                        return localLibraryService.DeleteMediaItem(item, true);
                    }
                    catch (Exception e)
                    {
                        Logger.Log("ERROR: WebServerService.OnRequestAsync (DELETE): - " + e.Message);
                    }

                    return false;
                }).ConfigureAwait(true);

                //Old Samsung TV apps does not support HTTP status 204 No Content!!
                var returnValue = new AndroidTVResponseResult { Success = deleted };
                byte[] buffer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(returnValue));

                //Android TV app reads this value
                response.ContentType = "application/json";

                // Any failure, whether the file, the library list or the item is missing, or the
                // delete returns false, is reported as 404.
                response.StatusCode = (deleted ? 200 : 404);
                await response.OutputStream.WriteAsync(buffer, 0, buffer.Length, context.CancellationToken).ConfigureAwait(false);
                return true;
            }
        }
    }
}
