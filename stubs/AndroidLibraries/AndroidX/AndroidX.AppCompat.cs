// Stand-in for AndroidX AppCompat/Fragment/Activity: the activity classes the Forms activity derives from.
using System;
using Android.App;
using Android.Runtime;

namespace AndroidX.Activity
{
    public partial class ComponentActivity : Android.App.Activity
    {
        public ComponentActivity() { }
        protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.AppCompat.View
{
    public abstract partial class ActionMode : Java.Lang.Object
    {
        public abstract void Finish();
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnSupportActionModeStarted(AndroidX.AppCompat.View.ActionMode mode) { }
        public virtual void OnSupportActionModeFinished(AndroidX.AppCompat.View.ActionMode mode) { }
    }

    public partial class AlertDialog : Android.App.AlertDialog
    {
        protected AlertDialog(Android.Content.Context context) : base(context) { }
    }
}
