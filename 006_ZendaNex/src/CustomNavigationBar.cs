using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A navigation bar for pages that draw their own: a back button that runs BackCommand, and the
    /// page Title while IsTitleVisible.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomNavigationBar : ContentView
    {
        public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(
            propertyName: nameof(BackCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(CustomNavigationBar),
            defaultValue: null);

        public ICommand BackCommand
        {
            get { return (ICommand)GetValue(BackCommandProperty); }
            set { SetValue(BackCommandProperty, value); }
        }

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            propertyName: nameof(Title),
            returnType: typeof(string),
            declaringType: typeof(CustomNavigationBar),
            defaultValue: null);

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly BindableProperty IsTitleVisibleProperty = BindableProperty.Create(
            propertyName: nameof(IsTitleVisible),
            returnType: typeof(bool),
            declaringType: typeof(CustomNavigationBar),
            defaultValue: true);

        public bool IsTitleVisible
        {
            get { return (bool)GetValue(IsTitleVisibleProperty); }
            set { SetValue(IsTitleVisibleProperty, value); }
        }

        public CustomNavigationBar()
        {
            var grid = new Grid { Padding = new Thickness(10, 5), ColumnSpacing = 10 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var back = new Button { AutomationId = "Back", Text = "<", BackgroundColor = Color.Transparent, TextColor = Color.White };
            back.SetBinding(Button.CommandProperty, new Binding(nameof(BackCommand), source: this));
            grid.Children.Add(back);

            var title = new Label { TextColor = Color.White, VerticalTextAlignment = TextAlignment.Center, HorizontalTextAlignment = TextAlignment.Center };
            Grid.SetColumn(title, 1);
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            title.SetBinding(IsVisibleProperty, new Binding(nameof(IsTitleVisible), source: this));
            grid.Children.Add(title);

            Content = grid;
        }
    }
}
