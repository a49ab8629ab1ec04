// Plays Android's part for the app: starts the application and its activity on a main-thread
// Looper, does what a finger would, sends it to the background and back (the Home button, the
// launcher), and hands it links, messages, broadcasts and the taps on the notifications it posts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;

namespace AndroidHost
{
    /// <summary>
    /// All calls come from one thread, which becomes the app's main thread at Start. After each
    /// action the main Looper runs until the app is idle, so the screen shows the action's result.
    /// </summary>
    public sealed class Driver
    {
        private readonly Func<Android.App.Application> createApplication;
        private readonly Func<Activity> createActivity;
        private readonly Instrumentation instrumentation = new Instrumentation();
        private Android.App.Application application;
        private Activity activity;
        private bool inFront;

        public Driver(Func<Android.App.Application> createApplication, Func<Activity> createActivity)
        {
            this.createApplication = createApplication;
            this.createActivity = createActivity;
        }

        /// <summary>
        /// How long the main Looper must have nothing to run before the app counts as idle.
        /// </summary>
        public int IdleMilliseconds { get; set; } = 300;

        /// <summary>
        /// Errors the app raised on the main thread, toasts and notifications it showed, and intents
        /// it started for other apps, since last asked.
        /// </summary>
        public string TakeErrors()
        {
            var text = errors;
            errors = "";
            return text;
        }

        private string errors = "";

        /// <summary>Starts the app on an Android TV: the configuration's UI mode is television.</summary>
        public bool Tv { get; set; }

        public void Start()
        {
            Android.Widget.Toast.Shown += (sender, text) => errors += "Toast \"" + text + "\"\n";
            NotificationManager.Posted += (sender, posted) => errors += "Notification \"" + posted.ContentTitle + "\" \"" + posted.ContentText + "\"\n";
            // An intent for the app's activity (SingleTask) goes to the one running, as a new intent;
            // one for another app (no component: a store page, the system's settings) is shown as the
            // Essentials stand-in shows a link it cannot open: its data, else its action.
            Context.ActivityStarted += (sender, intent) =>
            {
                if (intent?.Component?.Type == activity?.GetType())
                {
                    new Handler(Looper.MainLooper).Post(() => deliver(intent));
                }
                else if (intent != null && intent.Component == null)
                {
                    errors += "open " + (intent.Data?.ToString() ?? intent.Action) + "\n";
                }
            };
            if (Tv)
            {
                var configuration = Android.Content.Res.Resources.System.Configuration;
                configuration.UiMode = configuration.UiMode & ~Android.Content.Res.UiMode.TypeMask | Android.Content.Res.UiMode.TypeTelevision;
            }
            Looper.PrepareMainLooper();
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(Looper.MainLooper));
            application = createApplication();
            instrumentation.CallApplicationOnCreate(application);
            activity = createActivity();
            instrumentation.CallActivityOnCreate(activity, null);
            instrumentation.CallActivityOnStart(activity);
            instrumentation.CallActivityOnResume(activity);
            inFront = true;
            Settle();
        }

        public string Show() => inFront ? current().ToString() : "Home screen (the app in the background)\n";

        /// <summary>The screen a finger reaches: the app's while it is in front, else none of it.</summary>
        private Screen current() => inFront ? Screen.Of(Xamarin.Forms.Application.Current) : new Screen();

        public string Tap(string name)
        {
            var item = current().Find(name, i => i.Tap != null);
            if (item != null)
            {
                item.Tap();
            }
            else if (!tapNotification(name))
            {
                return "Nothing to tap named \"" + name + "\".\n";
            }
            Settle();
            return Show();
        }

