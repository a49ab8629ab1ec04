/*
 * Holds a fixed cast application Id string and one shared IGoogleCast implementation that the
 * Xamarin.Forms DependencyService resolves on first use.
 */
namespace ZendaNex
{
    public static class GoogleCastService
    {
		public static string Id
		{
			get
			{
				return "YOUR_CAST_APP_ID";
			}
		}

        public static IGoogleCast Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This is the second check of the double-checked lock. If Get yields null,
                        // nothing is cached and each later read locks and asks again.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<IGoogleCast>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile IGoogleCast instance;
        private static object syncRoot = new object();
    }
}
