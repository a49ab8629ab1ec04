using System;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// The support request page: a text editor for the request, sent by the toolbar item the
    /// settings view model adds. While the keyboard is shown, a spacer under the editor keeps the
    /// text above it.
    /// </summary>
    public class SupportRequest : ContentPage
    {
        private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();

        private readonly Editor editor;
        private readonly BoxView keyboardSeparator;

        public SupportRequest()
        {
            Title = StringResources.SupportRequestTitle;
            BackgroundColor = Color.FromHex("#1A1A1A");

            var grid = new Grid { RowSpacing = 0 };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            editor = new Editor
            {
                AutomationId = "SupportRequestContents",
                BackgroundColor = Color.FromHex("#161616"),
                TextColor = Color.White,
                Keyboard = Keyboard.Text,
                Placeholder = StringResources.SupportRequestPlaceholder,
            };
            grid.Children.Add(editor);

            keyboardSeparator = new BoxView { HeightRequest = 0, IsVisible = false, Color = Color.Transparent };
            Grid.SetRow(keyboardSeparator, 1);
            grid.Children.Add(keyboardSeparator);

            Content = grid;
        }

        /// <summary>
        /// The request as typed.
        /// </summary>
        public string SupportRequestContents => editor.Text;

        public void BindKeyboardEvents()
        {
            UnbindKeyboardEvents();
            keyboardHelperService.Shown += KeyboardHelperService_Shown;
            keyboardHelperService.Changing += KeyboardHelperService_Changing;
        }

        public void UnbindKeyboardEvents()
        {
            keyboardHelperService.Shown -= KeyboardHelperService_Shown;
            keyboardHelperService.Changing -= KeyboardHelperService_Changing;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            BindKeyboardEvents();
        }

        protected override void OnDisappearing()
        {
            UnbindKeyboardEvents();
            base.OnDisappearing();
        }

        private void KeyboardHelperService_Shown(object sender, float keyboardHeight)
        {
            keyboardSeparator.HeightRequest = keyboardHeight;
            keyboardSeparator.IsVisible = true;
        }

        private void KeyboardHelperService_Changing(object sender, KeyboardHelperEventArgs args)
        {
            if (!args.Visible)
            {
                keyboardSeparator.HeightRequest = 0;
                keyboardSeparator.IsVisible = false;
            }
        }
    }
}
