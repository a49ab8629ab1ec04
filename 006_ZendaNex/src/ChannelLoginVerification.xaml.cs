/*
 * Validates a re-login answer and then runs a channel login for the bound Channel. DoLogin
 * dismisses the keyboard, shows an alert and refocuses the field when the answer is empty,
 * otherwise calls the channel service and reports its result through LoginComplete.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChannelLoginVerification : ContentView
	{
	    /// <summary>
	    /// Resolved in a field initializer, so Host.Services must be ready before this view is
	    /// constructed.
	    /// </summary>
	    private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();
	    private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
	    
	    public ChannelLoginVerification()
		{
			InitializeComponent();
		}

	    public event EventHandler<bool> LoginComplete;
	    
	    public static readonly BindableProperty ChannelProperty = BindableProperty.Create("Channel", typeof(Model.ChannelEx), typeof(ChannelLoginVerification));

        public Model.ChannelEx Channel => (Model.ChannelEx) GetValue(ChannelProperty);

        public async void DoLogin(object sender, EventArgs args)
	    {
	        keyboardHelperService.Dismiss();
	        
	        if (String.IsNullOrEmpty(reLoginAnswer.Text))
	        {
	            // ConfigureAwait(true) resumes on the UI context, which the following Focus call
	            // needs.
	            await alertViewService.ShowAlertAsync(StringResources.LoginErrorTitle, StringResources.ChannelLoginAnswerErrorMessage, StringResources.OkAction).ConfigureAwait(true);
	            reLoginAnswer.Focus();
	            return;
	        }

	        var channel = Channel;
	        // With no Channel bound, DoLogin ends silently and LoginComplete is never raised.
	        if (channel != null)
	        {
	            var channelService = Host.Services.GetRequiredService<IChannelService>();
	            var isSuccessfull = await channelService.PerformChannelLoginAsync(channel, false).ConfigureAwait(true);
	            LoginComplete?.Invoke(this, isSuccessfull);
	        }
	    }
    }
}
