using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A button that shows an image beside, above or below its text (Orientation). The platform
    /// renderer draws Source (DisabledSource while disabled) at ImageWidthRequest x
    /// ImageHeightRequest; Source is also handed to Button.ImageSource so the image shows wherever
    /// no custom renderer runs.
    /// </summary>
    [DesignTimeVisible(true)]
    public class ImageButton : BaseButton
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            propertyName: nameof(Source),
            returnType: typeof(ImageSource),
            declaringType: typeof(ImageButton),
            defaultValue: null);

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public static readonly BindableProperty DisabledSourceProperty = BindableProperty.Create(
            propertyName: nameof(DisabledSource),
            returnType: typeof(ImageSource),
            declaringType: typeof(ImageButton),
            defaultValue: null);

        public ImageSource DisabledSource
        {
            get { return (ImageSource)GetValue(DisabledSourceProperty); }
            set { SetValue(DisabledSourceProperty, value); }
        }

        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(
            propertyName: nameof(Orientation),
            returnType: typeof(ImageOrientation),
            declaringType: typeof(ImageButton),
            defaultValue: ImageOrientation.ImageToLeft);

        public ImageOrientation Orientation
        {
            get { return (ImageOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create(
            propertyName: nameof(ImageWidthRequest),
            returnType: typeof(int),
            declaringType: typeof(ImageButton),
            defaultValue: -1);

        public int ImageWidthRequest
        {
            get { return (int)GetValue(ImageWidthRequestProperty); }
            set { SetValue(ImageWidthRequestProperty, value); }
        }

        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create(
            propertyName: nameof(ImageHeightRequest),
            returnType: typeof(int),
            declaringType: typeof(ImageButton),
            defaultValue: -1);

        public int ImageHeightRequest
        {
            get { return (int)GetValue(ImageHeightRequestProperty); }
            set { SetValue(ImageHeightRequestProperty, value); }
        }

        public static readonly BindableProperty ImageLeftOffsetProperty = BindableProperty.Create(
            propertyName: nameof(ImageLeftOffset),
            returnType: typeof(double),
            declaringType: typeof(ImageButton),
            defaultValue: 0.0);

        public double ImageLeftOffset
        {
            get { return (double)GetValue(ImageLeftOffsetProperty); }
            set { SetValue(ImageLeftOffsetProperty, value); }
        }

        public static readonly BindableProperty ColorFilterProperty = BindableProperty.Create(
            propertyName: nameof(ColorFilter),
            returnType: typeof(Color),
            declaringType: typeof(ImageButton),
            defaultValue: Color.Default);

        public Color ColorFilter
        {
            get { return (Color)GetValue(ColorFilterProperty); }
            set { SetValue(ColorFilterProperty, value); }
        }

        public static readonly BindableProperty AllowCacheProperty = BindableProperty.Create(
            propertyName: nameof(AllowCache),
            returnType: typeof(bool),
            declaringType: typeof(ImageButton),
            defaultValue: false);

        public bool AllowCache
        {
            get { return (bool)GetValue(AllowCacheProperty); }
            set { SetValue(AllowCacheProperty, value); }
        }

        public static readonly BindableProperty AllCapsProperty = BindableProperty.Create(
            propertyName: nameof(AllCaps),
            returnType: typeof(bool),
            declaringType: typeof(ImageButton),
            defaultValue: false);

        public bool AllCaps
        {
            get { return (bool)GetValue(AllCapsProperty); }
            set { SetValue(AllCapsProperty, value); }
        }

        public static readonly BindableProperty BoldTextProperty = BindableProperty.Create(
            propertyName: nameof(BoldText),
            returnType: typeof(string),
            declaringType: typeof(ImageButton),
            defaultValue: null);

        public string BoldText
        {
            get { return (string)GetValue(BoldTextProperty); }
            set { SetValue(BoldTextProperty, value); }
        }

        public static readonly BindableProperty ContentMarginProperty = BindableProperty.Create(
            propertyName: nameof(ContentMargin),
            returnType: typeof(Thickness),
            declaringType: typeof(ImageButton),
            defaultValue: default(Thickness));

        public Thickness ContentMargin
        {
            get { return (Thickness)GetValue(ContentMarginProperty); }
            set { SetValue(ContentMarginProperty, value); }
        }

        public static readonly BindableProperty ChangeAlphaOnTouchProperty = BindableProperty.Create(
            propertyName: nameof(ChangeAlphaOnTouch),
            returnType: typeof(bool),
            declaringType: typeof(ImageButton),
            defaultValue: false);

        /// <summary>
        /// When set, the platform button fades while it is pressed.
        /// </summary>
        public bool ChangeAlphaOnTouch
        {
            get { return (bool)GetValue(ChangeAlphaOnTouchProperty); }
            set { SetValue(ChangeAlphaOnTouchProperty, value); }
        }

        /// <summary>
        /// Raised by the platform button on every touch.
        /// </summary>
        public event EventHandler Touch;

        public void RaiseTouch()
        {
            Touch?.Invoke(this, EventArgs.Empty);
        }

        public ImageButton()
        {
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == SourceProperty.PropertyName ||
                    e.PropertyName == DisabledSourceProperty.PropertyName ||
                    e.PropertyName == IsEnabledProperty.PropertyName)
                {
                    ImageSource = IsEnabled ? Source : (DisabledSource ?? Source);
                }
            };
        }
    }
}
