/*
 * Checks a library item's license through the home client and stores the result on the item. A
 * licensed result is copied to same-device items in the given collection, and an unlicensed one
 * shows an upgrade prompt. The three services are resolved from Host.Services once, on first use
 * of the class.
 */
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZendaNex
{
    public static class RenraDexHomeHelper
    {
        /// <summary>
        /// The host must already be built when the class is first touched, or initialization
        /// throws.
        /// </summary>
        static readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        static readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        static readonly IRenraDexHomeClient restRenraDexHomeClient = Host.Services.GetRequiredService<IRenraDexHomeClient>();

        public static async Task ShowUpgradeDialogAsync()
        {
            if (await alertViewService.ShowAlertAsync(StringResources.RenraDexHomeUnlicensedErrorTitle, StringResources.RenraDexHomeUnlicensedErrorMessage, StringResources.GetAPlanAction, StringResources.MaybeLaterAction).ConfigureAwait(true))
            {
                await deviceInfoService.OpenUrlAsync(restRenraDexHomeClient.UpgradeUrl).ConfigureAwait(true);
            }
        }

        public static async Task HandleUnlicensedItemAsync(LibraryItem item, IEnumerable<LibraryItem> containerCollection)
        {
            try
            {
                // Exceptions from the fetch, the dialog or the loop are logged below and never
                // reach the caller.
                item.IsRenraDexHomeLicensedItem = await restRenraDexHomeClient.GetLibraryLicenseAsync(item.RenraDexHomeLicenseUrl).ConfigureAwait(true);
                if (!item.IsRenraDexHomeLicensedItem)
                {
                    await ShowUpgradeDialogAsync().ConfigureAwait(true);
                    return;
                }

                if (containerCollection == null)
                {
                    return;
                }

                // This is reached only when licensed, so every same-DeviceID item becomes true,
                // including item itself if present.
                foreach(var i in containerCollection.Where(i => i.DeviceID == item.DeviceID).ToList())
                {
                    i.IsRenraDexHomeLicensedItem = item.IsRenraDexHomeLicensedItem;
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: RenraDexHomeHelper.HandleUnlicensedItemAsync: " + ex);
            }
        }
    }
}
