/*
 * Runs Apple sign-in in the system browser and receives the result through an app URL. SignInAsync
 * stores a fresh completion source in a shared field, shows a busy popup, opens the sign-in page
 * and awaits that source. Callback receives incoming URLs, parses a matching callback into an
 * AppleAuth and completes whichever source was stored last.
 */
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace ZendaNex
{
    public class WebAppleSignInService : AppleSignInService
    {
        private const string SchemelessCallbackUrl = "://apple_sign_in/";

        private readonly IRestSettingsService restSettingsService;
        private readonly string callbackUrl;
        private readonly string urlFormat;

        public WebAppleSignInService(IOptions<AppOptions> appOptions, IRestSettingsService restSettingsService)
        {
            this.restSettingsService = restSettingsService;

            callbackUrl = appOptions.Value.UriScheme + SchemelessCallbackUrl;
            urlFormat = appOptions.Value.AppleSignInUrlFormat;
        }

        private TaskCompletionSource<AppleAuth> rcsAuth;

        public override async Task<AppleAuth> SignInAsync()
        {
            rcsAuth = new TaskCompletionSource<AppleAuth>();

            var nonce = GenerateNonce();

            string prefix = "www.";
            if (restSettingsService.IsOnDevDomainPrefix)
                prefix += "dev.";

            var busyPopup = new BusyTaskPopup();
            busyPopup.StatusText = StringResources.SigningInStatusMessage;
            // Cancelling the popup cancels the pending task. The await below then throws
            // TaskCanceledException and the method returns null.
            busyPopup.Cancel += (s, e) =>
            {
                rcsAuth.TrySetCanceled();
            };
            busyPopup.Init(TimeSpan.FromSeconds(5));
            await MessagingCenterManager.OpenPopupAsync(busyPopup);
            await Task.Delay(500);

            try
            {
                var url = string.Format(CultureInfo.InvariantCulture, urlFormat, prefix, nonce, Uri.EscapeDataString(callbackUrl));
                await Browser.OpenAsync(url);

                // Waits for Callback or for cancellation. The nonce is attached here because
                // Callback never sees it.
                var auth = await rcsAuth.Task;
                auth.Nonce = nonce;
                return auth;
            }
            catch (TaskCanceledException)
            {
                // Only cancellation becomes null. A failure set by Callback, or one from opening
                // the browser, propagates after the popup closes.
                return null;
            }
            finally
            {
                await MessagingCenterManager.ClosePopupAsync(busyPopup).ConfigureAwait(false);
            }
        }

        public override bool Callback(string url)
        {
            // A null or non-matching URL returns false without touching the pending sign-in.
            if (url?.StartsWith(callbackUrl, StringComparison.Ordinal) == true)
            {
                try
                {
                    if (Uri.TryCreate(url, UriKind.Absolute, out Uri u))
                    {
                        var queryParameters = StringTools.UrlQueryStringToDictionary(u.Query);
                        var auth = new AppleAuth
                        {
                            IsWeb = true
                        };

                        // The user JSON is optional. A first name 'A' and last name 'B' give the
                        // Name 'A B', one part alone gives just that part, and neither leaves Name
                        // null.
                        if (queryParameters.TryGetValue("user", out var userJson))
                        {
                            var o = JToken.Parse(userJson);
                            if (o != null)
                            {
                                auth.Email = o.Value<string>("email");
                                var name = o.SelectToken("name");
                                if (name != null)
                                {
                                    string firstName = name.Value<string>("firstName");
                                    string lastName = name.Value<string>("lastName");
                                    if (!string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(lastName))
                                        auth.Name = firstName + " " + lastName;
                                    else if (!string.IsNullOrEmpty(lastName))
                                        auth.Name = lastName;
                                    else if (!string.IsNullOrEmpty(firstName))
                                        auth.Name = firstName;
                                }
                            }
                        }
                        // A missing code throws from the indexer, and the catch turns that into a
                        // failed sign-in.
                        auth.Code = queryParameters["code"];

                        // Does nothing if the task has already finished or no sign-in has started.
                        rcsAuth?.TrySetResult(auth);

                        return true;
                    }
                }
                catch
                {
                }

                // Reached when the URL does not parse or any step above throws.
                rcsAuth?.TrySetException(new WebAppleSignInException(StringResources.UnknownErrorMessage));

                // A matching URL is reported as handled even when parsing failed.
                return true;
            }

            return false;
        }
    }
}