        /// <summary>
        /// A tap on a posted notification, by its text or title (in the notification shade): its
        /// content intent sent, extras included, and the notification cleared when it cancels
        /// itself.
        /// </summary>
        private bool tapNotification(string name)
        {
            var manager = (NotificationManager)application.GetSystemService(Context.NotificationService);
            foreach (var (id, posted) in manager.ActiveNotifications.ToList())
            {
                if (string.Equals(posted.ContentText, name, StringComparison.OrdinalIgnoreCase) || string.Equals(posted.ContentTitle, name, StringComparison.OrdinalIgnoreCase))
                {
                    if (posted.AutoCancel)
                    {
                        manager.Cancel(id);
                    }
                    posted.ContentIntent?.Send();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pulls a list down to refresh it: the one named, else the first that can be pulled.
        /// </summary>
        public string Pull(string name)
        {
            var screen = current();
            var item = name == null ? screen.Items.FirstOrDefault(i => i.Pull != null) : screen.Find(name, i => i.Pull != null);
            if (item == null)
            {
                return "No list to pull" + (name == null ? "" : " named \"" + name + "\"") + ".\n";
            }
            item.Pull();
            Settle();
            return Show();
        }

        /// <summary>Sets an entry's text, or a time picker's time (HH:MM).</summary>
        public string Type(string name, string text)
        {
            var item = current().Find(name, i => i.Input != null || i.Picker != null);
            if (item == null)
            {
                return "No entry named \"" + name + "\".\n";
            }
            if (item.Picker == null)
            {
                ((Xamarin.Forms.InputView)item.Input).Text = text;
            }
            else if (TimeSpan.TryParseExact(text, @"h\:mm", CultureInfo.InvariantCulture, out var time))
            {
                item.Picker.Time = time;
            }
            else
            {
                return "Not a time (HH:MM): \"" + text + "\".\n";
            }
            Settle();
            return Show();
        }

        /// <summary>A tapped link: a VIEW intent for the URL, handed to the activity.</summary>
        public string Open(string url)
        {
            deliver(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));
            Settle();
            return Show();
        }

        /// <summary>
        /// A new intent for the running activity, which comes to the front with it: paused when in
        /// front, else restarted and started; then the intent; then resumed.
        /// </summary>
        private void deliver(Intent intent)
        {
            if (inFront)
            {
                instrumentation.CallActivityOnPause(activity);
            }
            else
            {
                instrumentation.CallActivityOnRestart(activity);
                instrumentation.CallActivityOnStart(activity);
            }
            instrumentation.CallActivityOnNewIntent(activity, intent);
            instrumentation.CallActivityOnResume(activity);
            inFront = true;
        }

        /// <summary>The Home button: the activity paused and stopped, the app in the background.</summary>
        public string Home()
        {
            if (inFront)
            {
                instrumentation.CallActivityOnPause(activity);
                instrumentation.CallActivityOnStop(activity);
                inFront = false;
            }
            Settle();
            return Show();
        }

        /// <summary>The app's icon in the launcher: the activity restarted, started and resumed.</summary>
        public string Launch()
        {
            if (!inFront)
            {
                instrumentation.CallActivityOnRestart(activity);
                instrumentation.CallActivityOnStart(activity);
                instrumentation.CallActivityOnResume(activity);
                inFront = true;
            }
            Settle();
            return Show();
        }

        /// <summary>
        /// A Firebase message with the data given (KEY=VALUE pairs, values URL-escaped) to the
        /// app's service whose filter takes them, on a worker thread as Google Play services
        /// delivers it.
        /// </summary>
        public string Push(string pairs)
        {
            var data = pairs.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p.Length > 1 ? p[1] : ""));
            var type = application.GetType().Assembly.GetTypes().Single(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions?.Contains("com.google.firebase.MESSAGING_EVENT") == true));
            var service = (FirebaseMessagingService)Activator.CreateInstance(type);
            service.OnCreate();
            var delivered = Task.Run(() => service.OnMessageReceived(new RemoteMessage(data)));
            while (!delivered.IsCompleted)
            {
                Pump(20);
            }
            Settle();
            return Show();
        }

        /// <summary>A system broadcast of the action, through the app's context.</summary>
        public string Broadcast(string action)
        {
            application.SendBroadcast(new Intent(action));
            Settle();
            return Show();
        }

        /// <summary>
        /// Lets the app run for the given seconds (a network answer, a timer), then shows the
        /// screen.
        /// </summary>
        public string Wait(int seconds)
        {
            var end = System.Environment.TickCount64 + seconds * 1000L;
            while (System.Environment.TickCount64 < end)
            {
                Pump(50);
            }
            Settle();
            return Show();
        }

        public string Back()
        {
            if (!inFront)
            {
                // The home screen is in front: the app does not get the back button.
                return Show();
            }
            var dialogs = Dialog.Showing;
            if (dialogs.Count > 0)
            {
                // The back button goes to the dialog on top: it cancels it when it may be cancelled.
                var top = dialogs[dialogs.Count - 1];
                if (top.Cancelable)
                {
                    top.Cancel();
                }
            }
            else
            {
                activity.OnBackPressed();
            }
            Settle();
            return Show();
        }

        public void Quit()
        {
            if (inFront)
            {
                instrumentation.CallActivityOnPause(activity);
                instrumentation.CallActivityOnStop(activity);
            }
            instrumentation.CallActivityOnDestroy(activity);
            application.OnTerminate();
            Settle();
            Looper.MainLooper.Quit();
        }

        /// <summary>Runs one typed line; answers what to print, or null after quit.</summary>
        public string Execute(string line)
        {
            var words = (line ?? "quit").Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return "";
            }
            try
            {
                switch (words[0])
                {
                    case "tap" when words.Length > 1:
                        return Tap(line.Trim().Substring(4).Trim());
                    case "pull":
                        return Pull(words.Length > 1 ? line.Trim().Substring(5).Trim() : null);
                    case "type" when words.Length > 1:
                        return Type(words[1], words.Length > 2 ? words[2] : "");
                    case "open" when words.Length > 1:
                        return Open(words[1]);
                    case "push" when words.Length > 1:
                        return Push(line.Trim().Substring(5));
                    case "broadcast" when words.Length > 1:
                        return Broadcast(words[1]);
                    case "wait" when words.Length > 1 && int.TryParse(words[1], out var seconds):
                        return Wait(seconds);
                    case "back":
                        return Back();
                    case "home":
                        return Home();
                    case "launch":
                        return Launch();
                    case "show":
                        return Show();
                    case "quit":
                        Quit();
                        return null;
                }
                return "Commands: tap NAME, type NAME TEXT, pull [NAME], back, open URL, push KEY=VALUE ..., broadcast ACTION, home, launch, wait N, show, quit\n";
            }
            catch (Exception e)
            {
                return e + "\n";
            }
        }

        /// <summary>Runs the main Looper's messages for up to the given time.</summary>
        public void Pump(int milliseconds)
        {
            try
            {
                Looper.MainLooper.RunPending(milliseconds);
            }
            catch (Exception e)
            {
                errors += e + "\n";
            }
        }

        /// <summary>Runs the main Looper until nothing has run for IdleMilliseconds (at most 30 s).</summary>
        public void Settle()
        {
            var end = System.Environment.TickCount64 + 30000;
            var idleSince = System.Environment.TickCount64;
            while (System.Environment.TickCount64 < end && System.Environment.TickCount64 - idleSince < IdleMilliseconds)
            {
                int ran;
                try
                {
                    ran = Looper.MainLooper.RunPending(50);
                }
                catch (Exception e)
                {
                    errors += e + "\n";
                    ran = 1;
                }
                if (ran > 0)
                {
                    idleSince = System.Environment.TickCount64;
                }
            }
        }
    }
}
