/*
 * Declares the private state of this part of the Library view model: initialization flags for
 * local and cloud items, several separate item selections, edit mode, a checked-home-items count,
 * home device status, and per-list search and loading state.
 */
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Net.Http;

namespace ZendaNex.ViewModel
{
    public partial class Library : ViewModelBase
    {
        #region Fields

        private bool localItemsInitialized;
        private bool cloudItemsInitialized;

        private LibraryItem selectedItem;
        private LibraryItem selectedCloudItem;
        private LibraryItem selectedLibraryItem;
        private LibraryItem selectedHomeItem;

        private bool edit;

        private int checkedHomeItemsCount;

        private HomeDeviceStatus homeDeviceStatus;

        #region Search

        /// <summary>
        /// Cloud, local and home searches each keep their own phrase and their own from-search
        /// flag.
        /// </summary>
        private string searchCloudPhrase;
        private string searchLocalPhrase;
        private string searchHomePhrase;

        private bool isFromCloudSearch;
        private bool isFromLocalSearch;
        private bool isFromHomeSearch;

        private bool isSearchLoading;

        private bool selectedItemFromSearchChanging;

        #endregion

        #region Loading home items
        /// <summary>
        /// Home item loading is tracked by a boolean flag and a separate integer count.
        /// </summary>
        private bool isHomeItemsLoading;

        private int homeItemsLoadingCount;

        #endregion
        #endregion
    }
}
