/*
 * Dimension ids get refreshed by the Android runtime before Dimension is first used.
 */
#pragma warning disable 1591

namespace ZendaNex.Droid
{
	public partial class Resource
	{
		
		public partial class Dimension
		{
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
	}
}
