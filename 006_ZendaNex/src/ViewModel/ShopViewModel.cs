/*
 * Drives the shop screen. Two commands, each run with an activity indicator, open the credits flow
 * or the subscription flow; an unsigned user is asked to sign up first, and the flow stops if they
 * are still not signed in. A user without a subscription goes to the device subscription popup or
 * a learn-more web page, unless trials are enabled and the user uses them. Everyone else is taken
 * to the SubscriptionPage. CreditsDescription combines the products' credits text with the free
 * storage text and is raised again when an account refresh message arrives.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
	public class ShopViewModel : ViewModelBase
	{
		public ShopViewModel(Products productsViewModel)
		{
			this.productsViewModel = productsViewModel;
			ShowProductsInfo = new Command(() => AwaitTaskWithActivityIndicatorAsync(showProductsInfoAsync()));
			ShowSubscriptionInfo = new Command(() => AwaitTaskWithActivityIndicatorAsync(showSubscriptionInfoAsync()));
			MessagingCenter.Subscribe<object>(this, "ZendaNex.AccountRefreshed", x =>
			{
				// Need to update credits description in case 'Date' got updated on the server.
				OnPropertyChanged(nameof(CreditsDescription));
			});
		}

		public Command ShowProductsInfo { get; protected set; }
		public Command ShowSubscriptionInfo { get; protected set; }

		private Products productsViewModel;

		private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
		private readonly IAccountSubscriptionService accountSubscriptionService = Host.Services.GetRequiredService<IAccountSubscriptionService>();
		private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

		public string CreditsDescription
		{
			get
			{
				var creditsDescription = productsViewModel.CreditsDescription;
				var freeStorageDescription = accountService.UserInfo?.FreeStorageDaysText;
				// string.Concat treats a null as empty, so without UserInfo, "12 credits" becomes
				// "12 credits " with a trailing space.
				return string.Concat(creditsDescription, " ", freeStorageDescription);
			}
		}

		private async Task showProductsInfoAsync()
		{
			analyticsEventTrackerService.LogCustomEvent(TrackingEvent.Shop_Credits_Clicked.ToString());
			if (!accountService.SignedIn)
			{
				await RegisterNew.ShowSignUpAsync(RegisterNewContext.ShopCredits).ConfigureAwait(true);
				if (!accountService.SignedIn)
					return;

				analyticsEventTrackerService.LogCustomEvent(TrackingEvent.Shop_Credits_Sign_In_Completed.ToString());
			}
			await productsViewModel.ShowPopupAsync(ProductSet.Consumables).ConfigureAwait(true);
		}

		private async Task showSubscriptionInfoAsync()
		{
			analyticsEventTrackerService.LogCustomEvent(TrackingEvent.Shop_Plans_Clicked.ToString());
			if (!accountService.SignedIn)
			{
				await RegisterNew.ShowSignUpAsync(RegisterNewContext.ShopPlans).ConfigureAwait(true);
				if (!accountService.SignedIn)
					return;

				analyticsEventTrackerService.LogCustomEvent(TrackingEvent.Shop_Plans_Sign_In_Completed.ToString());
			}
			if (accountService.UserInfo?.Subscription == null)
			{
				// A user without a subscription reaches SubscriptionPage only when the options
				// enable trials and the user uses them. Otherwise this branch shows the popup or
				// the web page and returns.
				if (!(Host.Services.GetRequiredService<IOptions<OBEOptions>>().Value.UseTrial && 
					accountService.UserInfo?.UsesTrials == true))
				{
					// The in-app popup is used only when new subscriptions are managed on this
					// device and the store allows subscriptions. Otherwise the learn-more web page
					// opens.
					if (accountService.UserInfo?.NewSubscriptionsAreThisDeviceManaged == true && 
						productsViewModel.CanMakeSubscriptions)
						await productsViewModel.ShowPopupAsync(ProductSet.Subscriptions).ConfigureAwait(true);
					else
						await accountSubscriptionService.OpenSubscriptionWebPageAsync(SubscriptionUrlType.LearnMore).
							ConfigureAwait(true);
					return;
				}
			}
			await Application.Current.MainPage.Navigation.PushAsync(new SubscriptionPage()
			{
				BindingContext = Application.Current.BindingContext,
			}, false).ConfigureAwait(true);
		}
	}
}
