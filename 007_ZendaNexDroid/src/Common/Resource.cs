#pragma warning disable 1591

namespace ZendaNex.Droid.Common
{
	/// <summary>
	/// The resource ids of the shared Android library, which are the application's own ids.
	/// </summary>
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int clearText = global::ZendaNex.Droid.Resource.Drawable.clearText;
			public const int listviewfocusableselector = global::ZendaNex.Droid.Resource.Drawable.listviewfocusableselector;
			public const int notificationIcon = global::ZendaNex.Droid.Resource.Drawable.notificationIcon;
		}
		
		public partial class String
		{
			public const int branch_key = global::ZendaNex.Droid.Resource.String.branch_key;
		}
		
		public partial class Style
		{
			public const int AppStyle_Dark = global::ZendaNex.Droid.Resource.Style.AppStyle_Dark;
			public const int EmptyDialog = global::ZendaNex.Droid.Resource.Style.EmptyDialog;
		}
	}
}
#pragma warning restore 1591
