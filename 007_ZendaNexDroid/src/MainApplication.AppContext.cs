using Android.Content;

namespace ZendaNex.Droid
{
    public partial class MainApplication
    {
        /// <summary>
        /// The application's context, for the services that need one outside an activity.
        /// </summary>
        public static Context AppContext => Android.App.Application.Context;
    }
}
