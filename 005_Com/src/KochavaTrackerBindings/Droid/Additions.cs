/*
 * Declares an empty class in the binding's namespace; none of the imported namespaces are used
 * here.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util;
using Com.Kochava.Base;
using Java.IO;

namespace KochavaTrackerBindings.Droid
{
    /// <summary>
    /// With no access modifier, the class is internal and has no members.
    /// </summary>
    class Additions
    {
    }
}
