#pragma warning disable 1591

namespace ZendaNex.Droid {
	
	
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f0c0000
			public const int image_share_filepaths = 2132082688;
			
			// aapt resource value: 0x7f0c0001
			public const int network_security_config = 2132082689;
			
			// aapt resource value: 0x7f0c0002
			public const int standalone_badge = 2132082690;
			
			// aapt resource value: 0x7f0c0003
			public const int standalone_badge_gravity_bottom_end = 2132082691;
			
			// aapt resource value: 0x7f0c0004
			public const int standalone_badge_gravity_bottom_start = 2132082692;
			
			// aapt resource value: 0x7f0c0005
			public const int standalone_badge_gravity_top_start = 2132082693;
			
			// aapt resource value: 0x7f0c0006
			public const int standalone_badge_offset = 2132082694;
			
			// aapt resource value: 0x7f0c0007
			public const int xamarin_essentials_fileprovider_file_paths = 2132082695;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
