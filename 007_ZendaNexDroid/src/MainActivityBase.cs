/*
 * Hosts the Xamarin.Forms app inside an Android activity and passes Android lifecycle callbacks,
 * configuration changes, activity results and permission results on to shared services and static
 * events. OnCreate loads the app returned by the subclass's createApp and starts a Branch session,
 * with this activity as the session listener. Incoming links take two paths: OnNewIntent stores
 * the intent and re-initializes the Branch session, and later InitSessionComplete or
 * SessionRequestError sends non-Branch intents through handleIntent and Branch deep link paths to
 * LinkRouter. lastHandledIntent is shared by these paths so that the same intent object is not
 * dispatched twice, and every session callback ends in BranchSessionInitComplete.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Content.PM;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using ZendaNex;
using BranchXamarinSDK;
using Android.Net;
using IO.Branch.Referral;
using AndroidX.AppCompat.View;
using Com.Facebook.Notifications;
using Xamarin.Facebook;
using Android.Content.Res;
using BranchXamarinSDK.Droid;
using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace ZendaNex.Droid
{
    /// <summary>
    /// MainActivityBase
    /// </summary>
    public abstract partial class MainActivityBase : FormsAppCompatActivity, IBranchSessionInterface, Android.Views.View.IOnFocusChangeListener, IAppContextAware
    {
        // ---------------------------------------------------------------------
        #region Fields
        // ---------------------------------------------------------------------

        private readonly IAppContext appContextService = Host.Services.GetRequiredService<IAppContext>();
        /// <summary>
        /// These services are resolved from Host.Services when the activity instance is
        /// constructed, before OnCreate runs. GetRequiredService throws if a service is not
        /// registered, so the container must be ready before Android creates this activity.
        /// </summary>
        private readonly IAppleSignInService appleSignInService = Host.Services.GetRequiredService<IAppleSignInService>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IDeviceInfoUrlHandler deviceInfoUrlHandlerService = Host.Services.GetRequiredService<IDeviceInfoUrlHandler>();
        private readonly IRemoteNotifications remoteNotificationsService = Host.Services.GetRequiredService<IRemoteNotifications>();
        private readonly IAppVersionService appVersionService = Host.Services.GetRequiredService<IAppVersionService>();
        /// <summary>
        /// Cleared on every pause, so cached drawables do not outlive the time the activity is in
        /// the foreground.
        /// </summary>
        private readonly IObjectCache<Android.Graphics.Drawables.BitmapDrawable> imageCache = Host.Services.GetRequiredService<IObjectCache<Android.Graphics.Drawables.BitmapDrawable>>();
        private readonly IRestSettingsService restSettingsService = Host.Services.GetRequiredService<IRestSettingsService>();
        /// <summary>
        /// Receives every activity result after the static ActivityResult subscribers have run.
        /// </summary>
        private readonly ICallbackManager facebookCallbackManager = Host.Services.GetRequiredService<ICallbackManager>();

        /// <summary>
        /// CloseLastContextMenu finishes this mode when it is set, and OnSupportActionModeFinished
        /// clears it.
        /// </summary>
        private AndroidX.AppCompat.View.ActionMode lastActiontMode = null;

        /// <summary>
        /// Set in OnCreate so that only the first OnResume after creation calls SendResume on the
        /// Forms application.
        /// </summary>
        private bool firstResume = false;
        /// <summary>
        /// Used together with lastBranchLinkUrl to ignore a Branch session that repeats an older
        /// click on the same deep link path. A value of 0 means no click timestamp has been
        /// recorded yet.
        /// </summary>
        private long lastBranchLinkTimestamp = 0;
        private string lastBranchLinkUrl = null;
        /// <summary>
        /// Compared by reference in the session callbacks. OnNewIntent also sets it when a URL
        /// handler consumes the link, so the following session callback does not pass the same
        /// intent to handleIntent again.
        /// </summary>
        private Intent lastHandledIntent;

        /// <summary>
        /// Created in OnCreate with the same key as BranchAndroid.Init. OnNewIntent uses it to
        /// re-initialize the session, and branchSessionListener is replaced on each new intent.
        /// </summary>
        private AndroidNativeBranch androidNativeBranch;
        private BranchSessionListener branchSessionListener;

        /// <summary>
        /// createApp is called once, from OnCreate. isBranchLink decides how intents are routed,
        /// and it can receive a null Uri when an intent has no data.
        /// </summary>
        protected abstract Xamarin.Forms.Application createApp();
        protected abstract bool isBranchLink(Android.Net.Uri uri);
        // ---------------------------------------------------------------------
        #endregion Fields

        // ---------------------------------------------------------------------
        #region Events
        // ---------------------------------------------------------------------
        public delegate void ActivityResultEventHandler(int requestCode, Result resultCode, Intent data);
        /// <summary>
        /// This event is static, so a subscriber stays attached across activity instances until it
        /// removes itself. It is raised before the Facebook callback manager and the base class
        /// handle the result.
        /// </summary>
        public static event ActivityResultEventHandler ActivityResult;

        public delegate void DestroyEventHandler();
        /// <summary>
        /// Raised after base.OnDestroy and before the domain-prefix handler is removed.
        /// </summary>
        public static event DestroyEventHandler Destroy;
        // ---------------------------------------------------------------------
        #endregion Events

        /// <summary>
        /// OnCreate
        /// </summary>
        /// <param name="bundle">Bundle</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The theme is set before base.OnCreate so that it applies to the views created during
            // creation.
            SetTheme(ZendaNex.Droid.Common.Resource.Style.AppStyle_Dark);
            base.OnCreate(bundle);

            DeviceHelper.FormsInit(this, bundle);

            AndroidAnalyticsEventTrackerService.OnActivityCreate(ApplicationContext, restSettingsService.IsOnDevDomainPrefix);
            // The alpha-version check is not awaited, so OnCreate continues while it runs.
            appVersionService.CheckIsAlphaVersionAsync();
            firstResume = true;
            LoadApplication(createApp());

            // The Branch key comes from a string resource. Passing this activity as the
            // IBranchSessionInterface makes InitSessionComplete or SessionRequestError the place
            // where the startup session finishes.
            var appKey = GetString(ZendaNex.Droid.Common.Resource.String.branch_key);
            BranchAndroid.Init((Context)this, appKey, this);
            androidNativeBranch = AndroidNativeBranch.GetInstance(this, appKey);

            PopupService.Init();
            // Android TV is locked to landscape and phones to portrait. Other idioms, such as
            // tablets, keep the orientation the system chooses.
            if (deviceInfoService.IsAndroidTV)
            {
                RequestedOrientation = ScreenOrientation.Landscape;
            }
            else if (Device.Idiom == TargetIdiom.Phone)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }
            // Subscribing here makes WebView debugging follow later prefix changes. OnDestroy
            // removes the handler again.
            restSettingsService.DomainPrefixChanged += RestSettingsService_DomainPrefixChanged;
            checkAndEnableWebViewDebugging();
        }

        private void RestSettingsService_DomainPrefixChanged(object sender, RestDomainPrefixChangedEventArgs e)
        {
            checkAndEnableWebViewDebugging();
        }

        /// <summary>
        /// This method only ever enables WebView content debugging. Leaving the dev prefix later
        /// does not turn it off. The SDK check is needed because the API exists only from KitKat
        /// onward.
        /// </summary>
        private void checkAndEnableWebViewDebugging()
        {
            if (restSettingsService.IsOnDevDomainPrefix && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
            {
                Android.Webkit.WebView.SetWebContentsDebuggingEnabled(true);
            }
        }

        /// <summary>
        /// OnSupportActionModeFinished
        /// </summary>
        /// <param name="mode">ActionMode</param>
        public override void OnSupportActionModeFinished(AndroidX.AppCompat.View.ActionMode mode)
        {
            // The reference is cleared before the base call so that CloseLastContextMenu cannot
            // finish a mode that has already ended. Listeners on the shared app context are then
            // told that the action is done.
            lastActiontMode = null;
            base.OnSupportActionModeFinished(mode);

            appContextService.RaiseActionDone(this, EventArgs.Empty);
        }

        /// <summary>
        /// CloseLastContextMenu
        /// </summary>
        public void CloseLastContextMenu()
        {
            // Does nothing when no action mode is active.
            lastActiontMode?.Finish();
        }

        /// <summary>
        /// called by OS when app has been resumed by a link
        /// </summary>
        /// <param name="intent">Intent</param>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Data can be null for an intent without a URI. In that case the log shows an empty
            // url.
            Android.Net.Uri linkUri = intent.Data;
            bool isBranch = isBranchLink(linkUri);
            Logger.Log("INFO: MainActivity.OnNewIntent: isBranch: {0}, url: {1}", isBranch, linkUri?.ToString());

            // based on: https://help.branch.io/using-branch/docs/andriod-quick-integration-guide#section-grabbing-clicked-link-params-after-split-route-webview
            intent.PutExtra(Defines.Jsonkey.ForceNewBranchSession.Key, true);
            // Replacing Intent makes the session callbacks read this new intent through
            // this.Intent. The re-initialized session reports back later through
            // InitSessionComplete or SessionRequestError.
            Intent = intent;
            branchSessionListener = new BranchSessionListener(this);
            androidNativeBranch.ReInitSession(this, branchSessionListener);

            // A non-Branch URL is offered first to the device-info URL handler and then to the
            // Apple sign-in callback, and the first handler that returns true consumes it.
            // Recording the intent as handled stops the session callback from routing it again. An
            // unhandled URL is left for the session callbacks.
            if (!isBranch)
            {
                string urlString = intent?.DataString;
                if (!string.IsNullOrEmpty(urlString))
                {
                    if (deviceInfoUrlHandlerService.HandleWebUIControlUrl(urlString))
                    {
                        Logger.Log("INFO: MainActivity.OnNewIntent: {0} - Handled by DeviceInfoService", urlString);
                        lastHandledIntent = intent;
                        return;
                    }

                    if (appleSignInService.Callback(urlString))
                    {
                        Logger.Log("INFO: MainActivity.OnNewIntent: {0} - Handled by IAppleSignInService", urlString);
                        lastHandledIntent = intent;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Intents are checked in a fixed order: a notification JSON extra "nm", then an app link
        /// extra "nl", then a notification card, and last the data URI. The first match is
        /// dispatched and the method returns.
        /// </summary>
        private void handleIntent(Intent intent)
        {
            Android.Net.Uri linkUri = intent.Data;
            Logger.Log("INFO: MainActivity.handleIntent: " + linkUri?.ToString());

            if (intent == null)
            {
                return;
            }

            // A JSON parse failure is only logged. The method still returns, so the later link
            // checks are not tried for this intent.
            string appNoticationJson = intent.GetStringExtra("nm");
            if (appNoticationJson != null)
            {
                try
                {
                    AppNotificationMessage message = JsonConvert.DeserializeObject<AppNotificationMessage>(appNoticationJson);
                    Logger.Log("INFO: MainActivity.handleIntent: NID: {0}", message.ID);
                    remoteNotificationsService.RaiseNotificationReceived(message);
                    Logger.Log("INFO: MainActivity.handleIntent: Event dispatch complete");
                }
                catch (Exception exc)
                {
                    Logger.Log("ERROR: MainActivity.handleIntent: " + exc);
                }
                return;
            }

            string appLink = intent.GetStringExtra("nl");
            if (appLink != null)
            {
                LinkRouter.OpenUrl(appLink);
                return;
            }

            if (NotificationsManager.PresentCardFromNotification(this, intent))
            {
                return;
            }

            // An intent with none of the extras and no URI is dropped without action.
            if (linkUri == null)
            {
                return;
            }
            LinkRouter.OpenUrl(linkUri);
        }

        /// <summary>
        /// called by OS when orientation changed
        /// </summary>
        /// <param name="newConfig">Configuration</param>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            // Only landscape and portrait raise an orientation event on the device-info service.
            // LifeCycleManager is told about every configuration change.
            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                deviceInfoService.RaiseOrientationChanged(ZendaNex.Model.DeviceOrientation.Landscape);
            }
            else if (newConfig.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                deviceInfoService.RaiseOrientationChanged(ZendaNex.Model.DeviceOrientation.Portrait);
            }

            LifeCycleManager.RaiseConfigurationChanged(newConfig);

            base.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// called by OS when app has been resumed
        /// </summary>
        protected override void OnResume()
        {
            Logger.Log("INFO: MainActivity.OnResume");
            LifeCycleManager.RaiseResumed();
            base.OnResume();
            // Later resumes, such as returning from the background, skip SendResume.
            if (firstResume)
            {
                firstResume = false;
                Xamarin.Forms.Application.Current?.SendResume();
            }
        }

        /// <summary>
        /// called by OS when app has been paused
        /// </summary>
        protected override void OnPause()
        {
            Logger.Log("INFO: MainActivity.OnPause");
            base.OnPause();
            // On Android TV, an open context menu is closed when the activity pauses.
            if (deviceInfoService.IsAndroidTV)
            {
                CloseLastContextMenu();
            }
            LifeCycleManager.RaisePaused();
            imageCache.Clear();
        }

        /// <summary>
        /// called by OS to save app state
        /// </summary>
        /// <param name="outState">Bundle</param>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Listeners receive the bundle before the base class writes its own state into it.
            LifeCycleManager.RaiseSavedInstanceState(outState);

            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// called by OS to restore app state
        /// </summary>
        /// <param name="savedInstanceState">Bundle</param>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            LifeCycleManager.RaiseRestoredInstanceState(savedInstanceState);

            base.OnRestoreInstanceState(savedInstanceState);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            Logger.Log("INFO: MainActivity.OnActivityResult: Begin: RequestCode: " + requestCode.ToString() + " ResultCode: " + resultCode.ToString());
            // The order is: static subscribers first, then the Facebook callback manager, then the
            // base class.
            ActivityResult?.Invoke(requestCode, resultCode, data);
            facebookCallbackManager.OnActivityResult(requestCode, (int)resultCode, data);
            Logger.Log("INFO: MainActivity.OnActivityResult: End: RequestCode: " + requestCode.ToString() + " ResultCode: " + resultCode.ToString());
            base.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnStop()
        {
            Logger.Log("INFO: MainActivity.OnStop");
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            Logger.Log("INFO: MainActivity.OnDestroy");
            base.OnDestroy();
            // The static event and PopupService.Term run after the base teardown. Term pairs with
            // the PopupService.Init call in OnCreate.
            Destroy?.Invoke();
            restSettingsService.DomainPrefixChanged -= RestSettingsService_DomainPrefixChanged;
            PopupService.Term();
        }

        /// <summary>
        /// InitSessionComplete
        /// </summary>
        /// <param name="data">Dictionary</param>
        public void InitSessionComplete(Dictionary<string, object> data)
        {
            try
            {
                Logger.Log("INFO: MainActivity.InitSessionComplete");

                Intent intent = this.Intent;
                // An intent counts as HTTP when it is not a Branch link. Comparing it by reference
                // with lastHandledIntent skips an intent that OnNewIntent already consumed or that
                // an earlier session callback already dispatched.
                bool intentIsHttp = intent != null && !isBranchLink(intent.Data);
                if (intentIsHttp && lastHandledIntent != intent)
                {
                    lastHandledIntent = intent;
                    Logger.Log("INFO: MainActivity.InitSessionComplete: handling non-branch link intent");
                    handleIntent(intent);
                }

                if (data != null)
                {
                    // The referring link and the whole session data are stored as launch data,
                    // whether or not a deep link path follows.
                    if (data.TryGetValue("~referring_link", out object link))
                    {
                        LinkRouter.SetLaunchData(link?.ToString(), data);
                    }

                    // The Android-specific path is preferred, and the generic $deeplink_path is
                    // used when it is absent.
                    if (data.TryGetValue("$android_deeplink_path", out object dpObj) ||
                        data.TryGetValue("$deeplink_path", out dpObj))
                    {
                        var deeplinkPath = dpObj?.ToString();
                        if (!string.IsNullOrEmpty(deeplinkPath))
                        {
                            // Example: if path "a" was last opened with a timestamp of 1000, a
                            // session for "a" with 900 is skipped. A session for "a" with 1100, or
                            // for "b" with 900, is opened, and the stored timestamp becomes that
                            // click's value. If the timestamp is missing or not a long, the stale
                            // check is skipped and the link opens.
                            if (data.TryGetValue("+click_timestamp", out object ctObj) && ctObj is long)
                            {
                                var clickTimestamp = (long)ctObj;
                                if (clickTimestamp < lastBranchLinkTimestamp && lastBranchLinkUrl == deeplinkPath)
                                {
                                    Logger.Log("INFO: MainActivity.InitSessionComplete: NOT handling stale branch link - {0}", deeplinkPath);
                                    // Returning here still runs the finally block, so
                                    // BranchSessionInitComplete is called for stale links too.
                                    return;
                                }
                                lastBranchLinkTimestamp = clickTimestamp;
                            }
                            lastBranchLinkUrl = deeplinkPath;
                            Logger.Log("INFO: MainActivity.InitSessionComplete: handling branch link - {0}", deeplinkPath);
                            LinkRouter.OpenDeepLink(deeplinkPath);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, and the exception is not rethrown.
                Logger.Log("ERROR: MainActivity.InitSessionComplete: " + exc.Message);
            }
            finally
            {
                Logger.Log("INFO: MainActivity.InitSessionComplete: done");
                // Runs once per callback, whether the session succeeded, failed or was skipped as
                // stale.
                BranchSessionInitComplete();
            }
        }

        /// <summary>
        /// Called when Branch session initialization fails. Non-Branch intents are still routed,
        /// using the same duplicate check as InitSessionComplete. There is no catch block, so an
        /// exception from handleIntent propagates after the finally block has run.
        /// </summary>
        public void SessionRequestError(BranchError error)
        {
            Logger.Log("INFO: MainActivity.SessionRequestError: Branch session init failed - " + error.ErrorMessage);
            try
            {
                Intent intent = this.Intent;
                bool intentIsHttp = intent != null && !isBranchLink(intent.Data);
                if (intentIsHttp && lastHandledIntent != intent)
                {
                    lastHandledIntent = intent;
                    Logger.Log("INFO: MainActivity.SessionRequestError: handling intent");
                    handleIntent(intent);
                }
            }
            finally
            {
                Logger.Log("INFO: MainActivity.SessionRequestError: done");
                BranchSessionInitComplete();
            }
        }

        /// <summary>
        /// BranchSessionInitComplete
        /// </summary>
        protected virtual void BranchSessionInitComplete()
        {
            // Subclasses can override this method to run extra work after each Branch session
            // callback. The base version finishes PostLoad.
            PostLoad.Finish();
        }

        /// <summary>
        /// OnLowMemory
        /// </summary>
        public override void OnLowMemory()
        {
            Logger.Log("WARNING: MainActivity.OnLowMemory");
            base.OnLowMemory();
        }

        /// <summary>
        /// OnRequestPermissionsResult
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            // Forwarding the result lets Xamarin.Essentials complete its pending permission
            // requests before the base class handles the result.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
