/*
 * Keeps one category's display list: items before PlaceholdersIndex hold real content, and every
 * item from there to the end is an empty placeholder view model. The constructor starts with 20
 * placeholders, and AddPlaceholders and AdjustPlaceholders keep a run of them at the tail.
 * AdjustPlaceholders removes that run once no mix folders and no pending loads remain.
 * PendingLoadCount counts the channels still due to report this category and is read and changed
 * through Interlocked. CheckAndNotifyLoadComplete completes Task once that count reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

using ZendaNex.Model;

namespace ZendaNex
{
  public class DorlevikCategoryContext
  {
    const int PLACEHOLDERS_COUNT = 20;

    readonly TaskCompletionSource<DorlevikCategoryContext> tcs = new TaskCompletionSource<DorlevikCategoryContext>();
    int pendingLoadCount;

    public ObservableCollection<DorlevikContentItemViewModel> CategoryContentItems { get; set; } = new ObservableCollection<DorlevikContentItemViewModel>();
    public string Name { get; set; }
    public int Rank { get; set; }
    public DorlevikGroupState State { get; set; }
    public List<ContentItemEx> MixFolders { get; set; } = new List<ContentItemEx>();
    public int LastMixFolderIndex { get; set; } = -1;
    public int PendingLoadCount
    {
      get
      {
        // CompareExchange with the same comparand and value is an atomic read that never changes
        // the field.
        return Interlocked.CompareExchange(ref pendingLoadCount, 0, 0);
      }

      set
      {
        Interlocked.Exchange(ref pendingLoadCount, value);
      }
    }

    public int PlaceholdersIndex { get; set; }
    public int PlaceholdersCount => CategoryContentItems.Count - PlaceholdersIndex;
    public int MinimumItemsCount { get; set; }
    public Task<DorlevikCategoryContext> Task { get => tcs.Task; }
    public VisibleItemsIndexes VisibleItemsIndexes { get; set; } = new VisibleItemsIndexes();

    public DorlevikCategoryContext()
    {
      AddPlaceholders();
    }

    public void AddPendingLoadCount(int value)
    {
      Interlocked.Add(ref pendingLoadCount, value);
    }

    public void CheckAndNotifyLoadComplete()
    {
      if (Interlocked.CompareExchange(ref pendingLoadCount, 0, 0) == 0)
      {
        // TrySetResult lets later calls at zero pass without throwing, and Task completes only
        // once.
        tcs.TrySetResult(this);
      }
    }

    public int AddPlaceholders()
    {
      return addPlaceholders(PLACEHOLDERS_COUNT);
    }

    public int AdjustPlaceholders()
    {
      if (MixFolders.Count == 0 && Interlocked.CompareExchange(ref pendingLoadCount, 0, 0) == 0)
      {
        removeAllPlaceholders();

        return 0;
      }

      // Tops the tail up to 20 placeholders: with 5 left this adds 15, and with 20 or more it adds
      // none.
      int numToAdd = Math.Min(PLACEHOLDERS_COUNT - PlaceholdersCount, PLACEHOLDERS_COUNT);

      return numToAdd <= 0 ? 0 : addPlaceholders(numToAdd);
    }

    int addPlaceholders(int numToAdd)
    {
      if (PlaceholdersCount == 0)
      {
        PlaceholdersIndex = CategoryContentItems.Count;
      }

      for (int i = 0; i < numToAdd; ++i)
      {
        CategoryContentItems.Add(new DorlevikContentItemViewModel());
      }

      return numToAdd;
    }

    void removeAllPlaceholders()
    {
      while (CategoryContentItems.Count > PlaceholdersIndex)
      {
        CategoryContentItems.RemoveAt(CategoryContentItems.Count - 1);
      }
    }

    public TimeSpan LoadTime { get; set; }
  }
}
