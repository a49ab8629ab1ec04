using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A web view whose platform renderer can use the page's wide view port and accept pages whose
    /// certificate fails validation (IgnoreSSLErrors).
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomWebView : WebView
    {
        public CustomWebView()
        {
            GoBackCommand = new Command(goBack);

            Navigating += (sender, e) =>
            {
                Url = e.Url;
                IsLoading = true;
            };
            Navigated += (sender, e) =>
            {
                IsLoading = false;
                IsWorking = e.Result == WebNavigationResult.Success;
            };
        }

        public static readonly BindableProperty UrlProperty = BindableProperty.Create(
            propertyName: nameof(Url),
            returnType: typeof(string),
            declaringType: typeof(CustomWebView),
            defaultValue: null);

        /// <summary>
        /// The address of the page shown or being loaded: the source's URL, then each navigation's.
        /// </summary>
        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            private set { SetValue(UrlProperty, value); }
        }

        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            propertyName: nameof(IsLoading),
            returnType: typeof(bool),
            declaringType: typeof(CustomWebView),
            defaultValue: false);

        /// <summary>
        /// True from a navigation's start until it ends.
        /// </summary>
        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            private set { SetValue(IsLoadingProperty, value); }
        }

        public static readonly BindableProperty IsWorkingProperty = BindableProperty.Create(
            propertyName: nameof(IsWorking),
            returnType: typeof(bool),
            declaringType: typeof(CustomWebView),
            defaultValue: true);

        /// <summary>
        /// False while the last navigation failed (e.g. offline), so the page can hide the broken
        /// view; true again once a navigation succeeds.
        /// </summary>
        public bool IsWorking
        {
            get { return (bool)GetValue(IsWorkingProperty); }
            private set { SetValue(IsWorkingProperty, value); }
        }

        /// <summary>
        /// Goes back in the page history, or, at its first page, leaves the page that shows it.
        /// </summary>
        public ICommand GoBackCommand { get; }

        private async void goBack()
        {
            if (CanGoBack)
            {
                GoBack();
            }
            else if (Navigation.NavigationStack.Count > 1)
            {
                await Navigation.PopAsync(false).ConfigureAwait(false);
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == SourceProperty.PropertyName && Source is UrlWebViewSource urlSource)
            {
                Url = urlSource.Url;
            }
        }

        public static readonly BindableProperty UseWideViewPortProperty = BindableProperty.Create(
            propertyName: nameof(UseWideViewPort),
            returnType: typeof(bool),
            declaringType: typeof(CustomWebView),
            defaultValue: false);

        public bool UseWideViewPort
        {
            get { return (bool)GetValue(UseWideViewPortProperty); }
            set { SetValue(UseWideViewPortProperty, value); }
        }

        public static readonly BindableProperty IgnoreSSLErrorsProperty = BindableProperty.Create(
            propertyName: nameof(IgnoreSSLErrors),
            returnType: typeof(bool),
            declaringType: typeof(CustomWebView),
            defaultValue: false);

        public bool IgnoreSSLErrors
        {
            get { return (bool)GetValue(IgnoreSSLErrorsProperty); }
            set { SetValue(IgnoreSSLErrorsProperty, value); }
        }

        /// <summary>
        /// Raised by the platform renderer when the page navigates to the app's close URL, with
        /// the result that URL carries.
        /// </summary>
        public event EventHandler<bool?> CloseRequested;

        public void RaiseCloseRequested(bool? result)
        {
            CloseRequested?.Invoke(this, result);
        }

        /// <summary>
        /// The close URL's res query value as a boolean; absent or not a boolean gives null.
        /// </summary>
        public static bool? GetCloseResultFromUrl(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                var queryParams = StringTools.UrlQueryStringToDictionary(uri.Query);
                if (queryParams != null && queryParams.TryGetValue("res", out var resultValue) && bool.TryParse(resultValue, out var result))
                    return result;
            }

            return null;
        }
    }
}
