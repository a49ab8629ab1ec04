/*
 * Extends WebView with settings for cookies, headers, user agent and scripts, plus Raise methods
 * that fire its events when called from outside. Navigation state is kept in two bindable
 * properties: starting a navigation sets IsBusy, and finishing one clears it and counts it. The
 * form-fill script is built from InputFieldsData by appending a JSON argument list to an embedded
 * script.
 */
using System.Linq;
using Xamarin.Forms;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using System;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class CookieWebView : WebView
    {
        /// <summary>
        /// Defaults to true, so the view reads as busy until the first navigation completes.
        /// </summary>
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(CookieWebView), defaultValue: true);
        public static readonly BindableProperty NavigationCountProperty = BindableProperty.Create(nameof(NavigationCount), typeof(int), typeof(CookieWebView), defaultValue: 0);

        /// <summary>
        /// Both scripts are read once per type from embedded resources and shared by every
        /// instance.
        /// </summary>
        static readonly string formFillScript = AssemblyResources.GetExecutingString(
            "ZendaNex.View.Controls.CookieWebViewFormFill.js"
        );

        static readonly string formCollectScript = AssemblyResources.GetExecutingString(
            "ZendaNex.View.Controls.CookieWebViewFormCollect.js"
        );

        public CookieCollection CookiesToSet { get; set; }

        public Dictionary<string, string> HeadersToSet { get; set; }
        public string UserAgent { get; set; }

        public string AutoFillJavaScript { get; set; }

        public string PagesJavaScript { get; set; }

        public string AutoFillValue { get; set; }

        /// <summary>
        /// Starts as an empty dictionary, so callers can add entries without a null check.
        /// </summary>
        public Dictionary<string, string> Extra { get; set; } = new Dictionary<string, string>();

        public WebViewInputElementsData InputFieldsData { get; set; }

        public event WebViewNavigatedEventHandler PageNavigated;

        public event WebViewNavigatingEventHandler PageNavigating;

        public event FormFieldValueEventHandler FormFieldValueFound;

        public event EventHandler CloseRequested;

        public event EventHandler<bool> ProgressChanged;

        public bool IsBusy 
        { 
            get { 
                return (bool)GetValue(IsBusyProperty);
            } 
            set { 
                SetValue(IsBusyProperty, value);
            } 
        }

        public int NavigationCount
        {
            get
            {
                return (int)GetValue(NavigationCountProperty);
            }
            set
            {
                SetValue(NavigationCountProperty, value);
            }
        }

        /// <summary>
        /// Busy is cleared and the count incremented before handlers run, so handlers see the
        /// updated state.
        /// </summary>
        public void RaisePageNavigated(CookieNavigatedEventArgs args)
        {
            IsBusy = false;
            NavigationCount++;
            PageNavigated?.Invoke(this, args);
        }

        public void RaisePageNavigating(CookieNavigationEventArgs args)
        {
            // Set before handlers run, so they observe the view as busy.
            IsBusy = true;
            PageNavigating?.Invoke(this, args);
        }

        public void RaiseFormFieldValueFound(FormFieldEventArgs args)
        {
            FormFieldValueFound?.Invoke(this, args);
        }

        public void RaiseProgressChanged(bool e)
        {
            ProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Returns null when there is no field data, no elements, no usable field, or an exception;
        /// otherwise it returns the fill script called with the remaining fields.
        /// </summary>
        public string GetInputFieldsAutoFillScript()
        {
            try
            {
                var fieldData = InputFieldsData;
                if (fieldData != null)
                {
                    var credential = fieldData.InputElements;
                    if (credential != null)
                    {
                        var fields = credential.Where(i => i.Type != "hidden" && !String.IsNullOrEmpty(i.Value) && !i.Value.EndsWith("@privaterelay.appleid.com", StringComparison.InvariantCultureIgnoreCase)).ToList();
                        if (fields.Any())
                        {
                            // For a script text s, the result is s followed by "([...]);", so the
                            // resource must end in an expression that can be called.
                            return formFillScript + "(" + JsonConvert.SerializeObject(fields) + ");";
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // The error is logged and execution falls through to return null, so callers get
                // no exception.
                Logger.Log($"ERROR: GetCredentialsAutoFillScript: {e}");
            }

            return null;
        }

        public string GetFormFieldCollectorScript()
        {
            return formCollectScript;
        }

        public void RaiseCloseRequested()
        {
            // The event carries null instead of EventArgs.
            CloseRequested?.Invoke(this, null);
        }
    }
}
