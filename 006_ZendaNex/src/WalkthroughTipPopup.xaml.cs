using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// One walkthrough tip: an optional animation over the tip's text (the landscape text when the
    /// popup is wider than tall) and a button that closes it; UserClosed runs when the user closes
    /// it with that button.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughTipPopup : PopupBase
    {
        string animation;
        FormattedString formattedText;
        FormattedString formattedTextLandscape;
        bool landscape;

        public WalkthroughTipPopup()
        {
            InitializeComponent();
        }

        public Action UserClosed { get; set; }

        /// <summary>
        /// The animation shown above the text; null shows none.
        /// </summary>
        public string Animation
        {
            get { return animation; }
            set
            {
                animation = value;
                animationView.Animation = value;
                animationView.IsVisible = !string.IsNullOrEmpty(value);
                animationView.IsAnimating = animationView.IsVisible;
            }
        }

        public FormattedString FormattedText
        {
            get { return formattedText; }
            set
            {
                formattedText = value;
                updateText();
            }
        }

        public FormattedString FormattedTextLandscape
        {
            get { return formattedTextLandscape; }
            set
            {
                formattedTextLandscape = value;
                updateText();
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            var isLandscape = width > height;
            if (isLandscape != landscape)
            {
                landscape = isLandscape;
                updateText();
            }
        }

        void updateText()
        {
            tipLabel.FormattedText = (landscape ? formattedTextLandscape : null) ?? formattedText;
        }

        void GotItClicked(object sender, EventArgs args)
        {
            UserClosed?.Invoke();

            // Set before Close, so the result is in place on closing.
            Result = true;
            Close();
        }
    }
}
