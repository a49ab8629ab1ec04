/*
 * Exposes a single, lazily created AbstractAmazonFling implementation for the whole process,
 * obtained from the Xamarin.Forms DependencyService.
 */
namespace ZendaNex
{
    public static class AmazonFlingService
    {
        public static AbstractAmazonFling Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checking again inside the lock keeps two threads that both saw null from
                        // resolving twice. A null result leaves the field empty, so later reads
                        // try again.
                        if (instance == null)
                        {
                            instance = Xamarin.Forms.DependencyService.Get<AbstractAmazonFling>();
                        }

                    }
                }
                return instance;
            }
        }

        private static volatile AbstractAmazonFling instance;
        private static object syncRoot = new object();
    }
}
