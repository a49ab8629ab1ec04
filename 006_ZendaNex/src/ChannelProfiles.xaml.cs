using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex
{
    /// <summary>
    /// Lets the user pick the profile a channel browses with (binding context: a
    /// ChannelProfilesViewModel). Done closes it with a true result once a profile that is not PIN
    /// protected is selected; otherwise the view model's close command tells the user why not.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelProfiles : PopupBase
    {
        public ChannelProfiles()
        {
            InitializeComponent();
        }

        void ProfileTapped(object sender, ItemTappedEventArgs e)
        {
            var context = BindingContext as ChannelProfilesViewModel;
            context?.SetActiveProfileCommand.Execute(e.Item as ChannelProfile);

            // the list shows the view model's selection, which refuses PIN protected profiles
            profilesListView.SelectedItem = context?.SelectedProfile;
        }

        void DoneClicked(object sender, EventArgs e)
        {
            var context = BindingContext as ChannelProfilesViewModel;
            if (context?.SelectedProfile == null || context.SelectedProfile.IsPinProtected)
            {
                context?.CloseCommand.Execute(null);
                return;
            }

            Result = true;
            Close();
        }
    }
}
