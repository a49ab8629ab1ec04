/*
 * Pops pages off the app's main navigation stack for back-button handling. On Android the helpers
 * pop through the main page's INavigationPageController, and on other platforms through its
 * Navigation property. PopToRoot also keeps the root a Main page and syncs the Cloud binding
 * context's selected item. PopToPageBeforePage removes several pages while showing one pop
 * transition. Around that it sets PostLoad.IgnorePoppedEvents and runs the removed pages' popped
 * commands itself.
 */
using ZendaNex.Model;
using ZendaNex.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
	public static class BackButtonHelper
	{
		/// <summary>
		/// Returns null rather than a task when the main page or its navigation is missing, so
		/// callers awaiting it must handle that.
		/// </summary>
		public static Task<Xamarin.Forms.Page> PopPageAsync( bool animated = true)
		{
			if( Device.RuntimePlatform == Device.Android)
			{
				return ( Application.Current.MainPage as INavigationPageController)?.PopAsyncInner( animated, true);
			}
			else
			{
				return Application.Current.MainPage?.Navigation?.PopAsync( animated);
			}
		}

		/// <summary>
		/// Pops only when the given page is still on the stack, so a repeated or stale back click
		/// does nothing. Failures are logged instead of thrown.
		/// </summary>
		public static async Task OnBackClicked( Xamarin.Forms.Page page)
		{
			if( page != null)
			{
				try
				{
					if( Device.RuntimePlatform == Device.Android)
					{
						if( Application.Current.MainPage is INavigationPageController navigationPageController)
						{
							if( navigationPageController.Pages.Contains( page))
							{
								await navigationPageController.PopAsyncInner( false, true).ConfigureAwait( false);
							}
						}
					}
					else if( Application.Current.MainPage?.Navigation?.NavigationStack != null)
					{
						if( Application.Current.MainPage.Navigation.NavigationStack.Contains( page))
						{
							await Application.Current.MainPage.Navigation.PopAsync( false).ConfigureAwait( false);
						}
					}
				}
				catch( Exception ex)
				{
					Logger.Log( $"ERROR: BackButtonHelper.OnBackClicked: {ex}");
				}
			}
		}

		/// <summary>
		/// Expects a non-empty stack and a Cloud binding context.
		/// </summary>
		public static Task PopToRoot()
		{
			var navigation = Application.Current.MainPage.Navigation;
			var firstPage = navigation.NavigationStack[ 0];

			// When the root is not Main, the Cloud selection is moved first. On Android TV it
			// becomes Library, otherwise Content. Then a new Main is inserted beneath the old
			// root, so the pop below lands on Main.
			if( !( firstPage is Main))
			{
				var cloud = Application.Current.BindingContext as Cloud;

				if( DeviceInfoService.Instance.IsAndroidTV)
				{
					if( cloud.SelectedItem != CloudItem.Library)
					{
						cloud.SelectedItem = CloudItem.Library;
					}
				}
				else if( cloud.SelectedItem != CloudItem.Content)
				{
					cloud.SelectedItem = CloudItem.Content;
				}

				navigation.InsertPageBefore( new Main(), firstPage);
			}
			else
			{
				var cloud = Application.Current.BindingContext as Cloud;

				// Already at Main on the Content root, so popping changes nothing visible;
				// refreshing the selection gives the click an effect.
				if( cloud.SelectedItem == CloudItem.Content && cloud.MediaContent.SelectedItemIsRoot)
				{
					cloud.MediaContent.RefreshSelected.Execute( null);
				}
			}

			return navigation.PopToRootAsync( false);
		}

		public static async Task PopToPageBeforePage( Xamarin.Forms.Page page)
		{
			if( page != null)
			{
				var navigation = Application.Current.MainPage.Navigation;
				var navigationStack = navigation.NavigationStack;
				// This holds the top page's index, not the count.
				var navigationStackCount = navigationStack.Count - 1;
				int pageIndex;

				// Searches from the top by reference. It ends at -1 when the page is absent, which
				// falls through to PopToRoot, as does a match at index 0.
				for( pageIndex = navigationStackCount; pageIndex >= 0; pageIndex--)
				{
					if( object.ReferenceEquals( page, navigationStack[ pageIndex]))
					{
						break;
					}
				}

				if( pageIndex > 0)
				{
					// Page at index 1 means only the root remains before it.
					if( pageIndex == 1)
					{
						await navigation.PopToRootAsync().ConfigureAwait( true);
					}
					else if( pageIndex == navigationStackCount)
					{
						await navigation.PopAsync( false).ConfigureAwait( true);
					}
					else
					{
						// Example: with a stack of five (0..4) and the page at 2, pages 3 and 2
						// are removed, then 4 is popped, leaving 0 and 1. The popped commands run
						// for 4, 3, 2 in that order.
						var removedPages = new List<Xamarin.Forms.Page>();

						removedPages.Add( navigationStack[ navigationStackCount]);

						PostLoad.IgnorePoppedEvents = true;

						try
						{
							// Removing downward leaves the lower indices still to be read
							// unshifted.
							for( int index = navigationStackCount - 1; index >= pageIndex; index--)
							{
								var p = navigationStack[ index];

								navigation.RemovePage( p);
								removedPages.Add( p);
							}

							// Only this single pop is animated away, so the removed pages vanish
							// without their own transitions.
							await navigation.PopAsync( false).ConfigureAwait( true);

							foreach( var p in removedPages)
							{
								var commandPage = p as INavigationPageCommands;
								var command = commandPage?.PoppedCommand;

								if( command != null && command.CanExecute( null))
								{
									command.Execute( null);
								}
							}
						}
						finally
						{
							// Reset in finally so a failed pop cannot leave popped events
							// suppressed.
							PostLoad.IgnorePoppedEvents = false;
						}
					}

					return;
				}
			}

			await PopToRoot().ConfigureAwait( true);
		}
	}
}
