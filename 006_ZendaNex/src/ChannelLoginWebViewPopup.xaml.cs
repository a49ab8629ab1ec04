using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A channel's sign-in on its own web page (the channel's web view config: page, cookies,
    /// headers, user agent and scripts). When a page whose address matches the config's done
    /// expression has loaded, or the page asks to close, what the sign-in left (visited pages,
    /// cookies, form fields, the page's extra values) goes to the channel's back end to be
    /// validated; Result is true when it accepted them, and the channel keeps the session state
    /// it gave back.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelLoginWebViewPopup : PopupBase
    {
        readonly ChannelEx channel;
        readonly ChannelCredentialsWebViewConfig loginData;
        readonly CookieWebView webView;
        readonly List<string> navigatedUrls = new List<string>();
        readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        readonly ISettingsClient settingsClient = Host.Services.GetRequiredService<ISettingsClient>();
        readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        bool validating;

        public ChannelLoginWebViewPopup(ChannelEx channel, ChannelCredentialsWebViewConfig loginData, string email)
        {
            InitializeComponent();

            this.channel = channel;
            this.loginData = loginData;

            titleLabel.Text = channel.Name;

            var cookies = new CookieCollection();
            foreach (var c in loginData.Cookies ?? new List<CookieDTO>())
            {
                cookies.Add(new Cookie(c.Name, c.Value, c.Path, c.Domain)
                {
                    Expires = c.Expires,
                    Secure = c.Secure,
                    HttpOnly = c.HttpOnly
                });
            }

            webView = Host.Services.GetRequiredService<IDeviceInfo>().CreateCookieWebView();
            webView.Cookies = new CookieContainer();
            webView.Cookies.Add(cookies);
            webView.CookiesToSet = cookies;
            webView.HeadersToSet = loginData.Headers;
            webView.UserAgent = loginData.UserAgent;
            webView.AutoFillJavaScript = loginData.AutoFillJavaScript;
            webView.PagesJavaScript = loginData.PagesJavaScript;
            webView.AutoFillValue = email;
            webView.InputFieldsData = userStoreService.GetChannelWebViewInputFieldsInfo(channel.ID);

            webView.PageNavigated += webViewPageNavigated;
            webView.FormFieldValueFound += webViewFormFieldValueFound;
            webView.CloseRequested += (s, e) => validateAndClose();

            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(CookieWebView.IsBusy), source: webView));

            webViewHolder.Content = webView;
            webView.Source = loginData.Url;
        }

        void webViewPageNavigated(object sender, CookieNavigatedEventArgs args)
        {
            if (string.IsNullOrEmpty(args.Url))
            {
                return;
            }

            navigatedUrls.Add(args.Url);

            if (!string.IsNullOrEmpty(loginData.DoneExpression) &&
                Regex.IsMatch(args.Url, loginData.DoneExpression))
            {
                validateAndClose();
            }
        }

        void webViewFormFieldValueFound(object sender, FormFieldEventArgs args)
        {
            if (args.Fields == null)
            {
                return;
            }

            foreach (var field in args.Fields)
            {
                var key = string.IsNullOrEmpty(field.Name) ? field.ID : field.Name;
                if (!string.IsNullOrEmpty(key))
                {
                    fields[key] = field.Value;
                }
            }

            // kept to fill the form the next time
            userStoreService.SetChannelWebViewInputFieldsInfo(channel.ID, new WebViewInputElementsData { InputElements = args.Fields });
        }

        List<CookieDTO> collectCookies()
        {
            var cookies = new Dictionary<string, CookieDTO>();
            foreach (var url in navigatedUrls.Prepend(loginData.Url))
            {
                if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                {
                    continue;
                }

                foreach (Cookie c in webView.Cookies.GetCookies(uri))
                {
                    cookies[c.Domain + c.Path + c.Name] = new CookieDTO
                    {
                        Name = c.Name,
                        Value = c.Value,
                        Domain = c.Domain,
                        Path = c.Path,
                        Expires = c.Expires,
                        Secure = c.Secure,
                        HttpOnly = c.HttpOnly
                    };
                }
            }

            return cookies.Values.ToList();
        }

        async void validateAndClose()
        {
            if (validating)
            {
                return;
            }
            validating = true;

            try
            {
                var data = new ChannelCredentialsWebViewData
                {
                    NavigatedUrls = navigatedUrls.ToList(),
                    Cookies = collectCookies(),
                    Fields = new Dictionary<string, string>(fields),
                    Extra = new Dictionary<string, string>(webView.Extra)
                };

                var validation = await settingsClient.ValidateWebViewLoginAsync(channel.CDSUrl, channel.ID, data).ConfigureAwait(true);
                if (validation != null && validation.Success)
                {
                    var loginInfo = channel.LoginInfo ?? new ChannelLoginInfo();
                    loginInfo.Username = validation.Username;
                    loginInfo.CachedState = validation.CachedState;
                    loginInfo.ValidationSuccessful = true;
                    loginInfo.LoginPerformed = true;
                    loginInfo.RequiresValidation = false;
                    loginInfo.InteractiveMessage = validation.Message;
                    channel.LoginInfo = loginInfo;

                    userStoreService.SetChannelLoginInfo(channel.ID, channel.Name, channel.HasCredentials, channel.LoginInfo);

                    Result = true;
                }
                else
                {
                    await alertViewService.ShowAlertAsync(
                        StringResources.GenericErrorTitle,
                        string.IsNullOrWhiteSpace(validation?.Message) ? StringResources.OopsErrorMessage : validation.Message,
                        StringResources.OkAction).ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: ChannelLoginWebViewPopup: validation failed: {ex}");
            }

            Close();
        }

        void CloseClicked(object sender, EventArgs e)
        {
            if (validating)
            {
                return;
            }

            Result = false;
            Close();
        }
    }
}
