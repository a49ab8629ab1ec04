/*
 * Fills in a library item's full details on demand by fetching it again through ILibraryClient. It
 * copies the result onto the same instance the caller holds.
 */
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public sealed class LibraryService : ILibraryService
    {
        readonly ILogger logger;
        readonly ILibraryClient libraryClient;

        public LibraryService(ILogger<LibraryService> logger, ILibraryClient libraryClient)
        {
            this.logger = logger;
            this.libraryClient = libraryClient;
        }

        /// <summary>
        /// For the given item, go to the cloud and retrieve any data that didn't come back in the list API
        /// </summary>
        public async Task LoadItemDetailsAsync(LibraryItem item)
        {
            if (item == null)
            {
                return;
            }
            // A loaded item is skipped, so repeated calls cost one request at most after a
            // success.
            if (item.DetailsLoaded)
            {
                return;
            }
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the item is updated
                // there.
                LibraryItem details = await libraryClient.GetAsync(item.ID).ConfigureAwait(true);
                if (details != null)
                {
                    item.UpdateFromDetails(details);
                    // Set only on a non-null result, so a failed or empty fetch leaves the item
                    // eligible for a retry on the next call.
                    item.DetailsLoaded = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers never see an exception from this
                // method.
                logger.LogError("LoadItemDetailsAsync: ", ex);
            }
        }
    }
}
