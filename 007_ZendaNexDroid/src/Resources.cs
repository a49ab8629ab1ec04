/*
 * Holds Android style resource IDs, and refreshes the runtime resource ID values before Style's
 * first use.
 */
#pragma warning disable 1591

namespace ZendaNex.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
