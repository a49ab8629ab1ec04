using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AppContext = Xamarin.Essentials.Platform;
using Color = Android.Graphics.Color;
using View = Android.Views.View;
using Button = Android.Widget.Button;
using ImageButton = Android.Widget.ImageButton;

[assembly: ExportRenderer(typeof(ZendaNex.ChaptersEnabledVideoView), typeof(ZendaNex.Droid.Renderers.ChaptersEnabledVideoViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class ChaptersEnabledVideoViewRenderer : ViewRenderer<ChaptersEnabledVideoView, FitsSystemWindowFrameLayout>, View.IOnFocusChangeListener, View.IOnKeyListener
    {
        private VideoViewWithEvents theVideoView;
        private CustomMediaController mediaController;
        private LibraryItem video;
        private CastItem cast;
        private readonly IUserAgent userAgentService = Host.Services.GetRequiredService<IUserAgent>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private bool isVideoExited;
        private bool subscribed;
        private bool subscribedForSeek;
        private Android.Net.Uri videoUri;
        private bool isStartRequested;
        private bool useRangeHeader;
        private Timer timer;
        private Handler adSkipHandler;
        private Handler resumeUpdateHandler = new Handler();
        private TimeSpan initialPlaybackTime = TimeSpan.Zero;
        private readonly Android.Graphics.Color focusedButtonsColor = Constants.FocusedUIElementColor.ToAndroid();
        private readonly Android.Graphics.Color unFocusedButtonsColor = Constants.UnFocusedUIElementColor.ToAndroid();
        private const int seekInterval = 10 * 1000;

        public ChaptersEnabledVideoViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Element != null)
                {
                    setElementIsLoading(false);
                    Element.CloseRequested -= closePlayer;
                }
                if (adSkipHandler != null)
                {
                    adSkipHandler.RemoveCallbacksAndMessages(null);
                    adSkipHandler.Dispose();
                    adSkipHandler = null;
                }
                if (resumeUpdateHandler != null)
                {
                    resumeUpdateHandler.RemoveCallbacksAndMessages(null);
                    resumeUpdateHandler.Dispose();
                    resumeUpdateHandler = null;
                }
                if (theVideoView != null)
                {
                    theVideoView.SetMediaController(null);
                    theVideoView.Dispose();
                    theVideoView = null;
                }
                if (mediaController != null)
                {
                    mediaController.Dispose();
                    mediaController = null;
                }
                if (videoUri != null)
                {
                    videoUri.Dispose();
                    videoUri = null;
                }
                if (deviceInfoService.IsAndroidTV)
                {
                    LifeCycleManager.Paused -= appPaused;
                }

                var activity = Context as Activity;

                if (activity != null && Device.Idiom == TargetIdiom.Tablet && !deviceInfoService.IsAndroidTV)
                {
                    activity.RequestedOrientation = ScreenOrientation.Portrait;
                }

                showSoftButtons();
            }

            base.Dispose(disposing);
        }

        private void hideSoftButtons()
        {
            var decorView = AppContext.CurrentActivity?.Window?.DecorView;
            if (decorView != null)
                decorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.HideNavigation
                                                                | SystemUiFlags.Fullscreen
                                                                | SystemUiFlags.LayoutFullscreen
                                                                | SystemUiFlags.LayoutHideNavigation
                                                                | SystemUiFlags.LayoutStable
                                                                | SystemUiFlags.Immersive);

            Control.Fit = false;
        }

        private void showSoftButtons()
        {
            var decorView = AppContext.CurrentActivity?.Window?.DecorView;
            if (decorView != null)
                decorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable);

            Control.Fit = true;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ChaptersEnabledVideoView> args)
        {
            base.OnElementChanged(args);

            var oldElement = args.OldElement;
            if (oldElement == null)
            {
                if (Control == null)
                {
                    var activity = Context as Activity;
                    if (activity != null && Device.Idiom == TargetIdiom.Tablet && !deviceInfoService.IsAndroidTV)
                    {
                        activity.RequestedOrientation = ScreenOrientation.Sensor;
                    }
                    if (deviceInfoService.IsAndroidTV)
                    {
                        LifeCycleManager.Paused += appPaused;
                    }
                    SetNativeControl(CreateNativeControl());
                    hideSoftButtons();
                }
            }
            else
            {
                oldElement.CloseRequested -= closePlayer;
                oldElement.IsLoading = false;
            }

            Element.CloseRequested += closePlayer;
            updateVideoAsync().LogExceptions();
        }

        protected async override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(sender, args);

            if (args.PropertyName == ChaptersEnabledVideoView.CastProperty.PropertyName ||
                args.PropertyName == ChaptersEnabledVideoView.VideoProperty.PropertyName ||
                args.PropertyName == ChaptersEnabledVideoView.SkipAdvertisementsProperty.PropertyName)
            {
                await updateVideoAsync().ConfigureAwait(true);
            }
        }

        protected override FitsSystemWindowFrameLayout CreateNativeControl()
        {
            theVideoView = new VideoViewWithEvents(Context)
            {
                LayoutParameters = new FitsSystemWindowFrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
                Focusable = true,
            };
            theVideoView.SetMediaController(mediaController = new CustomMediaController(Context, onBackButtonPressed) { Focusable = true });

            var layout = new FitsSystemWindowFrameLayout(Context)
            {
                LayoutParameters = new FitsSystemWindowFrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };

            layout.SetBackgroundColor(Color.Black);
            var layoutParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Center);
            layout.AddView(theVideoView, layoutParams);
            layoutParams.Dispose();

            return layout;
        }
        private async Task updateVideoAsync()
        {
            setElementIsLoading(false);

            useRangeHeader = false;

            video = Element.Video;
            cast = Element.Cast;

            var skipAds = Element.SkipAdvertisements;

            if (videoUri != null)
            {
                videoUri.Dispose();
                videoUri = null;
            }

            if (video.IsHome)
            {
                if (!string.IsNullOrWhiteSpace(video.LocalItem?.LocalFilePath))
                {
                    using (var java_io_file = new Java.IO.File(video.LocalItem.LocalFilePath))
                        videoUri = Android.Net.Uri.FromFile(java_io_file);
                }
                else
                {
                    useRangeHeader = true;
                    videoUri = Android.Net.Uri.Parse(video.DownloadUrl);

                    //Loading Subtitles
                    if (video.HasSubtitles && video.Subtitles != null)
                    {
                        using (var httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(5) })
                        {
                            httpClient.DefaultRequestHeaders.Add("User-Agent", userAgentService.GetUserAgent());
                            foreach (var subtitles in video.Subtitles)
                            {
                                if (subtitles.Data == null && !string.IsNullOrEmpty(subtitles.Url))
                                {
                                    try
                                    {
                                        using (var subResponse = await httpClient.GetAsync(subtitles.Url).ConfigureAwait(true))
                                            subtitles.Data = await subResponse.Content.ReadAsByteArrayAsync().ConfigureAwait(true);
                                    }
                                    catch { }
                                }
                            }

                        }
                    }
                }
            }
            else if (video.IsLocal)
            {
                using (var java_io_file = new Java.IO.File(video.LocalFilePath))
                    videoUri = Android.Net.Uri.FromFile(java_io_file);
            }
            else if (cast != null)
            {
                videoUri = Android.Net.Uri.Parse(cast.url);
            }

            if (videoUri != null)
            {
                var resumePlaybackTime = (int)video.BookmarkTime;

                // BookmarkTime -2 is stored on completion and 0 on error, so both mean "play from
                // start"; -1 makes the position check below fall through to the 200 ms default.
                if ((resumePlaybackTime == -2) || (resumePlaybackTime == 0)) //Play from start
                    resumePlaybackTime = -1;

                if (skipAds)
                {
                    //set initial playback time to the first non advertisement chapter 
                    bool timeSet = false;
                    // Every chapter gets its IsSkipped flag cleared so each ad is skipped again on
                    // a fresh load; only the first non-advertisement chapter sets the start time.
                    foreach (var chapter in video.Chapters)
                    {
                        chapter.IsSkipped = false;
                        if (!timeSet && chapter.Type != ChapterType.Advertisement)
                        {
                            //don't want to set to 0, as the video sometimes reverts to the first ad if seek to time 0
                            var newChapterStart = (int)chapter.StartTime;
                            // A first content chapter at 0, or one before the bookmark, keeps the
                            // bookmark, so a resume point after the opening ads is not discarded.
                            if (newChapterStart != 0 && resumePlaybackTime < newChapterStart)
                                resumePlaybackTime = newChapterStart;

                            timeSet = true;
                        }
                    }
                }

                // Seconds here, because BookmarkTime is stored in seconds. For example, a bookmark
                // of 125 becomes a seek to 125000 ms. With no resume point, the 200 ms default
                // keeps initialPlaybackTime non-zero, so seekOrStartVideoPlayer still seeks
                // instead of starting at 0.
                if (resumePlaybackTime > 0)
                    initialPlaybackTime = TimeSpan.FromSeconds(resumePlaybackTime);
                else
                    initialPlaybackTime = TimeSpan.FromMilliseconds(200);

                mediaController.ShowSubtitlesButton = video.HasSubtitles && video.Subtitles != null && video.Subtitles.Count > 0;

                // Guarded so repeated property changes do not attach the handlers twice;
                // exitPlayback clears the flag when it detaches them.
                if (!subscribed)
                {
                    theVideoView.Prepared += theVideoView_Prepared;
                    theVideoView.Completion += theVideoView_Completion;
                    theVideoView.Error += theVideoView_Error;
                    theVideoView.Info += theVideoView_Info;
                    theVideoView.Paused += theVideoView_VideoPaused;
                    theVideoView.Resumed += theVideoView_VideoResumed;
                    theVideoView.Started += theVideoView_VideoStarted;
                    LifeCycleManager.Paused += LifeCycleManager_Paused;
                    LifeCycleManager.Resumed += LifeCycleManager_Resumed;
                    (Context as MainActivity)?.Window?.AddFlags(WindowManagerFlags.Fullscreen);

                    subscribed = true;
                }

                theVideoView.RequestFocus();
                setVideoURI();
                // Every call posts another self-re-arming callback on the same handler. Each
                // property change that reaches this point adds one more 30-second chain until
                // Dispose removes all callbacks.
                armResumeUpdateTimer();
            }
            else
            {
                exitPlayback(PlaybackExitReason.Error);
            }
        }

        public void OnFocusChange(View v, bool hasFocus)
        {
            if (v != null)
            {
                if (v is SeekBar)
                {
                    using (var porterDuffColorFilter = new PorterDuffColorFilter(hasFocus ? focusedButtonsColor : unFocusedButtonsColor, PorterDuff.Mode.SrcAtop))
                    {
                        var progressdrawable = ((SeekBar)v).ProgressDrawable;
                        if (progressdrawable != null)
                            progressdrawable.SetColorFilter(porterDuffColorFilter);
                    }

                    using (var porterDuffColorFilter = new PorterDuffColorFilter(hasFocus ? focusedButtonsColor : unFocusedButtonsColor, PorterDuff.Mode.SrcAtop))
                    {
                        var thumbdrawable = ((SeekBar)v).Thumb;
                        if (thumbdrawable != null)
                            thumbdrawable.SetColorFilter(porterDuffColorFilter);
                    }
                }
                else if (v is ImageView)
                {
                    using (var porterDuffColorFilter = new PorterDuffColorFilter(hasFocus ? focusedButtonsColor : unFocusedButtonsColor, PorterDuff.Mode.SrcAtop))
                        ((ImageView)v).SetColorFilter(porterDuffColorFilter);
                }
                else
                {
                    v.SetBackgroundColor(hasFocus ? focusedButtonsColor : Android.Graphics.Color.Transparent);
                }
            }
        }

        private View setViewStyle(MediaController mediaController, string buttonName, bool isEnabled, bool setNextLeftRightToSameView = true)
        {
            try
            {
                Java.Lang.Reflect.Field buttonField = Java.Lang.Class.FromType(typeof(MediaController)).GetDeclaredField(buttonName);
                if (buttonField != null)
                {
                    buttonField.Accessible = true;
                    var buttonView = buttonField.Get(mediaController) as View;
                    if (buttonView != null)
                    {
                        if (isEnabled)
                        {
                            buttonView.OnFocusChangeListener = this;
                            buttonView.Focusable = true;
                            OnFocusChange(buttonView, buttonView.IsFocused);

                            if (setNextLeftRightToSameView)
                            {
                                buttonView.NextFocusLeftId = buttonView.Id;
                                buttonView.NextFocusRightId = buttonView.Id;
                            }
                        }
                        else
                        {
                            buttonView.Enabled = false;
                            buttonView.Visibility = ViewStates.Gone;
                            buttonView.Focusable = false;
                            buttonView.NextFocusDownId = -1;
                            buttonView.NextFocusLeftId = -1;
                            buttonView.NextFocusRightId = -1;
                            buttonView.NextFocusUpId = -1;
                        }

                        return buttonView;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: ChaptersEnabledVideoViewRenderer.setViewStyle('" + buttonName + "'): " + ex.Message);
            }

            return null;
        }

        private void appPaused(object sender, EventArgs e)
        {
            if (video != null)
            {
                video.BookmarkTime = theVideoView.CurrentPosition / 1000;
                updateVideoBookMark();
            }
        }

        private void closePlayer(object sender, EventArgs e)
        {
            ClosePlayer(false);
        }

        public void ClosePlayer(bool updateBookmarkTime)
        {
            if (theVideoView != null)
            {
                theVideoView.Pause();
                if (updateBookmarkTime && video != null)
                {
                    video.BookmarkTime = theVideoView.CurrentPosition / 1000;
                }
            }

            exitPlayback(PlaybackExitReason.Exited);
        }

        private void theVideoView_VideoStarted(object sender, EventArgs eventArgs)
        {
            playerStateChanged(/*Element.IsPlaying = */true, /*isPlayerStartRequested = */true);
        }

        private void theVideoView_VideoResumed(object sender, EventArgs eventArgs)
        {
            playerStateChanged(/*Element.IsPlaying = */true, /*isPlayerStartRequested = */false);
        }

        private void theVideoView_VideoPaused(object sender, EventArgs eventArgs)
        {
            playerStateChanged(/*Element.IsPlaying = */false, /*isPlayerStartRequested = */false);
        }

        private void theVideoView_Info(object sender, Android.Media.MediaPlayer.InfoEventArgs infoEventArgs)
        {
            if (infoEventArgs.What == MediaInfo.MetadataUpdate)
            {
                // isStartRequested is reset in Prepared. When subtitles were added, Prepared
                // leaves the start to the first metadata update, and this flag makes sure only one
                // update starts playback.
                if (!isStartRequested)
                {
                    seekOrStartVideoPlayer(infoEventArgs.Mp);
                    isStartRequested = true;
                }
            }
            else if (!subscribedForSeek)
            {
                infoEventArgs.Mp.SeekComplete += MpOnSeekComplete;
                subscribedForSeek = true;
            }

            if (infoEventArgs.What == MediaInfo.BufferingStart)
            {
                setElementIsLoading(true);
            }

            // Marking the info event as handled for every code, including the ones that are only
            // observed here.
            infoEventArgs.Handled = true;
        }

        private void MpOnSeekComplete(object sender, EventArgs eventArgs)
        {
            playerStateChanged(/*Element.IsPlaying = */true, /*isPlayerStartRequested = */false);
        }

        private void setElementIsLoading(bool isLoading)
        {
            disposeTimer();

            // Only streamed items (those sent with a Range header) show the loading state and run
            // the watchdog timer; local files and casts never touch Element.IsLoading.
            if (useRangeHeader)
            {
                Element.IsLoading = isLoading;

                if (isLoading)
                {
                    initTimer();
                }
            }
        }

        /// <summary>
        /// A one-shot 1-second timer that re-arms itself on the UI thread while the view is not
        /// playing and the element is still loading. Once playback starts, it clears IsLoading and
        /// stops.
        /// </summary>
        private void initTimer()
        {
            disposeTimer();
            timer = new Timer(t =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        if (Element != null)
                        {
                            if ((theVideoView != null) && (!theVideoView.IsPlaying) && (Element.IsLoading))
                            {
                                initTimer();
                            }
                            else
                            {
                                disposeTimer();
                                Element.IsLoading = false;
                            }
                        }
                        else disposeTimer();
                    }
                    catch (Exception e)
                    {
                        Logger.Log("ERROR: ChaptersEnabledVideoViewRenderer.initTimer: " + e.Message);
                        disposeTimer();
                    }
                });
            }, null, 1000, Timeout.Infinite);
        }

        private void disposeTimer()
        {
            try
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Any play-state change cancels the pending ad-skip callback, so only one is queued at a
        /// time; a new one is armed only while playing.
        /// </summary>
        private void playerStateChanged(bool playing, bool fromStart)
        {
            if (Element.SkipAdvertisements)
            {
                if (adSkipHandler != null)
                {
                    adSkipHandler.RemoveCallbacksAndMessages(null);
                    adSkipHandler.Dispose();
                    adSkipHandler = null;
                }

                if (playing)
                {
                    armAdSkipTimer(fromStart);
                }
            }
        }

        private void armResumeUpdateTimer()
        {
            resumeUpdateHandler.PostDelayed(() =>
            {
                // Divided by 1000.0 here so the bookmark keeps fractions of a second, while
                // appPaused and ClosePlayer use integer division and store whole seconds.
                video.BookmarkTime = theVideoView.CurrentPosition / 1000.0;
                updateVideoBookMark();

                armResumeUpdateTimer(); //re-arm it for next 30 seconds
            }, 30000);
        }

        /// <summary>
        /// Finds the first advertisement chapter not yet skipped. If the position is already inside
        /// it, the player seeks past it now; if the chapter lies ahead, a callback fires when it
        /// begins. If neither holds, the scan moves on to later ads.
        /// </summary>
        private void armAdSkipTimer(bool fromStart)
        {
            double currentTime = 0.0;
            //fix should come from player, but at moment get update back coming with 0 time after starting. The below gives 
            //a backup time
            if (fromStart && (theVideoView.CurrentPosition == 0))
            {
                // Right after a start the view can report 0 before the initial seek takes effect,
                // so the requested start time, in seconds, stands in.
                currentTime = Math.Max(initialPlaybackTime.TotalSeconds, theVideoView.CurrentPosition / 1000.0);
            }
            else
            {
                currentTime = theVideoView.CurrentPosition / 1000.0;
            }

            if (currentTime < 0.0)
                currentTime = 0;


            for (int index = 0; index < video.Chapters.Count; index++)
            {
                var advertisementChapter = video.Chapters[index];
                if (advertisementChapter.Type == ChapterType.Advertisement && !advertisementChapter.IsSkipped)
                {
                    // With no content chapter after the ad, the skip goes to the end of the video,
                    // so trailing ads end playback.
                    TimeSpan adSkipNextVideoStartTime = TimeSpan.FromMilliseconds(theVideoView.Duration);

                    for (int nextChapterIndex = index + 1; nextChapterIndex < video.Chapters.Count; nextChapterIndex++)
                    {
                        var nextChapter = video.Chapters[nextChapterIndex];
                        if (nextChapter.Type != ChapterType.Advertisement)
                        {
                            adSkipNextVideoStartTime = TimeSpan.FromSeconds(nextChapter.StartTime);
                            break;
                        }
                    }

                    // This is tested before the seek check. An ad exactly at the current time
                    // matches neither branch and is passed over.
                    bool timerStarted = advertisementChapter.StartTime > currentTime;
                    if (currentTime > advertisementChapter.StartTime && currentTime < adSkipNextVideoStartTime.TotalSeconds)
                    {
                        seekMoviePlayer(advertisementChapter, (int)adSkipNextVideoStartTime.TotalMilliseconds);
                        break;
                    }

                    if (timerStarted)
                    {
                        // For example, an ad at 300 s with the position at 280 s fires the skip
                        // after 20000 ms.
                        var timeTiPlayAd = TimeSpan.FromSeconds(advertisementChapter.StartTime - currentTime);

                        adSkipHandler = new Handler();
                        adSkipHandler.PostDelayed(() =>
                        {
                            seekMoviePlayer(advertisementChapter, (int)adSkipNextVideoStartTime.TotalMilliseconds);
                        }, (long)timeTiPlayAd.TotalMilliseconds);

                        break;
                    }
                }
            }
        }

        private void LifeCycleManager_Resumed(object sender, EventArgs eventArgs)
        {
            setVideoURI();
        }

        private void setVideoURI()
        {
            if (theVideoView != null)
            {
                if (videoUri != null)
                {
                    // Streamed items always carry an explicit Range header. It holds the known
                    // length when there is one, for example length 1000 gives "bytes=0-999";
                    // otherwise it is the open form "bytes=0-".
                    if (useRangeHeader) //stream via local http server would fail if we use a Range header
                    {
                        setElementIsLoading(true);
                        var headers = new Dictionary<string, string>();
                        //No Range header produced a 400, so changing to Range header request with extra bytes to see if OK
                        if (video != null && video.ExpectedFileLength > 0)
                            headers.Add("Range", "bytes=0-" + (video.ExpectedFileLength - 1));
                        else
                            headers.Add("Range", "bytes=0-");

                        theVideoView.SetVideoURI(videoUri, headers);
                    }
                    else
                    {
                        theVideoView.SetVideoURI(videoUri);
                    }
                }
            }
        }

        private void LifeCycleManager_Paused(object sender, EventArgs eventArgs)
        {
            //pause on going to background
            if (theVideoView != null)
            {
                if (theVideoView.IsPlaying)
                {
                    theVideoView.Pause();
                    // The position is kept so that, when the app resumes and setVideoURI reloads
                    // the source, the start after Prepared seeks back here.
                    initialPlaybackTime = TimeSpan.FromMilliseconds(theVideoView.CurrentPosition);
                }
            }
        }

        private void onBackButtonPressed()
        {
            ClosePlayer(true);
        }

        private void theVideoView_Error(object sender, Android.Media.MediaPlayer.ErrorEventArgs e)
        {
            // A bookmark of 0 makes the next open start from the beginning.
            video.BookmarkTime = 0;
            exitPlayback(PlaybackExitReason.Error);
        }

        private void theVideoView_Completion(object sender, EventArgs e)
        {
            // -2 marks the item as watched to the end; on the next open it is treated as "play
            // from start".
            video.BookmarkTime = -2;
            exitPlayback(PlaybackExitReason.Ended);
        }

        private void theVideoView_Prepared(object sender, EventArgs e)
        {
            Logger.Log("INFO: ChaptersEnabledVideoViewRenderer.theVideoView_Prepared: video has been prepared");

            // Cleared so that, when subtitles delay the start, the next metadata update in
            // theVideoView_Info performs the seek and start.
            isStartRequested = false;
            bool hasSubsToPlay = false;
            if (video.HasSubtitles && video.Subtitles != null && video.Subtitles.Count > 0)
            {
                Logger.Log("INFO: ChaptersEnabledVideoViewRenderer.theVideoView_Prepared: adding subtitle streams");
                foreach (var subtitle in video.Subtitles)
                {
                    if (subtitle.Data != null)
                    {
                        Java.Util.Locale lo = null;
                        // ForLanguageTag needs API 21. Older devices build the locale from the raw
                        // string.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                            lo = Java.Util.Locale.ForLanguageTag(subtitle.Lang);
                        else lo = new Java.Util.Locale(subtitle.Lang);

                        if (lo != null)
                        {
                            using (lo)
                            using (var mf = MediaFormat.CreateSubtitleFormat("text/vtt", lo.Language))
                            {
                                // Subtitle tracks are added as WebVTT. The format takes the
                                // locale's language code, not the full tag.
                                theVideoView.AddSubtitleSource(new MemoryStream(subtitle.Data), mf);
                            }

                            hasSubsToPlay = true;
                        }
                    }
                    else Logger.Log("WARNING: ChaptersEnabledVideoViewRenderer.theVideoView_Prepared: There is not subtitles data available");
                }
            }
            else Logger.Log("INFO: ChaptersEnabledVideoViewRenderer.theVideoView_Prepared: no subtitles present");

            if (mediaController != null)
            {
                mediaController.SetAnchorView(theVideoView);
                if (deviceInfoService.IsAndroidTV)
                {
                    try //To hide the controls text on the left
                    {
                        // The framework MediaController keeps its time labels in private fields.
                        // They are reached by reflection, and a missing field is only logged.
                        Java.Lang.Reflect.Field endtimeField = Java.Lang.Class.FromType(typeof(MediaController)).GetDeclaredField("mEndTime");
                        if (endtimeField != null)
                        {
                            endtimeField.Accessible = true;
                            var _endtimeController = endtimeField.Get(mediaController) as View;
                            if (_endtimeController != null)
                            {
                                _endtimeController.SetPadding(0, 0, (int)DeviceInfo.DpToPixels(48), 0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("ERROR: ChaptersEnabledVideoViewRenderer.theVideoView_Prepared(mEndTime): " + ex.Message);
                    }

                    try //To hide the controls text on the right
                    {
                        Java.Lang.Reflect.Field currentttimeField = Java.Lang.Class.FromType(typeof(MediaController)).GetDeclaredField("mCurrentTime");
                        if (currentttimeField != null)
                        {
                            currentttimeField.Accessible = true;
                            var _currenttimeController = currentttimeField.Get(mediaController) as View;
                            if (_currenttimeController != null)
                            {
                                _currenttimeController.SetPadding((int)DeviceInfo.DpToPixels(48), 0, 0, 0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("ERROR: ChaptersEnabledVideoViewRenderer.theVideoView_Prepared(mCurrentTime): " + ex.Message);
                    }

                    // Fast-forward and rewind buttons are removed on TV, because the remote seeks
                    // through OnKey and DispatchGenericMotionEvent instead.
                    setViewStyle(mediaController, "mFfwdButton", false);
                    setViewStyle(mediaController, "mRewButton", false);
                    // The progress bar keeps its normal left and right focus so the D-pad can
                    // still leave it; the pause button is pinned so left and right reach OnKey as
                    // seeks.
                    setViewStyle(mediaController, "mProgress", isEnabled: true, setNextLeftRightToSameView: false);

                    var buttonView = setViewStyle(mediaController, "mPauseButton", isEnabled: true);
                    if (buttonView != null)
                        buttonView.SetOnKeyListener(this);

                    theVideoView.SetOnKeyListener(this);
                }
            }

            // With subtitles added, the start waits for the metadata update in theVideoView_Info.
            if (!hasSubsToPlay)
                seekOrStartVideoPlayer(sender as Android.Media.MediaPlayer);//No subs
        }

        /// <summary>
        /// With a player at hand, playback starts only once the seek completes, so the first frames
        /// do not play from 0. Without one, it seeks and starts at once. The handler is removed
        /// before it is added, so repeated calls do not stack it.
        /// </summary>
        private void seekOrStartVideoPlayer(Android.Media.MediaPlayer mediaPlayer)
        {
            if (initialPlaybackTime != TimeSpan.Zero)
            {
                if (mediaPlayer != null) //all ok, use callback
                {
                    mediaPlayer.SeekComplete -= startTheVideoViewAfterSeek;
                    mediaPlayer.SeekComplete += startTheVideoViewAfterSeek;
                    theVideoView.SeekTo((int)initialPlaybackTime.TotalMilliseconds);
                }
                else
                {
                    theVideoView.SeekTo((int)initialPlaybackTime.TotalMilliseconds);
                    startTheVideoView();
                }
            }
            else startTheVideoView();
        }

        private void startTheVideoViewAfterSeek(object sender, EventArgs e)
        {
            var mediaPlayer = sender as Android.Media.MediaPlayer;
            if (mediaPlayer != null)
            {
                mediaPlayer.SeekComplete -= startTheVideoViewAfterSeek;
            }
            startTheVideoView();
        }

        private void startTheVideoView()
        {
            if (!theVideoView.IsPlaying)
                theVideoView.Start();
            if (deviceInfoService.IsAndroidTV)
            {
                mediaController.Show();
            }
        }

        private void updateVideoBookMark()
        {
            Element?.RaiseBookmarkUpdated(video);
        }

        /// <summary>
        /// Handlers are detached each time this runs. The bookmark and completion events are raised
        /// only once, guarded by isVideoExited, because error, completion and close can all reach
        /// this method.
        /// </summary>
        private void exitPlayback(PlaybackExitReason reason)
        {
            Logger.Log("INFO: ChaptersEnabledVideoViewRenderer.exitPlayback: reason = " + reason.ToString());

            setElementIsLoading(false);

            if (subscribed)
            {
                theVideoView.Prepared -= theVideoView_Prepared;
                theVideoView.Completion -= theVideoView_Completion;
                theVideoView.Error -= theVideoView_Error;
                theVideoView.Info -= theVideoView_Info;
                theVideoView.Paused -= theVideoView_VideoPaused;
                theVideoView.Resumed -= theVideoView_VideoResumed;
                theVideoView.Started -= theVideoView_VideoStarted;
                LifeCycleManager.Paused -= LifeCycleManager_Paused;
                LifeCycleManager.Resumed -= LifeCycleManager_Resumed;
                (Context as MainActivity)?.Window?.ClearFlags(WindowManagerFlags.Fullscreen);

                subscribed = false;
            }

            //might be called several times
            if (!isVideoExited)
            {
                isVideoExited = true;

                updateVideoBookMark();

                //for libray refresh
                Element?.RaisePlaybackComplete(video, reason);
            }
        }

        private void seekMoviePlayer(Chapter advertisementChapter, int nextPlaybackTime)
        {
            // The ad is marked before seeking, so the ad-skip pass that follows the seek-complete
            // callback no longer targets it.
            advertisementChapter.IsSkipped = true;
            theVideoView.SeekTo(nextPlaybackTime);
        }

        /// <summary>
        /// Back arrives here only when nothing else consumed it. The listener API exists from API
        /// 28, which is why the controller registers it only there.
        /// </summary>
        protected class OnUnhandledKeyEventListener
                : Java.Lang.Object, View.IOnUnhandledKeyEventListener
        {
            public event EventHandler BackButtonPressed;

            public OnUnhandledKeyEventListener() : base()
            {
            }

            public OnUnhandledKeyEventListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
            {
            }

            public bool OnUnhandledKeyEvent(View v, KeyEvent e)
            {
                if (e.KeyCode == Keycode.Back && e.Action == KeyEventActions.Down)
                {
                    BackButtonPressed?.Invoke(this, System.EventArgs.Empty);
                    return true;
                }
                return false;
            }
        }

        private class CustomMediaController : MediaController
        {
            private Button subtitlesBtn;
            private OnUnhandledKeyEventListener onUnhandledKeyEventListener;
            private readonly IVideoPlayer videoPlayerService = Host.Services.GetRequiredService<IVideoPlayer>();
            private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
            private int subtitlesBtnTopMargin = (int)DeviceInfo.DpToPixels(4);
            private Action back;
            public bool ShowSubtitlesButton { get; set; }

            public CustomMediaController(Context context, Action back) : base(context)
            {
                this.back = back;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                {
                    onUnhandledKeyEventListener = new OnUnhandledKeyEventListener();
                    onUnhandledKeyEventListener.BackButtonPressed += backButtonPressed;
                    this.AddOnUnhandledKeyEventListener(onUnhandledKeyEventListener);
                }
            }

            public CustomMediaController(Context context) : base(context)
            {
            }
            public CustomMediaController(Context context, IAttributeSet attrs) : base(context, attrs)
            {
            }
            public CustomMediaController(Context context, bool useFastForward) : base(context, useFastForward)
            {
            }
            protected CustomMediaController(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            private void backButtonPressed(object sender, System.EventArgs e)
            {
                back?.Invoke();
            }

            public override bool DispatchKeyEvent(KeyEvent e)
            {
                if (e.KeyCode == Keycode.Back && e.Action == KeyEventActions.Down)
                {
                    if (deviceInfoService.IsAndroidTV)
                    {
                        // On TV the first Back lets the visible controls hide quickly, and a later
                        // Back reaches the player to exit. On other devices Back always closes
                        // playback.
                        if (IsShown) //User has pressed back to close controls, leaving controls time-out to occur
                        {
                            Show(50); //Small time-out should make controls disappear quickly and then back will then move to exit playback.
                            return true;
                        }
                    }
                    else
                    {
                        //Non-Andoid TV not using back to close controls, ;but back closes playback.
                        back?.Invoke();
                        return true;
                    }
                }

                return base.DispatchKeyEvent(e);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (subtitlesBtn != null)
                    {
                        try
                        {
                            subtitlesBtn.Click -= SubtitlesBtn_Click;
                            this.RemoveView(subtitlesBtn);
                            subtitlesBtn.Dispose();
                            subtitlesBtn = null;
                        }
                        catch { };
                    }
                    if (onUnhandledKeyEventListener != null)
                    {
                        onUnhandledKeyEventListener.BackButtonPressed -= backButtonPressed;
                        this.RemoveOnUnhandledKeyEventListener(onUnhandledKeyEventListener);
                        onUnhandledKeyEventListener.Dispose();
                        onUnhandledKeyEventListener = null;
                    }
                }

                base.Dispose(disposing);
            }

            private static Java.Lang.Reflect.Field getDeclaredFieldOrNull(Java.Lang.Class cls, string name)
            {
                try
                {
                    return cls.GetDeclaredField(name);
                }
                catch (Java.Lang.Exception)
                {
                    return null;
                }
            }

            public override void SetAnchorView(View view)
            {
                base.SetAnchorView(view);
                try
                {
                    // The CC button appears only when subtitles exist and not on TV; TV users
                    // reach captions settings another way.
                    if (!ShowSubtitlesButton || deviceInfoService.IsAndroidTV)
                    {
                        return;
                    }

                    if (subtitlesBtn == null)
                    {
                        Java.Lang.Reflect.Field buttonField = null;

                        // The first private control button found sets the CC button's top margin
                        // to its parent padding plus half of its extra height. For example,
                        // padding 8, height 48 and icon 24 give a margin of 20.
                        buttonField = getDeclaredFieldOrNull(Java.Lang.Class.FromType(typeof(MediaController)), "mFfwdButton");
                        if (buttonField == null)
                        {
                            buttonField = getDeclaredFieldOrNull(Java.Lang.Class.FromType(typeof(MediaController)), "mRewButton");
                            if (buttonField == null)
                            {
                                buttonField = getDeclaredFieldOrNull(Java.Lang.Class.FromType(typeof(MediaController)), "mProgress");
                                if (buttonField != null)
                                {
                                    buttonField = getDeclaredFieldOrNull(Java.Lang.Class.FromType(typeof(MediaController)), "mPauseButton");
                                }
                            }
                        }

                        if (buttonField != null)
                        {
                            buttonField.Accessible = true;
                            var buttonView = buttonField.Get(this) as View;
                            if (buttonView != null)
                            {
                                if (buttonView.Parent != null)
                                {
                                    var imageBtn = buttonView as Android.Widget.ImageButton;
                                    if (imageBtn != null)
                                    {
                                        var buttonTop = (buttonView.Parent as View).PaddingTop;
                                        subtitlesBtnTopMargin = buttonTop;
                                        if (imageBtn.LayoutParameters.Height > imageBtn.Drawable.IntrinsicHeight)
                                        {
                                            subtitlesBtnTopMargin += (imageBtn.LayoutParameters.Height - imageBtn.Drawable.IntrinsicHeight) / 2;
                                        }
                                    }
                                }
                            }
                        }

                        subtitlesBtn = new Button(AppLaunchHelper.AppContext) { Text = "CC" };
                        subtitlesBtn.SetTypeface(null, TypefaceStyle.Bold);
                        subtitlesBtn.SetTextSize(ComplexUnitType.Dip, 18); //size of baseline play controls
                        subtitlesBtn.SetBackgroundColor(Color.Transparent);
                        subtitlesBtn.Tag = "SubtitlesBtn";
                        subtitlesBtn.Click += SubtitlesBtn_Click;
                        subtitlesBtn.SetBackgroundResource(ZendaNex.Droid.Resource.Drawable.selectorBackgroundNoColor);

                        subtitlesBtn.SetMinWidth(1);
                        subtitlesBtn.SetMinHeight(1);
                        subtitlesBtn.SetMinimumWidth(1);
                        subtitlesBtn.SetMinimumHeight(1);
                        subtitlesBtn.SetIncludeFontPadding(false);
                    }

                    // SetAnchorView can run again on each Prepared, so the tag check stops the CC
                    // button from being added twice.
                    var showjustCCbtn = true;
                    if (this.ChildCount > 0)
                    {
                        for (int index = 0; showjustCCbtn && index < this.ChildCount; index++)
                        {
                            var btn = this.GetChildAt(index) as Button;
                            if (btn != null)
                            {
                                showjustCCbtn = (string)btn.Tag != "SubtitlesBtn";
                            }
                        }
                    }

                    if (showjustCCbtn)
                    {
                        using (FrameLayout.LayoutParams layoutParams =
                            new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                            { Gravity = GravityFlags.Right,
                              TopMargin = subtitlesBtnTopMargin,
                              RightMargin = 2 * subtitlesBtnTopMargin
                            })
                            this.AddView(subtitlesBtn, layoutParams);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: ChaptersEnabledVideoViewRenderer.CustomMediacontroller.SetAnchorView: There was problem adding CC buttom to player view - " + ex);
                }
            }

            private void SubtitlesBtn_Click(object sender, EventArgs e)
            {
                videoPlayerService.TryToLaunchCaptioningSettingsView();
            }
        }

        public override bool DispatchGenericMotionEvent(MotionEvent e)
        {
            //Intercepting to pick up remote triggers for seek too until controls appear
            if (deviceInfoService.IsAndroidTV && mediaController != null)
            {
                // Trigger and pedal axes at full press seek by 10 s, even before the controls are
                // shown.
                if ((e.GetAxisValue(Axis.Rtrigger) >= 1) || (e.GetAxisValue(Axis.Throttle) >= 1))
                {
                    //Seek forward 10 secs
                    forward();
                    return true;
                }
                else if ((e.GetAxisValue(Axis.Ltrigger) >= 1) || (e.GetAxisValue(Axis.Brake) >= 1))
                {
                    //Seek back 10 secs
                    rewind();
                    return true;
                }
            }

            return base.DispatchGenericMotionEvent(e);
        }

        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (deviceInfoService.IsAndroidTV && mediaController != null && e.Action == KeyEventActions.Down)
            {
                if ((keyCode == Keycode.DpadCenter) || (keyCode == Keycode.ButtonSelect) || (keyCode == Keycode.ButtonA)
                        || (keyCode == Keycode.Enter) || (keyCode == Keycode.NumpadEnter) || (keyCode == Keycode.ButtonStart)
                        || (keyCode == Keycode.MediaPlayPause) || (keyCode == Keycode.MediaPlay) || (keyCode == Keycode.MediaPause))
                {
                    playPause();
                    return true;
                }
                else if ((keyCode == Keycode.DpadRight) || (keyCode == Keycode.ButtonR1) || (keyCode == Keycode.MediaFastForward)
                    || (keyCode == Keycode.Forward) || (keyCode == Keycode.MediaSkipForward) || (keyCode == Keycode.MediaStepForward))
                {
                    forward();
                    return true;
                }
                else if ((keyCode == Keycode.DpadLeft) || (keyCode == Keycode.ButtonL1) || (keyCode == Keycode.MediaRewind)
                    || (keyCode == Keycode.MediaSkipBackward) || (keyCode == Keycode.MediaStepBackward))
                {
                    rewind();
                    return true;
                }
                else if (keyCode == Keycode.DpadUp)//Top button controls (if used)
                {
                    try
                    {

                        Java.Lang.Reflect.Field buttonField = Java.Lang.Class.FromType(typeof(MediaController)).GetDeclaredField("mPauseButton");
                        if (buttonField != null)
                        {
                            buttonField.Accessible = true;
                            var buttonView = buttonField.Get(mediaController) as View;
                            // D-pad up on the focused pause button keeps the controls visible
                            // instead of letting focus leave.
                            if (buttonView is not null ? buttonView.IsFocused : false)
                            {
                                //Hold display to allow person see the top button controls 
                                mediaController.Show(50);
                                return true;
                            }
                        }
                    }
                    catch { }
                }
            }

            return false;
        }

        private void playPause()
        {
            mediaController.Show();//Keep controls on screen
            if (theVideoView.IsPlaying)
            {
                theVideoView.Pause();
            }
            else
            {
                theVideoView.Start();
            }
        }

        private void forward()
        {
            mediaController.Show();//Keep controls on screen
            setElementIsLoading(true);
            // The underlying MediaPlayer is read by reflection. If that fails, the VideoView's own
            // position and seek are used.
            var mp = getMediaPlayer();
            if (mp != null)
            {
                // The seek is clamped to one second before the end so it does not land past the
                // duration. For example, at 95 s of a 100 s video it goes to 99 s.
                if ((mp.CurrentPosition + seekInterval) < mp.Duration)
                    mp.SeekTo(mp.CurrentPosition + seekInterval);
                else mp.SeekTo(mp.Duration - 1000);
            }
            else if (theVideoView != null)
            {
                if ((theVideoView.CurrentPosition + seekInterval) < theVideoView.Duration)
                    theVideoView.SeekTo(theVideoView.CurrentPosition + seekInterval);
                else theVideoView.SeekTo(theVideoView.Duration - 1000);
            }
        }

        private void rewind()
        {
            mediaController.Show();//Keep controls on screen
            setElementIsLoading(true);
            var mp = getMediaPlayer();
            if (mp != null)
            {
                if (mp.CurrentPosition >= seekInterval)
                    mp.SeekTo(mp.CurrentPosition - seekInterval);
                else mp.SeekTo(0);
            }
            else if (theVideoView != null)
            {
                if (theVideoView.CurrentPosition >= seekInterval)
                    theVideoView.SeekTo(theVideoView.CurrentPosition - seekInterval);
                else theVideoView.SeekTo(0);
            }
        }

        private Android.Media.MediaPlayer getMediaPlayer()
        {
            try
            {   //Get via reflection is allowed
                Java.Lang.Reflect.Field playerField = Java.Lang.Class.FromType(typeof(VideoView)).GetDeclaredField("mMediaPlayer");
                if (playerField != null)
                {
                    playerField.Accessible = true;
                    return playerField.Get(theVideoView) as Android.Media.MediaPlayer;
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Immersive mode is restored each time the window regains focus, since dialogs and system
        /// UI can clear it.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasWindowFocus)
        {
            base.OnWindowFocusChanged(hasWindowFocus);
            if (hasWindowFocus)
            {
                hideSoftButtons();
            }
            else
            {
                Control.Fit = true;
            }
        }
    }
}
