// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: holds the Forms
// application, forwards the activity lifecycle to it (start, sleep, resume) and the back button to
// the page in front, and gives a page shown modally its renderer (the registered one, else a plain
// one).
using System;
using Android.OS;
using Android.Runtime;

namespace Xamarin.Forms.Platform.Android
{
    public partial class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private Xamarin.Forms.Application application;
        private bool started;
        private bool paused;

        public FormsAppCompatActivity() { }

        protected FormsAppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The Forms application this activity shows.</summary>
        public Xamarin.Forms.Application FormsApplication => application;

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            subscribeAlerts();
            application.ModalPushed += (s, e) => Platform.CreateRendererWithContext(e.Modal, this);
            application.ModalPopped += (s, e) => Platform.GetRenderer(e.Modal)?.Dispose();
            enablePages();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!started && application != null)
            {
                started = true;
                application.SendStart();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (application != null)
            {
                paused = true;
                application.SendSleep();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (paused && application != null)
            {
                paused = false;
                application.SendResume();
            }
        }

        public override void OnBackPressed()
        {
            var page = application?.MainPage;
            // The back button goes to the page in front: a modal page, which is closed when it does
            // not take it.
            var modals = page?.Navigation.ModalStack;
            if (modals?.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                {
                    page.Navigation.PopModalAsync(false);
                }
                return;
            }
            if (page == null || !page.SendBackButtonPressed())
            {
                base.OnBackPressed();
            }
        }
    }
}
