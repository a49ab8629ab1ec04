using System;
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A list view whose platform renderer can turn off bouncing and scroll to a row
    /// (ScrollToPosition, smoothly unless UseSmoothScroll is false). SelectedCommand runs with the
    /// tapped item.
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomListView : BaseListView
    {
        public static readonly BindableProperty DisableBounceProperty = BindableProperty.Create(
            propertyName: nameof(DisableBounce),
            returnType: typeof(bool),
            declaringType: typeof(CustomListView),
            defaultValue: false);

        public bool DisableBounce
        {
            get { return (bool)GetValue(DisableBounceProperty); }
            set { SetValue(DisableBounceProperty, value); }
        }

        public static readonly BindableProperty UseSmoothScrollProperty = BindableProperty.Create(
            propertyName: nameof(UseSmoothScroll),
            returnType: typeof(bool),
            declaringType: typeof(CustomListView),
            defaultValue: true);

        public bool UseSmoothScroll
        {
            get { return (bool)GetValue(UseSmoothScrollProperty); }
            set { SetValue(UseSmoothScrollProperty, value); }
        }

        public static readonly BindableProperty SelectedCommandProperty = BindableProperty.Create(
            propertyName: nameof(SelectedCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(CustomListView),
            defaultValue: null);

        public ICommand SelectedCommand
        {
            get { return (ICommand)GetValue(SelectedCommandProperty); }
            set { SetValue(SelectedCommandProperty, value); }
        }

        public static readonly BindableProperty CanEditRowProperty = BindableProperty.Create(
            propertyName: "CanEditRow",
            returnType: typeof(bool),
            declaringType: typeof(CustomListView),
            defaultValue: false);

        public static readonly BindableProperty MaxHeightRequestProperty = BindableProperty.Create(
            propertyName: nameof(MaxHeightRequest),
            returnType: typeof(double),
            declaringType: typeof(CustomListView),
            defaultValue: -1.0);

        public double MaxHeightRequest
        {
            get { return (double)GetValue(MaxHeightRequestProperty); }
            set { SetValue(MaxHeightRequestProperty, value); }
        }

        public event EventHandler<int> ScrollToPosition;

        /// <summary>
        /// Asks the platform list to scroll to the row at this position.
        /// </summary>
        public void RaiseScrollToPosition(int position)
        {
            ScrollToPosition?.Invoke(this, position);
        }

        /// <summary>
        /// Scrolls to this item's row, bringing it to the top, without animation.
        /// </summary>
        public void ScrollTo(object item)
        {
            ScrollTo(item, Xamarin.Forms.ScrollToPosition.Start, false);
        }

        /// <summary>
        /// Closes a row's context menu (its actions) left open on the screen.
        /// </summary>
        public void CloseContextMenu()
        {
            Host.Services.GetRequiredService<IAppContext>().CloseContextMenu();
        }

        public CustomListView()
            : this(ListViewCachingStrategy.RetainElement)
        {
        }

        public CustomListView(ListViewCachingStrategy cachingStrategy)
            : base(cachingStrategy)
        {
            ItemTapped += (s, e) =>
            {
                var command = SelectedCommand;
                if (command != null && command.CanExecute(e.Item))
                {
                    command.Execute(e.Item);
                }
            };
        }

        /// <summary>
        /// Scrolls to the item; a failure is logged under the caller's name (context) and not
        /// thrown, so a list that changed meanwhile does not break the caller.
        /// </summary>
        public void ScrollTo(object item, Xamarin.Forms.ScrollToPosition position, bool animated, string context)
        {
            try
            {
                ScrollTo(item, position, animated);
            }
            catch (Exception e)
            {
                Logger.Log($"WARNING: {context}.ScrollTo: " + e.Message);
            }
        }

        /// <summary>
        /// A MaxHeightRequest of zero or more caps the height the list asks for.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = base.OnMeasure(widthConstraint, heightConstraint);
            if (MaxHeightRequest >= 0 && size.Request.Height > MaxHeightRequest)
            {
                size = new SizeRequest(new Size(size.Request.Width, MaxHeightRequest), size.Minimum);
            }
            return size;
        }
    }
}
