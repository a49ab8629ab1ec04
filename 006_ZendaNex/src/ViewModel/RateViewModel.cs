using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// The "rate the app" card. Rate takes the number of stars tapped (0 dismisses the card): four
	/// or five stars ask to rate the app in the store, fewer open the feedback page. Either way the
	/// card is not offered again (UserRatedApp).
	/// </summary>
	public class RateViewModel : ViewModelBase
	{
		private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
		private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
		private readonly IAppReview appReviewService = Host.Services.GetRequiredService<IAppReview>();

		private int rating;
		private bool userRatedApp;

		public RateViewModel()
		{
			Rate = new AsyncCommand<int>(rateAsync);
		}

		public ICommand Rate { get; protected set; }

		/// <summary>
		/// The stars tapped last; the card lights that many stars.
		/// </summary>
		public int Rating
		{
			get { return rating; }
			set { SetField(ref rating, value); }
		}

		public bool UserRatedApp
		{
			get { return userRatedApp; }
			set { SetField(ref userRatedApp, value); }
		}

		public override Task InitAsync()
		{
			UserRatedApp = userStoreService.GetUserRatedApp();
			return base.InitAsync();
		}

		public override Task PollAsync(bool showLoading)
		{
			UserRatedApp = userStoreService.GetUserRatedApp();
			return base.PollAsync(showLoading);
		}

		private async Task rateAsync(int stars)
		{
			Rating = stars;

			userStoreService.SetUserRatedApp(true);
			UserRatedApp = true;

			if (stars <= 0)
			{
				return;
			}

			if (stars >= 4)
			{
				var store = Device.RuntimePlatform == Device.iOS ? StringResources.AppStoreIOS :
					Device.RuntimePlatform == Device.UWP ? StringResources.AppStoreUWP : StringResources.AppStoreDroid;
				if (await alertViewService.ShowAlertAsync(StringResources.GoodRateLove,
					string.Format(CultureInfo.CurrentCulture, StringResources.GoodRateHelpUsFormat, store),
					string.Format(CultureInfo.CurrentCulture, StringResources.GoodRateGoToActionFormat, store),
					StringResources.NoThanksAction).ConfigureAwait(true))
				{
					await appReviewService.RequestManualReviewAsync().ConfigureAwait(true);
				}
			}
			else
			{
				await Application.Current.MainPage.Navigation.PushAsync(new HelpFeedbackPage(stars) { BindingContext = Application.Current.BindingContext }, false).ConfigureAwait(true);
			}
		}
	}
}
