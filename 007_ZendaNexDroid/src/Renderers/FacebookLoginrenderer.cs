/*
 * Starts a Facebook sign-in the first time the page renderer receives an element. It registers a
 * callback with the SDK login manager using the callback manager from the service container. It
 * then logs out any existing session and asks for profile and email read permissions through the
 * main activity. The callback reports every outcome to the page through LoginCompleted: success
 * with user id and token, cancel with empty strings, or error with a generic message. The
 * registration is undone when the renderer is disposed.
 */
using System;
using Android.Runtime;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Facebook.Login;
using Object = Java.Lang.Object;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Facebook;

[assembly: ExportRenderer(typeof(ZendaNex.FacebookLogin), typeof(ZendaNex.Droid.Renderers.FacebookLoginrenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class FacebookLoginrenderer : PageRenderer
    {
        /// <summary>
        /// The same instance is used both to register the callback and to start the login, which
        /// links the login's results to facebookCallback.
        /// </summary>
        readonly ICallbackManager callbackManager = Host.Services.GetRequiredService<ICallbackManager>();

        /// <summary>
        /// Ensures only the first element change starts a login; later element changes, including
        /// clearing the element, do nothing.
        /// </summary>
        bool isShown;
        FacebookCallback facebookCallback;

        public FacebookLoginrenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (facebookCallback is not null)
                {
                    // Unregistering happens only when this renderer actually registered a
                    // callback.
                    LoginManager.Instance.UnregisterCallback(callbackManager);

                    facebookCallback.Dispose();
                    facebookCallback = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (isShown == false)
            {
                isShown = true;

                var facebookLogin = (FacebookLogin)Element;

                try
                {
                    // The login starts only when the context is MainActivity; in any other context
                    // nothing happens and the page never receives a completion call.
                    if (Context is MainActivity activity)
                    {
                        if (facebookCallback == null)
                        {
                            facebookCallback = new FacebookCallback(facebookLogin);

                            LoginManager.Instance.RegisterCallback(callbackManager, facebookCallback);
                        }

                        // Clears any current session so each login starts from a logged-out state.
                        LoginManager.Instance.LogOut();
                        LoginManager.Instance.LogInWithReadPermissions(activity, callbackManager, new[] { "public_profile", "email" });
                    }
                }
                catch
                {
                    // Any exception while registering or launching is reported to the page as a
                    // failed login with the generic error message.
                    facebookLogin.LoginCompleted(false, StringResources.ErrorOccuredMessage, string.Empty, string.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Java-bound object that the SDK calls back. When the runtime builds it through the handle
    /// constructor, facebookLogin stays null and the null-conditional calls do nothing.
    /// </summary>
    class FacebookCallback : Object, IFacebookCallback
    {
        FacebookLogin facebookLogin;

        public FacebookCallback(FacebookLogin element)
        {
            facebookLogin = element;
        }

        public FacebookCallback(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public void OnCancel()
        {
            facebookLogin?.LoginCompleted(false, string.Empty, string.Empty, string.Empty);
        }

        public void OnError(Xamarin.Facebook.FacebookException error)
        {
            Logger.Log("ERROR: FacebookCallback.OnError: Sign in with Facebook failed: " + error?.Message);

            facebookLogin?.LoginCompleted(false, StringResources.ErrorOccuredMessage, string.Empty, string.Empty);
        }

        /// <summary>
        /// Always reports success from finally, even when the cast or the token read fails; in that
        /// case the user id and token are empty strings.
        /// </summary>
        public void OnSuccess(Object result)
        {
            string userId = string.Empty;
            string token = string.Empty;

            try
            {
                LoginResult loginResult = (LoginResult)result;

                if (loginResult?.AccessToken is not null)
                {
                    userId = loginResult.AccessToken.UserId;
                    token = loginResult.AccessToken.Token;
                }
            }
            catch (Exception ex)
            {
                Logger.Log("WARNING: FacebookCallback.OnSuccess: exceptioned - " + ex?.ToString());
            }
            finally
            {
                facebookLogin?.LoginCompleted(true, string.Empty, userId, token);
            }
        }
    }
}
