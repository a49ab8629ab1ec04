using Android.Views;

namespace ZendaNex.Droid
{
    public abstract partial class MainActivityBase
    {
        /// <summary>
        /// The activity is a focus change listener; a change of focus needs nothing from it.
        /// </summary>
        public void OnFocusChange(View v, bool hasFocus)
        {
        }
    }
}
