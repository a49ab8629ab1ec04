/*
 * Loads personalized content from several channels and merges it, category by category, into
 * interleaved display lists. RefreshAsync fetches channels and categories and builds one context
 * per browsable channel and one per category. It then starts three workers, each repeatedly
 * logging a channel in or loading one category from one channel. A one-slot semaphore guards the
 * shared dictionaries and states; a worker holds it while choosing and updating, and releases it
 * only around network calls. Folders are mixed round-robin into placeholders once every channel
 * has reported, after ten seconds, or when a category asks for more.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using Microsoft.Extensions.DependencyInjection;

using Nito.AsyncEx;

using ZendaNex.Model;

using Xamarin.Forms;

namespace ZendaNex
{
  public class UberChannelViewModel : DorlevikContent
  {
    /// <summary>
    /// Number of workers that RefreshAsync starts, so at most three logins or category loads are in
    /// flight at once.
    /// </summary>
    const int NUM_PARALLEL_LOAD_TASKS = 3;
    const int EXTRA_MIX_COUNT = 2;
    /// <summary>
    /// How long RefreshAsync waits for all categories before mixing whatever has arrived.
    /// storeAndMixInitialCategoryItems also mixes at once after this much time has passed since the
    /// refresh began.
    /// </summary>
    static readonly TimeSpan LOAD_MIX_TIMEOUT = TimeSpan.FromSeconds(10);

    bool disposedValue;

    readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
    readonly IChannelManagerService channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();
    readonly IRestSettingsService restSettingsService = Host.Services.GetRequiredService<IRestSettingsService>();
    readonly IContentClient contentClient = Host.Services.GetRequiredService<IContentClient>();

    /// <summary>
    /// Used as a lock rather than a throttle: only its holder may read or change channel and
    /// category contexts and their states.
    /// </summary>
    readonly SemaphoreSlim semaphore = new SemaphoreSlim(1);

    readonly ObservableCollection<ChannelEx> channels = new ObservableCollection<ChannelEx>();
    readonly ObservableCollection<UberChannelCategoryViewModel> categories = new ObservableCollection<UberChannelCategoryViewModel>();
    readonly Dictionary<string, DorlevikChannelContext> channelContexts = new Dictionary<string, DorlevikChannelContext>();
    readonly Dictionary<string, DorlevikCategoryContext> categoryContexts = new Dictionary<string, DorlevikCategoryContext>();

    readonly Stopwatch refreshStopwatch = new Stopwatch();

    Task refreshTask = Task.CompletedTask;

    public UberChannelViewModel()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          semaphore.Dispose();
        }

        disposedValue = true;

        base.Dispose(disposing);
      }
    }

    public VisibleItemsIndexes VisibleItemsIndexes { get; set; }
    public bool CanRefresh { get; set; }
    public bool CanRecord { get; set; }

    int getMinimumLoadCount(DorlevikCategoryContext categoryContext)
    {
      // Target count of real items. For example, First 4 and MinimumItemsCount 6 give 4 + 6 + 2 =
      // 12.
      return categoryContext.VisibleItemsIndexes.First + categoryContext.MinimumItemsCount + EXTRA_MIX_COUNT;
    }

    void storeAndMixInitialCategoryItems(DorlevikCategoryContext categoryContext, ContentItemEx categoryFolder)
    {
      // Empty folders never enter MixFolders, so mixCategoryItems can always take children[0].
      if (categoryFolder.Children.Count == 0)
      {
        return;
      }

      categoryContext.MixFolders.Add(categoryFolder);

      // Holding off until every channel has reported lets the first mix interleave all channels.
      // After the timeout, each arriving folder is mixed as soon as it comes in.
      if (refreshStopwatch.Elapsed >= LOAD_MIX_TIMEOUT || categoryContext.PendingLoadCount == 0)
      {
        mixCategoryItems(categoryContext);
      }
    }

    void mixCategoryItems(DorlevikCategoryContext categoryContext)
    {
      // How many more items are needed: a target of 12 with PlaceholdersIndex 9 gives 3. A result
      // of zero or less skips straight to AdjustPlaceholders.
      int numMix = getMinimumLoadCount(categoryContext) - categoryContext.PlaceholdersIndex;

      if (numMix > 0)
      {
        List<ContentItemEx> mixFolders = categoryContext.MixFolders;

        if (mixFolders.Count > 0)
        {
          int numPlaceholders = categoryContext.PlaceholdersCount;

          for (int i = 0; i < numMix; ++i)
          {
            // Round-robin over folders: with three folders and LastMixFolderIndex 2, the next
            // folder is (2 + 1) % 3 = 0.
            int nextFolderIndex = (categoryContext.LastMixFolderIndex + 1) % mixFolders.Count;
            ObservableCollection<IContentItem> children = mixFolders[nextFolderIndex].Children;
            ContentItemEx content = (ContentItemEx)children[0];

            if (numPlaceholders == 0)
            {
              // When the tail has run out of placeholders, a fresh batch of 20 is added before
              // filling continues.
              numPlaceholders = categoryContext.AddPlaceholders();
            }

            if (numPlaceholders > 0)
            {
              // Fills the first placeholder in place rather than inserting, so the collection
              // keeps its length.
              categoryContext.CategoryContentItems[categoryContext.PlaceholdersIndex].ContentItem = content;
              --numPlaceholders;
            }
            else
            {
              categoryContext.CategoryContentItems.Add(new DorlevikContentItemViewModel()
              {
                ContentItem = content
              });
            }

            ++categoryContext.PlaceholdersIndex;
            categoryContext.LastMixFolderIndex = nextFolderIndex;
            children.RemoveAt(0);

            if (children.Count == 0)
            {
              mixFolders.RemoveAt(nextFolderIndex);
              // Removing a folder shifts the later folders down, and stepping back one index keeps
              // the round-robin in order. For example, if B is emptied from A, B, C, the list
              // becomes A, C with the index at 0, so C comes next.
              categoryContext.LastMixFolderIndex -= 1;

              if (mixFolders.Count == 0)
              {
                break;
              }
            }
          }
        }
      }

      // Runs even when nothing was mixed, so the tail is refilled to 20 placeholders, or cleared
      // once nothing more can arrive.
      categoryContext.AdjustPlaceholders();
    }

    /// <summary>
    /// Used when a channel fails: every category still pending for it counts as reported, so each
    /// category's Task can complete without that channel.
    /// </summary>
    void markAllChannelCategoriesAsLoaded(DorlevikChannelContext context)
    {
      foreach (var item in context.CategoriesToLoad)
      {
        // Logins and loads only move names between the two maps, so a name is never in both and
        // Add does not meet an existing key.
        context.CategoriesLoaded.Add(item.Key, item.Value);

        // Categories that a channel returned but that are not in the personalized list have no
        // context and are skipped.
        if (categoryContexts.TryGetValue(item.Key, out DorlevikCategoryContext categoryContext))
        {
          categoryContext.AddPendingLoadCount(-1);
          categoryContext.CheckAndNotifyLoadComplete();
        }
      }

      context.CategoriesToLoad.Clear();
    }

    public override async Task RefreshAsync()
    {
      if (IsLoading)
      {
        return;
      }

      IsLoading = true;

      try
      {
        refreshStopwatch.Restart();

        var channelsTask = channelManagerService.GetChannelsAndLoginInfoAsync();
        var categoriesTask = contentClient.GetPersonalizedCategoriesAsync(restSettingsService.GBLRestUrl);
        await Task.WhenAll(channelsTask, categoriesTask).ConfigureAwait(true);

        IEnumerable<ChannelEx> chans = channelsTask.Result;
        IEnumerable<PersonalizedCategory> cats = categoriesTask.Result;

        channels.Clear();
        categories.Clear();

        // Old contexts are kept by channel ID, so a channel seen before keeps its context object,
        // reset for this refresh.
        var oldChannelContexts = new Dictionary<string, DorlevikChannelContext>(channelContexts);
        channelContexts.Clear();

        foreach (ChannelEx channel in chans.Where(x => x.IsPersonalized))
        {
          // Channels with no root browse mode are still listed but get no context, so they are
          // never logged in or loaded.
          if (channelManagerService.GetChannelRootBrowseMode(channel) != ChannelRootBrowseMode.None)
          {
            // Every category starts as to-load with a null folder. Login fills in the channel's
            // folders, and any name still null is logged as missing when its load runs.
            var categoriesToLoad = cats.ToDictionary(x => x.Name, x => (ContentItemEx)null);
            var categoriesLoadTimes = cats.ToDictionary(x => x.Name, x => TimeSpan.Zero);

            if (!oldChannelContexts.TryGetValue(channel.ID, out DorlevikChannelContext context))
            {
              context = new DorlevikChannelContext
              {
                Channel = channel,
                CategoriesToLoad = categoriesToLoad,
                CategoryLoadTimes = categoriesLoadTimes
              };
            }
            else
            {
              context.Channel = channel;
              context.State = DorlevikChannelState.Initial;
              context.CategoriesToLoad = categoriesToLoad;
              context.CategoriesLoaded.Clear();
              context.CategoryLoadTimes = categoriesLoadTimes;
              context.LoginTime = TimeSpan.Zero;
            }

            channelContexts[channel.ID] = context;
          }

          channels.Add(channel);
        }

        OnPropertyChanged(nameof(HasActiveChannels));

        categoryContexts.Clear();

        int rank = 0;
        foreach (PersonalizedCategory category in cats)
        {
          var categoryContext = new DorlevikCategoryContext
          {
            Name = category.Name,
            Rank = rank++,
            PendingLoadCount = channelContexts.Count,
          };

          categoryContexts.Add(category.Name, categoryContext);

          categories.Add(new UberChannelCategoryViewModel(categoryContext, () =>
          {
            mixCategoryItems(categoryContext);
          }));
        }

        // Three workers each run requestGeneratorAsync until a pass finds nothing to start.
        refreshTask = Task.WhenAll(Enumerable.Range(0, NUM_PARALLEL_LOAD_TASKS).Select(x => Task.Run(requestGeneratorAsync)));

        try
        {
          using (var cts = new CancellationTokenSource())
          {
            cts.CancelAfter(LOAD_MIX_TIMEOUT);

            // Waits until every category has been reported by every channel, and throws once ten
            // seconds have passed.
            await Task.WhenAll(categoryContexts.Values.Select(x => x.Task)).WaitAsync(cts.Token).ConfigureAwait(true);

            log("Loading complete");
          }
        }
        catch
        {
          // Any failure of the wait, including the timeout, mixes whatever has arrived for every
          // category.
          log("Loading mix wait time expired.  Showing available content.");

          foreach (DorlevikCategoryContext categoryContext in categories.Select(x => x.Context))
          {
            mixCategoryItems(categoryContext);
          }
        }
      }
      finally
      {
        // Awaiting the workers here means the timings below are complete, and IsLoading stays true
        // until all loads have ended.
        await refreshTask.ConfigureAwait(true);

        double totalChannelLoginTime = 0;
        double totalChannelLoadTime = 0;
        double totalChannelTime = 0;

        foreach (DorlevikChannelContext context in channelContexts.Values)
        {
          double loginTime = context.LoginTime.TotalMilliseconds;
          double loadTime = context.CategoryLoadTimes.Values.Sum(x => x.TotalMilliseconds);
          double totalTime = loginTime + loadTime;

          log($"Channel Login/Load/Total Time: {context.Channel.ID} {loginTime}/{loadTime}/{totalTime}");

          foreach (KeyValuePair<string, TimeSpan> categoryLoadTime in context.CategoryLoadTimes)
          {
            log($"Channel Category Load Time: {context.Channel.ID} {categoryLoadTime.Key} {categoryLoadTime.Value}");
          }

          totalChannelLoginTime += loginTime;
          totalChannelLoadTime += loadTime;
          totalChannelTime += totalTime;
        }

        int numContexts = channelContexts.Count;
        // These are double divisions, so with no channel contexts the averages come out as NaN
        // rather than throwing.
        double averageChannelLoginTime = totalChannelLoginTime / numContexts;
        double averageChannelLoadTime = totalChannelLoadTime / numContexts;
        double averageChannelTime = totalChannelTime / numContexts;
        log($"Average Channel Login/Load/Total Times: {averageChannelLoginTime}/{averageChannelLoadTime}/{averageChannelTime}");

        foreach (KeyValuePair<string, DorlevikCategoryContext> categoryContext in categoryContexts)
        {
          log($"Category Load Time: {categoryContext.Key} {categoryContext.Value.LoadTime}");
        }

        double averageCategoryLoadTime = totalChannelLoadTime / categoryContexts.Count;
        log($"Average Category Load Time: {averageCategoryLoadTime}");

        log($"Total Refresh Time: {refreshStopwatch.ElapsedMilliseconds}");

        IsLoading = false;
      }
    }

    protected override async Task SearchAsync(string searchTerms)
    {
      await alertViewService.ShowAlertAsync(string.Empty, StringResources.NotImplementedErrorMessage, StringResources.OkAction).ConfigureAwait(true);
    }

    async Task loginChannelAsync(DorlevikChannelContext context)
    {
      // Set while the caller still holds the semaphore, so no other worker picks this channel to
      // log in.
      context.State = DorlevikChannelState.LoggingIn;

      ChannelEx channel = context.Channel;

      try
      {
        // The caller holds the semaphore. Releasing it lets other workers schedule during the
        // network call, and the finally takes it back before any state changes.
        semaphore.Release();

        var sw = Stopwatch.StartNew();

        try
        {
          log($"{channel.ID} Starting");
          IEnumerable<ContentItemEx> contentItems = await getPersonalAsync(channel).ConfigureAwait(false);

          if (contentItems == null)
          {
            throw new Exception("<null>");
          }

          var fullCategoryList = 0;
          var c1 = context.CategoriesLoaded;
          var c2 = context.CategoriesToLoad;

          foreach (ContentItemEx contentItem in contentItems)
          {
            // Each item goes to whichever map already holds its category, so a name stays in only
            // one map. Names outside the personalized list are added to CategoriesToLoad.
            var dd = c1.ContainsKey(contentItem.Category) ? c1 : c2;
            dd[contentItem.Category] = contentItem;
            ++fullCategoryList;
          }

          await Device.InvokeOnMainThreadAsync(() =>
          {
            channel.Children = new ObservableCollection<IContentItem>(contentItems);
          }).ConfigureAwait(false);

          log($"{channel.ID} Complete {fullCategoryList} Categories");
        }
        catch (Exception ex)
        {
          log($"{channel.ID} Errored - {ex}");

          throw;
        }
        finally
        {
          context.LoginTime = sw.Elapsed;
          // Reacquired on success and failure alike, so the state updates below and the caller's
          // final Release stay balanced.
          await semaphore.WaitAsync().ConfigureAwait(false);
        }

        context.State = DorlevikChannelState.Idle;
      }
      catch
      {
        // A failed login marks the channel Errored and counts all of its categories as reported.
        context.State = DorlevikChannelState.Errored;
        markAllChannelCategoriesAsLoaded(context);
      }
    }

    async Task loadCategoryAsync(DorlevikChannelContext channelContext, DorlevikCategoryContext categoryContext)
    {
      // Marking both Loading while the semaphore is held stops other workers from picking this
      // channel or this category.
      channelContext.State = DorlevikChannelState.Loading;

      try
      {
        categoryContext.State = DorlevikGroupState.Loading;

        try
        {
          // Moving the name and decrementing first means a null folder still counts as this
          // channel's report.
          if (channelContext.CategoriesToLoad.TryGetValue(categoryContext.Name, out ContentItemEx categoryFolder))
          {
            channelContext.CategoriesToLoad.Remove(categoryContext.Name);
            channelContext.CategoriesLoaded.Add(categoryContext.Name, categoryFolder);
            categoryContext.AddPendingLoadCount(-1);

            try
            {
              if (categoryFolder != null)
              {
                // Released only for the network call; the finally reacquires it before the caller
                // continues.
                semaphore.Release();
                var sw = Stopwatch.StartNew();

                try
                {
                  log($"{channelContext.Channel.ID} [{categoryContext.Name}] Starting");
                  IEnumerable<ContentItemEx> children = await getChildrenAsync(channelContext.Channel.CDSUrl, categoryFolder.ID).ConfigureAwait(false);

                  if (children != null)
                  {
                    log($"{channelContext.Channel.ID} [{categoryContext.Name}] Complete {children.Count()} Items");

                    const double folderRatio = 1.77777777777777778/*16.0f/9.0f*/;
                    categoryFolder.Children = new ObservableCollection<IContentItem>(children);

                    foreach (ContentItemEx child in children)
                    {
                      child.ImageRatio = folderRatio;
                      child.Parent = categoryFolder;
                      child.Channel = channelContext.Channel;
                    }

                    // Mixing changes CategoryContentItems, so it is posted to the main thread and
                    // may run after CheckAndNotifyLoadComplete below.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                      storeAndMixInitialCategoryItems(categoryContext, categoryFolder);
                    });
                  }
                  else
                  {
                    log($"{channelContext.Channel.ID} [{categoryContext.Name}] Complete <null>");
                  }
                }
                catch (Exception ex)
                {
                  log($"{channelContext.Channel.ID} [{categoryContext.Name}] Errored - {ex.Message}");

                  throw;
                }
                finally
                {
                  var total = sw.Elapsed;
                  // LoadTime adds up times across channels, while CategoryLoadTimes keeps this
                  // channel's time alone.
                  categoryContext.LoadTime += total;
                  channelContext.CategoryLoadTimes[categoryContext.Name] = total;
                  await semaphore.WaitAsync().ConfigureAwait(false);
                }
              }
              else
              {
                log($"{channelContext.Channel.ID} [{categoryContext.Name}] is missing");
              }

              categoryContext.CheckAndNotifyLoadComplete();
            }
            catch
            {
              // On failure the move and the decrement are undone, so the category can be loaded
              // again. For errors other than SessionExpiredException, the outer catch then reports
              // it along with the rest of the channel's categories.
              categoryContext.AddPendingLoadCount(1);
              channelContext.CategoriesLoaded.Remove(categoryContext.Name);
              channelContext.CategoriesToLoad.Add(categoryContext.Name, categoryFolder);

              throw;
            }
          }
        }
        finally
        {
          categoryContext.State = DorlevikGroupState.Idle;
          channelContext.State = DorlevikChannelState.Idle;
        }
      }
      catch (SessionExpiredException)
      {
        // An expired session sends the channel back to Initial, so a worker logs it in again; its
        // categories stay pending.
        channelContext.State = DorlevikChannelState.Initial;
      }
      catch
      {
        channelContext.State = DorlevikChannelState.Errored;
        markAllChannelCategoriesAsLoaded(channelContext);
      }
    }

    async Task<IEnumerable<ContentItemEx>> getPersonalAsync(ChannelEx channel)
    {
      return await channelManagerService.GetPersonalAsync(channel).ConfigureAwait(false);
    }

    async Task<IEnumerable<ContentItemEx>> getChildrenAsync(string cdsUrl, string id)
    {
      return await contentClient.GetChildrenAsync(cdsUrl, id).ConfigureAwait(false);
    }

    async Task<bool> processNextRequestAsync()
    {
      // The semaphore stays held through the choice and the chosen call, except where that call
      // releases it around its network request.
      await semaphore.WaitAsync().ConfigureAwait(false);

      try
      {
        // Categories are taken in rank order, skipping any that are loading. For each, an idle
        // channel that still has it to load is preferred; otherwise any channel not yet logged in
        // is logged in.
        foreach (DorlevikCategoryContext category in categoryContexts.Values.Where(x => x.State == DorlevikGroupState.Initial || x.State == DorlevikGroupState.Idle)
          .OrderBy(x => x.Rank).ThenBy(x => x.State))
        {
          DorlevikChannelContext channel = channelContexts.Values.Where(x => x.State == DorlevikChannelState.Idle && x.CategoriesToLoad.ContainsKey(category.Name)).FirstOrDefault();

          if (channel != null)
          {
            await loadCategoryAsync(channel, category).ConfigureAwait(false);
            return true;
          }

          channel = channelContexts.Values.Where(x => x.State == DorlevikChannelState.Initial).FirstOrDefault();

          if (channel != null)
          {
            await loginChannelAsync(channel).ConfigureAwait(false);
            return true;
          }
        }
      }
      finally
      {
        semaphore.Release();
      }

      // Nothing is runnable right now, so this worker stops, even if loads still running on other
      // workers could later make more work.
      return false;
    }

    async Task requestGeneratorAsync()
    {
      while (await processNextRequestAsync().ConfigureAwait(false)) { }
    }

    void log(string message, [CallerMemberName] string member = "")
    {
      Logger.Log($"INFO: Uber: {member}: {message}");
    }
  }
}
