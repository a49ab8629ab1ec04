#pragma warning disable 1591

namespace ZendaNex.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f080000
			public const int clearText = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int icon = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int listviewfocusableselector = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int notificationIcon = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int selectorBackgroundNoColor = 2131230724;
			
			private Drawable()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f130000
			public const int branch_key = 2131951616;
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f140000
			public const int AppStyle_Dark = 2132017152;
			
			// aapt resource value: 0x7f140001
			public const int EmptyDialog = 2132017153;
			
			// aapt resource value: 0x7f140002
			public const int Theme_Splash = 2132017154;
		}
	}
}
#pragma warning restore 1591
