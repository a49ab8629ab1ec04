using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;
using AndroidHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Droid;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The app started once as Android starts it (stubs/AndroidHost's Driver: MainApplication, then
    /// MainActivity), on a main thread of its own, with its REST URL formats and connectivity probe
    /// pointed at the in-process back end. Everything that touches the app runs on that thread through On.
    /// </summary>
    public static class Phone
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Lazy<Driver> driver = new Lazy<Driver>(start);
        static string startScreen;

        /// <summary>The screen the app showed once started, before anything touched it.</summary>
        public static string StartScreen => driver.Value == null ? null : startScreen;

        static Driver start()
        {
            var url = BackEnd.Url;
            Android.Content.Context.DataRoot = Path.Combine(Path.GetTempPath(), "zendanex-phone-" + Guid.NewGuid().ToString("N"));
            HostConfigurator.Configure((env, builder) =>
            {
                Droid.Setup.ConfigureApp(env, builder);
                builder.AddInMemoryCollection(new Dictionary<string, string>
                {
                    ["App:GlobalRestUrlFormat"] = url + "{0}gbl/",
                    ["App:WebServicesRestUrlFormat"] = url + "{0}wsa/",
                    ["App:EcommRestUrlFormat"] = url + "{0}ews/",
                    ["App:AppleSignInUrlFormat"] = url + "{0}wsa/apple/signin?nonce={1}&redirect_uri={2}",
                    ["App:ConnectivityCheckUrl"] = url + "generate_204",
                });
            }, Droid.Setup.ConfigureServices);
            var phone = new Driver(() => new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer), () => new MainActivity());
            var started = new TaskCompletionSource<bool>();
            new Thread(() =>
            {
                try
                {
                    phone.Start();
                    startScreen = phone.Show();
                    // The phone's user keeps recordings in the cloud (Settings > Download Options:
                    // auto-download off); a test that wants it on sets it.
                    Host.Services.GetRequiredService<IUserStoreService>().SetAutoDownload(false);
                    started.SetResult(true);
                }
                catch (Exception e)
                {
                    started.SetException(e);
                    return;
                }
                while (true)
                {
                    phone.Pump(20);
                    if (work.TryTake(out var action))
                    {
                        action();
                    }
                }
            }) { IsBackground = true }.Start();
            started.Task.Wait();
            return phone;
        }

        /// <summary>Runs f on the app's main thread and answers its result.</summary>
        public static T On<T>(Func<Driver, T> f)
        {
            var phone = driver.Value;
            var done = new TaskCompletionSource<T>();
            work.Add(() =>
            {
                try
                {
                    done.SetResult(f(phone));
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task.Result;
        }

        /// <summary>
        /// Signs the app in, through its own account service, to a new account made on the back end
        /// (sign-up and log-in have their own tests through the pages); answers its e-mail.
        /// </summary>
        public static string SignIn()
        {
            var email = Rest.NewEmail();
            new SignupClient(Rest.Service()).SignupWithCredentialsAsync("Tess", email, "secret1", null, 0, 0, null).Wait();
            var signedIn = On(_ => Host.Services.GetRequiredService<IAccountService>().SignInAsync(email, "secret1", null, 0, 0));
            if (!signedIn.Result)
            {
                throw new InvalidOperationException("The app did not sign in as " + email);
            }
            On(phone => { phone.Settle(); return 0; });
            return email;
        }

        /// <summary>
        /// Brings the app back to its tabs, as a user would before another task: every dialog closed,
        /// every page over Main popped.
        /// </summary>
        public static void Home() => On(phone =>
        {
            // Cancelled as the back button cancels them, so that what waits on a dialog (a popup's
            // task) ends.
            foreach (var dialog in Android.App.Dialog.Showing)
            {
                if (dialog.Cancelable)
                {
                    dialog.Cancel();
                }
                else
                {
                    dialog.Dismiss();
                }
            }
            var navigation = Xamarin.Forms.Application.Current.MainPage.Navigation;
            for (var i = 0; i < 5 && navigation.ModalStack.Count > 0; i++)
            {
                navigation.PopModalAsync(false);
                phone.Settle();
            }
            navigation.PopToRootAsync(false);
            phone.Settle();
            return 0;
        });

        /// <summary>
        /// Runs a job on a phone whose Play Store is unavailable (the billing stand-in set so, the app's
        /// billing connection dropped, InAppPurchase.InitAsync); the store is back afterwards.
        /// </summary>
        public static void WithoutStore(Action job)
        {
            Android.BillingClient.Api.BillingClient.TestStore.IsAvailable = false;
            On(_ => Host.Services.GetRequiredService<IInAppPurchase>().InitAsync()).Wait();
            try
            {
                job();
            }
            finally
            {
                Android.BillingClient.Api.BillingClient.TestStore.IsAvailable = true;
            }
        }

        /// <summary>Runs a typed line as a user would and answers the screen it leads to.</summary>
        public static string Do(string line) => On(phone => phone.Execute(line));

        /// <summary>
        /// Waits on the main thread, the app running meanwhile, until the screen holds text.
        /// </summary>
        public static string WaitFor(string text, int seconds = 20)
        {
            var end = Environment.TickCount64 + seconds * 1000;
            string screen;
            while (!(screen = Do("show")).Contains(text) && Environment.TickCount64 < end)
            {
                Thread.Sleep(100);
            }
            return screen;
        }
    }
}
