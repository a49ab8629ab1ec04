/*
 * Exposes one category context to bindings. ContentItems and Name read straight from the context,
 * and LoadMoreContent runs the action passed in, which the channel view model uses to mix more
 * items into the list.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

namespace ZendaNex
{
  public class UberChannelCategoryViewModel : NotifyPropertyChanged
  {
    readonly DorlevikCategoryContext context;
    bool isLoading;
    readonly ICommand loadMoreContent;
    int visibleItemsCount;
    VisibleItemsIndexes visibleItemsIndexes;

    public UberChannelCategoryViewModel(DorlevikCategoryContext categoryContext, System.Action loadAction)
    {
      context = categoryContext;
      loadMoreContent = new Command(loadAction);
    }

    public async Task WaitForCategoryBrowsingToComplete()
    {
      await Task.CompletedTask.ConfigureAwait(false);
    }

    public DorlevikCategoryContext Context { get => context; }
    public ICommand LoadMoreContent => loadMoreContent;

    public int VisibleItemsCount
    {
      get => visibleItemsCount;

      set
      {
        SetField(ref visibleItemsCount, value);
        // Forwarding the count to MinimumItemsCount makes the next mix fill enough rows to cover
        // the visible items.
        context.MinimumItemsCount = value;
      }
    }

    public VisibleItemsIndexes VisibleItemsIndexes
    {
      get => visibleItemsIndexes;

      set
      {
        SetField(ref visibleItemsIndexes, value);
        // The context keeps the same indexes, so the mix target counts from the first visible
        // item.
        context.VisibleItemsIndexes = value;
      }
    }

    public string Name => context.Name;
    public bool IsSearchCategory { get; set; }
    public ObservableCollection<DorlevikContentItemViewModel> ContentItems => context.CategoryContentItems;

    public bool IsLoading
    {
      get => isLoading;
      set => SetField(ref isLoading, value);
    }

    public DorlevikContentTypeFilter ContentTypeFilter { get; set; }
    public bool IsRefreshing { get; set; }
    public ICommand Refresh { get; set; }
    public bool IsEmpty { get; }

    public async Task CancelSearch()
    {
      await Task.CompletedTask.ConfigureAwait(false);
    }

    public async Task CancelBrowse()
    {
      await Task.CompletedTask.ConfigureAwait(false);
    }

    public void ClearContentItems()
    {
      // ContentItems is the context's own collection, so this removes its loaded items and its
      // placeholders alike.
      ContentItems.Clear();
    }
  }
}
