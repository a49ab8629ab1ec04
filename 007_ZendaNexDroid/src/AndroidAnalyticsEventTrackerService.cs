/*
 * Sends the app's analytics events, purchases, push-token changes and user identity to three SDKs:
 * Kochava, Facebook app events and Iterable. Each public entry point fans out to per-SDK static
 * helpers, and each helper wraps its SDK calls in its own try/catch, so a failure in one SDK is
 * logged or swallowed without stopping the others. State is shared through static fields.
 * OnAppCreate stores the application and configures Kochava and Iterable. OnActivityCreate creates
 * the Facebook logger; Facebook events are dropped until it runs. UpdateIdentityLink records the
 * email that later Kochava purchase events carry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Android;

using Microsoft.Extensions.Options;

using Newtonsoft.Json;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

using AndroidApp = Android.App.Application;
using AndroidBundle = Android.OS.Bundle;
using AndroidContext = Android.Content.Context;
using AndroidIntent = Android.Content.Intent;
using AndroidNet = Android.Net;

using JavaCurrency = Java.Util.Currency;
using JavaBigDecimal = Java.Math.BigDecimal;
using JavaObject = Java.Lang.Object;

using KochavaConfiguration = Com.Kochava.Base.Tracker.Configuration;
using KochavaEvent = Com.Kochava.Base.Tracker.Event;
using KochavaTracker = Com.Kochava.Base.Tracker;
using IKochavaAttributionUpdateListener = Com.Kochava.Base.IAttributionUpdateListener;

using FBAppEventsLogger = Xamarin.Facebook.AppEvents.AppEventsLogger;

using IterableApi = Com.Iterable.Iterableapi.IterableApi;
using IterableConfig = Com.Iterable.Iterableapi.IterableConfig;
using IterableFirebaseMessagingService = Com.Iterable.Iterableapi.IterableFirebaseMessagingService;
using IterableHelper = Com.Iterable.Iterableapi.IterableHelper;
using IterableAction = Com.Iterable.Iterableapi.IterableAction;
using IterableActionContext = Com.Iterable.Iterableapi.IterableActionContext;
using IIterableCustomActionHandler = Com.Iterable.Iterableapi.IIterableCustomActionHandler;
using IIterableUrlHandler = Com.Iterable.Iterableapi.IIterableUrlHandler;
using IterableCommerceItem = Com.Iterable.Iterableapi.CommerceItem;

using JSONObject = Org.Json.JSONObject;

namespace ZendaNex.Droid
{
	/// <summary>
	/// Instance overrides only delegate to the static helpers, so every instance shares the same
	/// SDK state.
	/// </summary>
	public class AndroidAnalyticsEventTrackerService : AnalyticsEventTrackerService
	{
		/// <summary>
		/// Set by OnAppCreate and read only by onFacebookActivateApp; it stays null until
		/// OnAppCreate runs.
		/// </summary>
		private static AndroidApp app;
		/// <summary>
		/// Holds the last email passed to UpdateIdentityLink, which may be null or empty. Kochava
		/// purchase events attach it only when it is non-empty.
		/// </summary>
		private static string kochavaUserId;
        /// <summary>
        /// Facebook logger that is replaced on every OnActivityCreate. While it is null, the
        /// Facebook custom-event and purchase helpers return without sending anything.
        /// </summary>
        private static FBAppEventsLogger logger;

        /// <summary>
        /// Kochava attribution callback that only writes the attribution string to the app log. The
        /// constructor taking a handle and JniHandleOwnership is the standard Xamarin form that
        /// lets the Java runtime wrap an existing native peer.
        /// </summary>
        private class KocahavaAttributionListener : JavaObject, IKochavaAttributionUpdateListener
        {
            public KocahavaAttributionListener()
            {
            }

            public KocahavaAttributionListener(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
                : base(handle, transfer)
            {
            }

            public void OnAttributionUpdated(string attribution)
            {
                Logger.Log("INFO: {0}.{1}: {2}", nameof(KocahavaAttributionListener), nameof(OnAttributionUpdated), attribution);
            }
        }

        /// <summary>
        /// One static instance is registered with the Kochava configuration in onKochavaAppCreate.
        /// Holding it in a static field keeps the managed peer referenced for the life of the
        /// class.
        /// </summary>
        private static KocahavaAttributionListener listener = new KocahavaAttributionListener();

        /// <summary>
        /// Converts parameters into typed Bundle entries for Facebook and adds the attribution IDs.
        /// It returns null only when there are no parameters and no attribution data. With
        /// attribution data but no parameters and no IDs, it returns an empty bundle. For example,
        /// {"Stars": 4, "Account_Type": "Free"} becomes PutInt("Stars", 4) and
        /// PutString("Account_Type", "Free").
        /// </summary>
        private static AndroidBundle createBundle(Dictionary<string, object> parameters, AnalyticsAttributionData attributionData)
		{
			if ((parameters == null || !parameters.Any()) && (attributionData == null))
			{
				return null;
			}

			AndroidBundle bundle = new AndroidBundle();

            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> kvp in parameters)
                {
                    // A null value is stored as a null string. The type checks match the exact
                    // boxed type, so a boxed short, float or decimal falls through to the
                    // exception branch rather than being widened.
                    if (kvp.Value == null || kvp.Value is string)
                    {
                        bundle.PutString(kvp.Key, (string)kvp.Value);
                    }
                    else if (kvp.Value is int)
                    {
                        bundle.PutInt(kvp.Key, (int)kvp.Value);
                    }
                    else if (kvp.Value is long)
                    {
                        bundle.PutLong(kvp.Key, (long)kvp.Value);
                    }
                    else if (kvp.Value is double)
                    {
                        bundle.PutDouble(kvp.Key, (double)kvp.Value);
                    }
                    else if (kvp.Value is bool)
                    {
                        bundle.PutBoolean(kvp.Key, (bool)kvp.Value);
                    }
                    else if (kvp.Value is TimeSpan)
                    {
                        // A TimeSpan is stored as its default text form, for example 1 minute 30
                        // seconds becomes "00:01:30".
                        bundle.PutString(kvp.Key, ((TimeSpan)kvp.Value).ToString());
                    }
                    else
                    {
                        // The thrown exception is caught by logFacebookCustomEvent, so the whole
                        // Facebook event is dropped while Kochava and Iterable still receive it.
                        throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture,
                            "Parameter Key '{0}' has unsupported Value Type '{1}'", kvp.Key, kvp.Value.GetType()));
                    }
                } 
            }

            addAttributionDataToBundle(attributionData, bundle);

            return bundle;
        }

		/// <summary>
		/// Returns null for null or empty parameters so that logKochavaCustomEvent skips AddCustom
		/// entirely. Unlike the Iterable variant, it adds no attribution keys.
		/// </summary>
		private static JSONObject createJSONObject(Dictionary<string, object> parameters)
		{
			if (parameters == null || !parameters.Any())
			{
				return null;
			}

            return new JSONObject(parameters);
		}

        /// <summary>
        /// Builds the Iterable data fields from the parameters plus the attribution keys campaignId
        /// and templateId, all in one object. It returns null only when there are no parameters and
        /// no attribution data.
        /// </summary>
        private static JSONObject createIterableJSONObject(Dictionary<string, object> parameters, AnalyticsAttributionData attributionData)
        {
            bool hasValues = (parameters != null && parameters.Any());
            if (!hasValues && (attributionData == null))
            {
                return null;
            }

            JSONObject obj = new JSONObject(parameters);

            addAttributionDataToIterableJSONObject(attributionData, obj);

            addExtraDataToIterableJSONObject(obj);

            return obj;
        }

        /// <summary>
        /// Stores the application, then configures Kochava before Iterable, both with the
        /// application context. isDev selects the development or production key for each SDK.
        /// </summary>
        public static void OnAppCreate(AndroidApp application, bool isDev, AppOptions appOptions)
		{
			app = application;

			onKochavaAppCreate(app.ApplicationContext, isDev, appOptions);

			onIterableAppCreate(app.ApplicationContext, isDev, appOptions);
		}

		/// <summary>
		/// Only Facebook needs per-activity setup. Each call replaces the shared logger with one
		/// built from the given context.
		/// </summary>
		public static void OnActivityCreate(AndroidContext applicationContext, bool isDev)
		{
			onFacebookActivityCreate(applicationContext);
		}

		/// <summary>
		/// Pushes a refreshed token to all three SDKs in turn. The Iterable helper ignores the
		/// token value and triggers Iterable's own refresh. The Facebook helper also logs an
		/// "Upload_Refreshed_Token" event.
		/// </summary>
		public static void LogPushTokenRefresh(string token)
		{
			logKochavaPushTokenRefresh(token);

			logIterablePushTokenRefresh(token);

			logFacebookPushTokenRefresh(token);
		}

		public AndroidAnalyticsEventTrackerService(IOptions<AppOptions> appOptions, IJsonPlatform jsonPlatformService)
            : base(appOptions, jsonPlatformService)
        {
            
        }

        /// <summary>
        /// Relies on the static app set by OnAppCreate; if that has not run, any exception from the
        /// Facebook call is logged.
        /// </summary>
        public override void ActivateApp()
		{
			onFacebookActivateApp();
		}

		/// <summary>
		/// Returns Kochava's attribution string, or null if reading it throws.
		/// </summary>
		public override string GetKochavaAttributionDataAsJsonString()
		{
			return getKochavaAttributionDataAsJsonString();
		}

		/// <summary>
		/// The device ID is Kochava's, so it is null whenever Kochava is unconfigured or its read
		/// throws.
		/// </summary>
		public override string GetDeviceID()
		{
			return getKochavaDeviceID();
		}

		public override string GetIterableUserID()
		{
			return getIterableUserID();
		}

		/// <summary>
		/// Prepends EventPrefix, logs the serialized parameters, then sends the event to Kochava,
		/// Facebook and Iterable in that order. valueToSum is used only when it is positive, as the
		/// Kochava quantity and the Facebook value to sum; Iterable does not receive it.
		/// </summary>
		public override void LogCustomEvent(string eventName, double valueToSum, Dictionary<string, object> parameters,
            AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
		{
            eventName = EventPrefix + eventName;

            // Null parameters serialize to the text "null", so the log line still reads correctly.
            string data = JsonConvert.SerializeObject(parameters);

            log($"name: {eventName}, addend: {valueToSum}, params: {data}");

            logKochavaCustomEvent(eventName, valueToSum, parameters, attributionData, addSearchAdAttribution);

			logFacebookCustomEvent(eventName, valueToSum, parameters, attributionData, addSearchAdAttribution);

            logIterableCustomEvent(eventName, valueToSum, parameters, attributionData, addSearchAdAttribution);
		}

		/// <summary>
		/// Kochava receives both a typed checkout event with the local price and, through the base
		/// class's LogCustomEvent overload, a named custom event. Facebook and Iterable receive
		/// only the custom event, which carries both the local and the USD price.
		/// </summary>
		public override void LogCheckoutStart(string productTitle, string productId, double price, string currencyCode, double priceUSD,
            AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
		{
			logKochavaCheckoutStart(productTitle, productId, price, currencyCode, attributionData, addSearchAdAttribution);

            LogCustomEvent("Purchasing_Checkout_Started", new Dictionary<string, object>
			{
    			{ "Product_Title", productTitle },
    			{ "Product_ID", productId },
                { "Price_USD", priceUSD },
    			{ "Currency_Price", price },
    			{ "Currency_Code", currencyCode },
			}, attributionData, addSearchAdAttribution);
		}

		/// <summary>
		/// Unlike the other Log methods, no custom event is sent. Kochava and Facebook get the
		/// local price and currency, while Iterable records the USD price as the purchase total.
		/// </summary>
		public override void LogPurchase(string productTitle, string productId, double price, string currencyCode, double priceUSD,
            AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
		{
			log($"title: {productTitle}, id: {productId}, price: {price}, currency: {currencyCode}");

			logKochavaPurchase(productTitle, productId, price, currencyCode, attributionData, addSearchAdAttribution);

			logFacebookPurchase(productTitle, productId, price, currencyCode, attributionData, addSearchAdAttribution);

            logIterablePurchase(productTitle, productId, price, currencyCode, priceUSD, attributionData, addSearchAdAttribution);
		}

		/// <summary>
		/// Kochava receives the raw rating on a scale of 5, while the custom event truncates it: a
		/// rating of 4.7 is sent as Stars = 4.
		/// </summary>
		public override void LogRating(double rating, AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
		{
			logKochavaRating(rating, attributionData, addSearchAdAttribution);

			LogCustomEvent("App_Rated",
				new Dictionary<string, object> { { "Stars", (int)rating } }, attributionData, addSearchAdAttribution);
		}

        /// <summary>
        /// Account_Type is the enum member name of userType, which is the same text Kochava gets as
        /// its registration method.
        /// </summary>
        public override void LogRegistrationComplete(RestUserType userType, AnalyticsAttributionData attributionData = null, 
            bool addSearchAdAttribution = true)
		{
			logKochavaRegistrationComplete(userType, attributionData, addSearchAdAttribution);

			LogCustomEvent("Register_Account_Created",
			               new Dictionary<string, object> {
				               { "Account_Type", userType.ToString() }
			               }, attributionData, addSearchAdAttribution);
		}

		/// <summary>
		/// The product title goes only to Kochava; the custom event carries just the product ID.
		/// </summary>
		public override void LogStartTrial(string productTitle, string productId, 
            AnalyticsAttributionData attributionData = null, bool addSearchAdAttribution = false)
		{
			logKochavaStartTrial(productTitle, productId, attributionData, addSearchAdAttribution);

			LogCustomEvent("Purchasing_Trial_Started", new Dictionary<string, object>
			{
				{ "Product_ID", productId },
			}, attributionData, addSearchAdAttribution);
		}

		/// <summary>
		/// Updates Kochava, then Facebook, then Iterable. Only the Iterable path receives
		/// completionHandler, and that path may invoke it later from an asynchronous callback on
		/// the main thread.
		/// </summary>
		public override void UpdateIdentityLink(long? accountID, string email, bool isDev, bool updateEmailAndUser, System.Action completionHandler)
		{
			updateKochavaIdentityLink(accountID, email, isDev);

			updateFacebookIdentityLink(accountID, email, isDev);

			updateIterableIdentityLink(accountID, email, isDev, updateEmailAndUser, completionHandler);
		}

		#region Kochava

		/// <summary>
		/// Numeric Kochava standard event types passed to the KochavaEvent constructor. Custom
		/// events use the constructor that takes a name string instead.
		/// </summary>
		private const int KochavaEventTypeCheckoutStart = 4;
		private const int KochavaEventTypePurchase = 6;
		private const int KochavaEventTypeRating = 7;
		private const int KochavaEventTypeRegistrationComplete = 8;
		private const int KochavaEventTypePushOpened = 14;
		private const int KochavaEventTypeStartTrial = 18;

		/// <summary>
		/// Picks the development or production app GUID and attaches the shared attribution
		/// listener. The configuration object is disposed right after Configure, so the tracker
		/// must not depend on it afterwards.
		/// </summary>
		private static void onKochavaAppCreate(AndroidContext context, bool isDev, AppOptions appOptions)
		{
            try
            {
				int logLevel = 0;
				using (KochavaConfiguration kochavaConfig = new KochavaConfiguration(context))
				{
					kochavaConfig.SetAppGuid(isDev ? appOptions.KochavaAppGUIDDev : appOptions.KochavaAppGUIDPrd);
					kochavaConfig.SetLogLevel(logLevel);
                    kochavaConfig.SetAttributionUpdateListener(listener);
					KochavaTracker.Configure(kochavaConfig);
				}
            }
            catch (Exception ex)
            {
                logException(ex);
            }
		}

        /// <summary>
        /// Any exception is swallowed without logging, and the result is null.
        /// </summary>
        private static string getKochavaAttributionDataAsJsonString()
        {
            try
            {
                return KochavaTracker.Attribution;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Exceptions are swallowed without logging; callers such as getIterableUserID must
        /// tolerate a null result.
        /// </summary>
        private static string getKochavaDeviceID()
        {
            try
            {
                return KochavaTracker.DeviceId;
            }
            catch { }

            return null;
        }

		/// <summary>
		/// Builds a named Kochava event: attribution IDs as custom keys first, then a quantity only
		/// when valueToSum is positive, then the parameters as a custom JSON object. The event and
		/// the map are disposed after sending.
		/// </summary>
		private static void logKochavaCustomEvent(string eventName, double valueToSum, Dictionary<string, object> parameters,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			try
			{
				using (KochavaEvent kochavaEvent = new KochavaEvent(eventName))
				{
                    addAttributionDataToKochavaEvent(attributionData, kochavaEvent);
					if (valueToSum > 0d)
					{
						kochavaEvent.SetQuantity(valueToSum);
					}
					// A using block on a null resource is valid C# and simply skips disposal, so
					// empty parameters need no separate path.
					using (JSONObject map = createJSONObject(parameters))
					{
						if (map != null)
						{
							kochavaEvent.AddCustom(map);
						}

						KochavaTracker.SendEvent(kochavaEvent);
					}
				}
			}
			catch (Exception ex)
			{
                logException(ex);
			}
		}

		/// <summary>
		/// Uses the local price and currency code; the USD price goes only into the custom event
		/// sent by LogCheckoutStart.
		/// </summary>
		private static void logKochavaCheckoutStart(string productTitle, string productId, double price, string currencyCode,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			try
			{
				using (KochavaEvent kochavaEvent = new KochavaEvent(KochavaEventTypeCheckoutStart))
				{
                    addAttributionDataToKochavaEvent(attributionData, kochavaEvent);
					kochavaEvent.SetCurrency(currencyCode);
					kochavaEvent.SetName(productTitle);
					kochavaEvent.SetContentId(productId);
					kochavaEvent.SetPrice(price);
					KochavaTracker.SendEvent(kochavaEvent);
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		private static void logKochavaPurchase(string productTitle, string productId, double price, string currencyCode,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			try
			{
				using (KochavaEvent kochavaEvent = new KochavaEvent(KochavaEventTypePurchase))
				{
                    addAttributionDataToKochavaEvent(attributionData, kochavaEvent);
					kochavaEvent.SetCurrency(currencyCode);
					kochavaEvent.SetName(productTitle);
					kochavaEvent.SetContentId(productId);
					kochavaEvent.SetPrice(price);
                    // The purchase helper is the only Kochava event that attaches the stored
                    // identity email.
                    if (!string.IsNullOrEmpty(kochavaUserId))
					{
                        kochavaEvent.SetUserId(kochavaUserId);
                    }
					KochavaTracker.SendEvent(kochavaEvent);
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// The rating is reported against a fixed maximum of 5.
		/// </summary>
		private static void logKochavaRating(double rating, AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			try
			{
				using (KochavaEvent kochavaEvent = new KochavaEvent(KochavaEventTypeRating))
				{
                    addAttributionDataToKochavaEvent(attributionData, kochavaEvent);
					kochavaEvent.SetMaxRatingValue(5d);
					kochavaEvent.SetRatingValue(rating);
					KochavaTracker.SendEvent(kochavaEvent);
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		private static void logKochavaRegistrationComplete(RestUserType userType, AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			try
			{
				using (KochavaEvent kochavaEvent = new KochavaEvent(KochavaEventTypeRegistrationComplete))
				{
                    addAttributionDataToKochavaEvent(attributionData, kochavaEvent);
					kochavaEvent.SetName("AccountCreated");
					kochavaEvent.SetRegistrationMethod(userType.ToString());
					KochavaTracker.SendEvent(kochavaEvent);
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// A trial has no charge, so the price is always 0.
		/// </summary>
		private static void logKochavaStartTrial(string productTitle, string productId, AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			try
			{
				using (KochavaEvent kochavaEvent = new KochavaEvent(KochavaEventTypeStartTrial))
				{
                    addAttributionDataToKochavaEvent(attributionData, kochavaEvent);
					kochavaEvent.SetName(productTitle);
					kochavaEvent.SetContentId(productId);
					kochavaEvent.SetPrice(0d);
					KochavaTracker.SendEvent(kochavaEvent);
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// The stored email is updated before the identity link is built, so later purchases use it
		/// even if the link call throws. account_id is null when no account ID is given, and the
		/// environment is "dev" or "prd".
		/// </summary>
		private static void updateKochavaIdentityLink(long? accountID, string email, bool isDev)
		{
            try
            {
                kochavaUserId = email;
                using (var identityLink = new KochavaTracker.IdentityLink())
				{
                    identityLink.Add("account_id", accountID.HasValue ? accountID.Value.ToString(CultureInfo.InvariantCulture) : null);
                    identityLink.Add("environment", isDev ? "dev" : "prd");
                    KochavaTracker.SetIdentityLink(identityLink);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
		}

		private static void logKochavaPushTokenRefresh(string token)
		{
            try
			{
				KochavaTracker.AddPushToken(token);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

		/// <summary>
		/// Sends a push-opened event whose payload is the notification bundle passed in.
		/// </summary>
		public static void LogKochavaPushOpen(AndroidBundle bundle)
		{
            try
            {
				using (KochavaEvent trackerEvent = new KochavaEvent(KochavaEventTypePushOpened))
				{
					trackerEvent.SetPayload(bundle);
					KochavaTracker.SendEvent(trackerEvent);
				}
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion Kochava

        #region Facebook

        /// <summary>
        /// Replaces any previous logger. On failure the old logger, or null, stays in place.
        /// </summary>
        private static void onFacebookActivityCreate(AndroidContext context)
		{
			try
			{
				logger = FBAppEventsLogger.NewLogger(context);
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Uses the application stored by OnAppCreate rather than an activity context.
		/// </summary>
		private static void onFacebookActivateApp()
		{
			try
			{
				FBAppEventsLogger.ActivateApp(app);
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Chooses among four LogEvent overloads depending on whether valueToSum is positive and a
		/// bundle exists. For example, a value of 0 with no parameters calls LogEvent(name), while
		/// 2.5 with parameters calls LogEvent(name, 2.5, bundle). An unsupported parameter type
		/// throws inside createBundle, and the event is then dropped.
		/// </summary>
		private static void logFacebookCustomEvent(string eventName, double valueToSum, Dictionary<string, object> parameters,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			if (logger == null)
			{
				return;
			}

			try
			{
				using (AndroidBundle bundle = createBundle(parameters, attributionData))
				{
					if (valueToSum > 0d)
					{
                        if (bundle != null)
                        {
                            logger.LogEvent(eventName, valueToSum, bundle);
                        }
                        else
                        {
                            logger.LogEvent(eventName, valueToSum);
                        }
					}
					else if (bundle != null)
					{
						logger.LogEvent(eventName, bundle);
					}
					else
					{
						logger.LogEvent(eventName);
					}
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Always builds a bundle with the title, ID and attribution IDs, and passes the price as a
		/// Java BigDecimal. Currency.GetInstance throws for a code it does not recognise; the
		/// exception is caught here and the Facebook purchase is not sent.
		/// </summary>
		private static void logFacebookPurchase(string productTitle, string productId, double price, string currencyCode,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
		{
			if (logger == null)
			{
				return;
			}

			try
			{
                using (AndroidBundle bundle = new AndroidBundle())
				{
                    addAttributionDataToBundle(attributionData, bundle);
					bundle.PutString("Product_Title", productTitle);
					bundle.PutString("Product_ID", productId);

					using (JavaBigDecimal java_price = new JavaBigDecimal(price))
					{
						logger.LogPurchase(java_price, JavaCurrency.GetInstance(currencyCode), bundle);
					}
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// Uses the email as the Facebook user ID, cut to its first 100 characters. A null or empty
		/// email clears the user ID instead.
		/// </summary>
		private static void updateFacebookIdentityLink(long? accountID, string email, bool isDev)
		{
			try
			{
				if (string.IsNullOrEmpty(email))
				{
					FBAppEventsLogger.ClearUserID();
				}
				else
				{
					if (email.Length > 100)
					{
						email = email.Substring(0, 100);
					}
					FBAppEventsLogger.UserID = email;
				}
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// The registration ID is set even when no logger exists yet; in that case the follow-up
		/// event is silently skipped.
		/// </summary>
		private static void logFacebookPushTokenRefresh(string token)
		{
			try
			{
				FBAppEventsLogger.SetPushNotificationsRegistrationId(token);
				logFacebookCustomEvent("Upload_Refreshed_Token", 0d, null, null, false);
			}
			catch (Exception ex)
			{
				logException(ex);
			}
		}

		/// <summary>
		/// The null-conditional call makes this a no-op until OnActivityCreate has created the
		/// logger.
		/// </summary>
		public static void LogFacebookPushOpen(AndroidBundle payload)
        {
            try
            {
                logger?.LogPushNotificationOpen(payload);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion Facebook

        #region Iterable

        /// <summary>
        /// Derives the Iterable user ID from the Kochava device ID. A device ID of "abc" gives
        /// "u.abc", and a null device ID gives "u.".
        /// </summary>
        private static string getIterableUserID()
        {
            return "u." + getKochavaDeviceID();
        }

        /// <summary>
        /// Automatic push registration is turned off, so Iterable registers for push only through
        /// the RegisterForPush calls in the identity-update paths. The custom-action and URL
        /// handlers are shared singletons. On Android TV, automatic in-app message display is
        /// paused right after initialization.
        /// </summary>
        private static void onIterableAppCreate(AndroidContext applicationContext, bool isDev, AppOptions appOptions)
        {
            try
            {
                using (var iterableConfig = new IterableConfig.Builder())
                {
                    iterableConfig.SetLogLevel(4);
                    iterableConfig.SetAutoPushRegistration(false);
                    iterableConfig.SetCustomActionHandler(AppIterableCustomActionHandler.Instance);
                    iterableConfig.SetUrlHandler(AppIterableUrlHandler.Instance);
                    iterableConfig.SetInAppDisplayInterval(1.0);

                    using (IterableConfig config = iterableConfig.Build())
                    {
                        IterableApi.Initialize(applicationContext, isDev ? appOptions.IterableKeyDev : appOptions.IterableKeyPrd, config);
                    }
                }

                if (DeviceHelper.IsAndroidTV)
                {
                    IterableApi.Instance.InAppManager.SetAutoDisplayPaused(true);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Adapts a C# delegate to Iterable's Java success callback so a lambda can be passed to
        /// UpdateEmail.
        /// </summary>
        private class AppIterableSuccessHandler : JavaObject, IterableHelper.ISuccessHandler
        {
            private Action<JSONObject> handler;
            public AppIterableSuccessHandler(Action<JSONObject> handler)
            {
                this.handler = handler;
            }

            public void OnSuccess(JSONObject data)
            {
                this.handler.Invoke(data);
            }
        }

        /// <summary>
        /// Adapts a C# delegate to Iterable's Java failure callback, passing through the reason and
        /// response data.
        /// </summary>
        private class AppIterableFailureHandler : JavaObject, IterableHelper.IFailureHandler
        {
            private Action<string, JSONObject> handler;
            public AppIterableFailureHandler(Action<string, JSONObject> handler)
            {
                this.handler = handler;
            }

            public void OnFailure(string reason, JSONObject data)
            {
                this.handler.Invoke(reason, data);
            }
        }

        /// <summary>
        /// When there are no parameters and no attribution data, the object is null and Track is
        /// called with no data fields.
        /// </summary>
        private static void logIterableCustomEvent(string eventName, double valueToSum, Dictionary<string, object> parameters,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
        {
            try
            {
                using(JSONObject obj = createIterableJSONObject(parameters, attributionData))
                {
                    IterableApi.Instance.Track(eventName, obj);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Records one commerce item with quantity 1 at the USD price, so the purchase total equals
        /// priceUSD. The local price and currency travel as data fields alongside the attribution
        /// IDs.
        /// </summary>
        private static void logIterablePurchase(string productTitle, string productId, double price, string currencyCode, double priceUSD,
            AnalyticsAttributionData attributionData, bool addSearchAdAttribution)
        {
            try
            {
                using (JSONObject dataFields = new JSONObject())
                {
                    dataFields.Put("Currency_Price", price);
                    dataFields.Put("Currency_Code", currencyCode);

                    addAttributionDataToIterableJSONObject(attributionData, dataFields);

                    addExtraDataToIterableJSONObject(dataFields);

                    List<IterableCommerceItem> commerceItems = new List<IterableCommerceItem> { new IterableCommerceItem(productId, productTitle, priceUSD, 1) };

                    IterableApi.Instance.TrackPurchase(priceUSD, commerceItems, dataFields);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Takes one of three paths. With both an account ID and an email and updateEmailAndUser
        /// set, it calls UpdateEmail asynchronously, and both success and failure continue to
        /// updateIterableUser. With both values but the flag unset, it only sets the email and
        /// registers for push. Otherwise, for example an email with no account ID, the user becomes
        /// anonymous under the device-derived ID. Each step has its own try so the later steps, and
        /// completionHandler, still run.
        /// </summary>
        private static void updateIterableIdentityLink(long? accountID, string email, bool isDev, bool updateEmailAndUser, System.Action completionHandler)
        {
            try
            {
                IterableApi iterable = IterableApi.Instance;
                if (accountID.HasValue && !string.IsNullOrEmpty(email))
                {
                    if (updateEmailAndUser)
                    {
                        try
                        {
                            iterable.UpdateEmail(email, new AppIterableSuccessHandler(
                                    (JSONObject jsonData) =>
                                    {
                                        log("Successfully updated email to " + email, "IterableApi.UpdateEmail");

                                        updateIterableUser(email, accountID.Value, completionHandler);
                                    }),
                                new AppIterableFailureHandler(
                                    (string reason, JSONObject jsonData) =>
                                    {
                                        logError("Failed updating email to " + email + " - " + reason, "IterableApi.UpdateEmail");

                                        updateIterableUser(email, accountID.Value, completionHandler);
                                    }));
                        }
                        catch (Exception ex)
                        {
                            logException(ex);
                            // If UpdateEmail throws before either callback is set up, the handler
                            // is invoked here instead, so the caller is not left waiting.
                            completionHandler?.Invoke();
                        }
                    }
                    else
                    {
                        try
                        {
                            iterable.SetEmail(email);
                        }
                        catch (Exception ex)
                        {
                            logException(ex);
                        }

                        try
                        {
                            iterable.RegisterForPush();
                        }
                        catch (Exception ex)
                        {
                            logException(ex);
                        }

                        completionHandler?.Invoke();
                    }
                }
                else
                {
                    try
                    {
                        iterable.SetEmail(null);
                    }
                    catch (Exception ex)
                    {
                        logException(ex);
                    }

                    try
                    {
                        iterable.SetUserId(getIterableUserID());
                    }
                    catch (Exception ex)
                    {
                        logException(ex);
                    }

                    try
                    {
                        iterable.RegisterForPush();
                    }
                    catch (Exception ex)
                    {
                        logException(ex);
                    }

                    completionHandler?.Invoke();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Runs on the main thread, where it sets the email, stores the account ID as userId and
        /// registers for push, each step guarded separately. For account 12345 the update sent is
        /// {"userId": "12345"}. completionHandler therefore runs on the main thread after these
        /// steps.
        /// </summary>
        private static void updateIterableUser(string email, long accountID, System.Action completionHandler)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                IterableApi iterable = IterableApi.Instance;
                try
                {
                    iterable.SetEmail(email);
                }
                catch (Exception ex)
                {
                    logException(ex);
                }

                try
                {
                    using (JSONObject attributionJSONObject = new JSONObject())
                    {
                        string accountIDStr = accountID.ToString(CultureInfo.InvariantCulture);
                        attributionJSONObject.Put("userId", accountIDStr);
                        iterable.UpdateUser(attributionJSONObject);
                    }
                }
                catch (Exception ex)
                {
                    logException(ex);
                }

                try
                {
                    iterable.RegisterForPush();
                }
                catch (Exception ex)
                {
                    logException(ex);
                }

                completionHandler?.Invoke();
            });
        }

        /// <summary>
        /// The token argument is not passed on; Iterable reads the current token through its own
        /// refresh call.
        /// </summary>
        private static void logIterablePushTokenRefresh(string token)
		{
            try
            {
				IterableFirebaseMessagingService.HandleTokenRefresh();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Logs every Iterable custom action and returns false for all of them.
        /// </summary>
        private class AppIterableCustomActionHandler : JavaObject, IIterableCustomActionHandler
        {
            public static AppIterableCustomActionHandler Instance { get; set; } = new AppIterableCustomActionHandler();

            public bool HandleIterableCustomAction(IterableAction action, IterableActionContext context)
            {
                log($"Source: {context.Source}, UserInput: {action.UserInput}, Data: {action.Data}, Type: {action.Type}");

                return false;
            }

            private static void log(string message, [CallerMemberName]string caller = null)
            {
                Logger.Log("INFO: AppIterableCustomActionHandler." + caller + ": " + message);
            }
        }

        /// <summary>
        /// Passes Iterable link clicks to LinkRouter.OpenUrl and returns that result to Iterable.
        /// </summary>
        private class AppIterableUrlHandler : JavaObject, IIterableUrlHandler
        {
            public static AppIterableUrlHandler Instance { get; set; } = new AppIterableUrlHandler();

            public bool HandleIterableURL(AndroidNet.Uri url, IterableActionContext context)
            {
                log($"Source: {context.Source}, Url: {url} - Routing...");

                return LinkRouter.OpenUrl(url);
            }

            private static void log(string message, [CallerMemberName]string caller = null)
            {
                Logger.Log("INFO: AppIterableUrlHandler." + caller + ": " + message);
            }
        }

        /// <summary>
        /// The same two Iterable IDs are attached under different key names per destination.
        /// Facebook bundles and Kochava events use "Iterable_Campaign_ID" and
        /// "Iterable_Template_ID", while Iterable's own data uses "campaignId" and "templateId".
        /// Null or empty IDs are omitted rather than sent blank.
        /// </summary>
        private static void addAttributionDataToBundle(AnalyticsAttributionData attributionData, AndroidBundle bundle)
        {
            if (attributionData != null)
            {
                string campaignID = attributionData.IterableCampaignID;
                if (!string.IsNullOrEmpty(campaignID))
                {
                    bundle.PutString("Iterable_Campaign_ID", campaignID);
                }

                string templateID = attributionData.IterableTemplateID;
                if (!string.IsNullOrEmpty(templateID))
                {
                    bundle.PutString("Iterable_Template_ID", templateID);
                }
            }
        }

        /// <summary>
        /// Adds the IDs as Kochava custom keys; a null attribution object leaves the event
        /// unchanged.
        /// </summary>
        private static void addAttributionDataToKochavaEvent(AnalyticsAttributionData attributionData, KochavaEvent theEvent)
        {
            if (attributionData != null)
            {
                string campaignID = attributionData.IterableCampaignID;
                if (!string.IsNullOrEmpty(campaignID))
                {
                    theEvent.AddCustom("Iterable_Campaign_ID", campaignID);
                }

                string templateID = attributionData.IterableTemplateID;
                if (!string.IsNullOrEmpty(templateID))
                {
                    theEvent.AddCustom("Iterable_Template_ID", templateID);
                }
            }
        }

        /// <summary>
        /// Adds the IDs under the key names Iterable uses for campaign attribution, into whatever
        /// object the caller is building.
        /// </summary>
        private static void addAttributionDataToIterableJSONObject(AnalyticsAttributionData attributionData, JSONObject dataFields)
        {
            if (attributionData != null)
            {
                string campaignID = attributionData.IterableCampaignID;
                if (!string.IsNullOrEmpty(campaignID))
                {
                    dataFields.Put("campaignId", campaignID);
                }

                string templateID = attributionData.IterableTemplateID;
                if (!string.IsNullOrEmpty(templateID))
                {
                    dataFields.Put("templateId", templateID);
                }
            }
        }

        private static void addExtraDataToIterableJSONObject(JSONObject dataFields)
        {
        }
        #endregion Iterable
    }
}
