/*
 * Implements a reusable XAML button view whose look is driven by bindable properties and whose
 * click both raises Clicked and runs a bound ICommand. Most look-related properties push each new
 * value straight into a named inner element (mainGrid, mainStack, mainLabel, imageSource,
 * underlineBox) through a propertyChanging callback. Their default value creators write the
 * default into that same element when the value is first needed. Other properties, such as the
 * focus neighbour IDs, the active flag and the image source strings, only store values for
 * bindings to read. On Android TV, D-pad focus changes from baseGrid are relayed out through
 * DpadFocusChanged, and RequestFocus also forwards to baseGrid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomButton : ContentView, IBaseNavigation
    {
        /// <summary>
        /// Carries the hasFocus flag as its argument. The only invocation is inside
        /// RaiseDpadFocusChanged, which always passes this control as the sender.
        /// </summary>
        public event EventHandler<bool> DpadFocusChanged;
        /// <summary>
        /// Raised by onClicked. The constructor subscribes the command runner before any outside
        /// code can attach, so ButtonCommand executes before external handlers. If the command
        /// throws, handlers attached later do not run.
        /// </summary>
        public event EventHandler Clicked;

        /// <summary>
        /// Field initializers run before the constructor body, so the service is resolved while the
        /// control is being created. GetRequiredService throws InvalidOperationException if
        /// IDeviceInfo isn't registered, so the container must be set up before any CustomButton is
        /// built, including one built from XAML.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        /// <summary>
        /// Public so code outside the control can report a focus change. The null-conditional
        /// invoke makes it a no-op when nobody has subscribed.
        /// </summary>
        public void RaiseDpadFocusChanged(bool hasFocus)
        {
            // Passes this as the sender, so subscribers see the CustomButton rather than whichever
            // element noticed the focus change.
            DpadFocusChanged?.Invoke(this, hasFocus);
        }

        public CustomButton()
        {
            // Must come first: it creates baseGrid and the other named elements, which the focus
            // subscription below and every property callback dereference.
            InitializeComponent();
            // The handler reads ButtonCommand and ButtonCommandParameter at click time, not at
            // construction. A command or parameter bound or changed later therefore takes effect
            // on the next click.
            Clicked += (s, e) => // Raise Command from control Executable EventHandler
            {
                // With no command bound, a click only reaches the other Clicked handlers.
                // CanExecute is asked on every click with the current parameter; when it returns
                // false, Execute is skipped but Clicked has still been raised.
                if (ButtonCommand != null && ButtonCommand.CanExecute(ButtonCommandParameter))
                {
                    ButtonCommand.Execute(ButtonCommandParameter);
                }
            };
            // The device check runs once, at construction. On other devices baseGrid's focus event
            // is not relayed, and DpadFocusChanged fires only if RaiseDpadFocusChanged is called
            // directly.
            if (deviceInfoService.IsAndroidTV)
            {
                // The relay passes hasFocus through unchanged and re-raises it with this control
                // as the sender. It only forwards the flag and does not touch IsDpadFocused or any
                // other property.
                baseGrid.DpadFocusChanged += (object sender, bool hasFocus) =>
                {
                    RaiseDpadFocusChanged(hasFocus);
                };
            }
        }
        #region "Properties"
        /// <summary>
        /// Holds an int with default -1, and no callback is attached in this class. Any effect
        /// comes from bindings or code that reads it. The four NextFocus properties below hold ints
        /// of the same type with the same -1 default.
        /// </summary>
        public static readonly BindableProperty IDProperty = BindableProperty.Create("ID",
                                                              typeof(Int32),
                                                              typeof(CustomButton),
                                                              -1,
                                                              BindingMode.OneWay
                                                              );

        public int ID
        {
            set { SetValue(IDProperty, value); }
            get { return (int)GetValue(IDProperty); }
        }

        /// <summary>
        /// Stored value only, default -1, OneWay, with no callback here. NextFocusUp,
        /// NextFocusRight and NextFocusLeft follow exactly the same pattern.
        /// </summary>
        public static readonly BindableProperty NextFocusDownProperty = BindableProperty.Create("NextFocusDown",
                                                              typeof(Int32),
                                                              typeof(CustomButton),
                                                              -1
                                                              , BindingMode.OneWay
                                                              );

        public int NextFocusDown
        {
            set { SetValue(NextFocusDownProperty, value); }
            get { return (int)GetValue(NextFocusDownProperty); }
        }

        /// <summary>
        /// Same shape as NextFocusDown: an int defaulting to -1, with nothing in this class
        /// reacting to changes.
        /// </summary>
        public static readonly BindableProperty NextFocusUpProperty = BindableProperty.Create("NextFocusUp",
                                                              typeof(Int32),
                                                              typeof(CustomButton),
                                                              -1,
                                                              BindingMode.OneWay
                                                              );

        public int NextFocusUp
        {
            set { SetValue(NextFocusUpProperty, value); }
            get { return (int)GetValue(NextFocusUpProperty); }
        }

        /// <summary>
        /// Same shape as the other focus-neighbour properties, with default -1 and no callback.
        /// </summary>
        public static readonly BindableProperty NextFocusRightProperty = BindableProperty.Create("NextFocusRight",
                                                      typeof(Int32),
                                                      typeof(CustomButton),
                                                      -1,
                                                      BindingMode.OneWay
                                                      );

        public int NextFocusRight
        {
            set { SetValue(NextFocusRightProperty, value); }
            get { return (int)GetValue(NextFocusRightProperty); }
        }

        /// <summary>
        /// Last of the four focus-neighbour properties, again an int defaulting to -1 that this
        /// class never reads.
        /// </summary>
        public static readonly BindableProperty NextFocusLeftProperty = BindableProperty.Create("NextFocusLeft",
                                                              typeof(Int32),
                                                              typeof(CustomButton),
                                                              -1,
                                                              BindingMode.OneWay
                                                              );

        public int NextFocusLeft
        {
            set { SetValue(NextFocusLeftProperty, value); }
            get { return (int)GetValue(NextFocusLeftProperty); }
        }

        /// <summary>
        /// Defaults to false and is only stored. The constructor's Android TV relay does not
        /// consult it, so focus changes are forwarded whatever its value.
        /// </summary>
        public static readonly BindableProperty AllowDpadFocusProperty = BindableProperty.Create("AllowDpadFocus",
                                                              typeof(Boolean),
                                                              typeof(CustomButton),
                                                              false,
                                                              BindingMode.OneWay
                                                              );

        public bool AllowDpadFocus
        {
            set { SetValue(AllowDpadFocusProperty, value); }
            get { return (bool)GetValue(AllowDpadFocusProperty); }
        }

        /// <summary>
        /// Defaults to false. Nothing in this class sets it, including the focus relay, so it
        /// changes only through bindings or outside code.
        /// </summary>
        public static readonly BindableProperty IsDpadFocusedProperty = BindableProperty.Create("IsDpadFocused",
          typeof(Boolean),
          typeof(CustomButton),
          false,
          BindingMode.OneWay
          );

        public bool IsDpadFocused
        {
            set { SetValue(IsDpadFocusedProperty, value); }
            get { return (bool)GetValue(IsDpadFocusedProperty); }
        }

        /// <summary>
        /// Defaults to true and has no callback. Unlike ImageWidthRequest, it is not pushed into
        /// imageSource by this class.
        /// </summary>
        public static readonly BindableProperty IsImageVisibleProperty = BindableProperty.Create(
            "IsImageVisible",
            typeof(bool),
            typeof(CustomButton),
            true,
            BindingMode.OneWay
        );

        public bool IsImageVisible
        {
            set { SetValue(IsImageVisibleProperty, value); }
            get { return (bool)GetValue(IsImageVisibleProperty); }
        }

        /// <summary>
        /// The default Thickness(0, 2, 0, 0) means left 0, top 2, right 0 and bottom 0, giving a
        /// two-unit top offset. No callback applies it to an element here.
        /// </summary>
        public static readonly BindableProperty ImageMarginProperty = BindableProperty.Create(
          "ImageMargin",
          typeof(Thickness),
          typeof(CustomButton),
          new Thickness(0, 2, 0, 0),
          BindingMode.OneWay
        );

        public Thickness ImageMargin
        {
            set { SetValue(ImageMarginProperty, value); }
            get { return (Thickness)GetValue(ImageMarginProperty); }
        }



        /// <summary>
        /// Read only inside the Clicked handler set up in the constructor. Its null default means
        /// clicks just raise Clicked.
        /// </summary>
        public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create
                                                                            (
                                                                             "ButtonCommand",
                                                                             typeof(ICommand),
                                                                             typeof(CustomButton),
                                                                             null,
                                                                             BindingMode.OneWay
                                                                             );
        /// <summary>
        /// This is the command that should executed
        /// </summary>
        public ICommand ButtonCommand
        {
            set { SetValue(ButtonCommandProperty, value); }
            get { return (ICommand)GetValue(ButtonCommandProperty); }
        }

        /// <summary>
        /// Forwards the request to baseGrid and passes the timeout through unchanged, with 1000 as
        /// the default. The null-conditional makes the call a no-op if baseGrid hasn't been
        /// created.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            baseGrid?.RequestFocus(timeout);
        }

        /// <summary>
        /// The same value is passed to both CanExecute and Execute on each click. The null default
        /// means the command receives null unless something is bound.
        /// </summary>
        public static readonly BindableProperty ButtonCommandParameterProperty = BindableProperty.Create
                                                                           (
                                                                            "ButtonCommandParameter",
                                                                            typeof(object),
                                                                            typeof(CustomButton),
                                                                            null,
                                                                            BindingMode.OneWay
                                                                            );
        /// <summary>
        /// This is the parameter for the command that should execute
        /// </summary>
        public object ButtonCommandParameter
        {
            set { SetValue(ButtonCommandParameterProperty, value); }
            get { return GetValue(ButtonCommandParameterProperty); }
        }

        /// <summary>
        /// Mirrors its value into mainGrid.WidthRequest rather than into this ContentView's own
        /// WidthRequest. In Xamarin.Forms, -1 means no explicit size request. propertyChanging runs
        /// before the new value is stored, so mainGrid is already updated when PropertyChanged
        /// listeners hear of the change.
        /// </summary>
        public static readonly BindableProperty WidthRequestControlProperty = BindableProperty.Create
                                                                      (
                                                                       "WidthRequestControl",
                                                                       typeof(double),
                                                                       typeof(CustomButton),
                                                                       -1.0,
                                                                       BindingMode.OneWay,
                                                                       defaultValueCreator: (bindable) =>
                                                                       {
                                                                           // The creator runs per instance when the value is
                                                                           // first needed and writes -1 into mainGrid. This
                                                                           // keeps the inner element in step even when the
                                                                           // property is never set. It dereferences mainGrid,
                                                                           // so it would throw if triggered before
                                                                           // InitializeComponent.
                                                                           double vDefaultValue = -1.0;
                                                                           ((CustomButton)bindable).mainGrid.WidthRequest = vDefaultValue;
                                                                           // Returns the same -1.0 as the declared default, so
                                                                           // the instance value and
                                                                           // BindableProperty.DefaultValue agree.
                                                                           return vDefaultValue;
                                                                       },
                                                                       propertyChanging: (bindable, oldValue, newValue) =>
                                                                       {
                                                                           ((CustomButton)bindable).mainGrid.WidthRequest = (double)newValue;
                                                                       }
                                                                       );


        /// <summary>
        /// Example: setting 200 first runs propertyChanging, which sets mainGrid.WidthRequest to
        /// 200, and then the property stores 200. The (double) unbox in the callback works because
        /// the setter always passes a double.
        /// </summary>
        public double WidthRequestControl
        {
            set { SetValue(WidthRequestControlProperty, value); }
            get { return (double)GetValue(WidthRequestControlProperty); }
        }


        /// <summary>
        /// Same pattern as WidthRequestControl, applied to mainGrid.HeightRequest, with -1 meaning
        /// no explicit height.
        /// </summary>
        public static readonly BindableProperty HeightRequestControlProperty = BindableProperty.Create
                                                                               (
                                                                                "HeightRequestControl",
                                                                                typeof(double),
                                                                                typeof(CustomButton),
                                                                                -1.0,
                                                                                BindingMode.OneWay,
                                                                                defaultValueCreator: (bindable) =>
                                                                                {
                                                                                    // Writes the -1 default into mainGrid.HeightRequest
                                                                                    // when the value is first needed. Like the width
                                                                                    // creator, it relies on mainGrid already existing.
                                                                                    double vDefaultValue = -1.0;
                                                                                    ((CustomButton)bindable).mainGrid.HeightRequest = vDefaultValue;
                                                                                    return vDefaultValue;
                                                                                },
                                                                                propertyChanging: (bindable, oldValue, newValue) =>
                                                                                {
                                                                                    ((CustomButton)bindable).mainGrid.HeightRequest = (double)newValue;
                                                                                }
                                                                                );
        /// <summary>
        /// Example: setting 48 sets mainGrid.HeightRequest to 48 before the property itself stores
        /// 48.
        /// </summary>
        public double HeightRequestControl
        {
            set { SetValue(HeightRequestControlProperty, value); }
            get { return (double)GetValue(HeightRequestControlProperty); }
        }


        /// <summary>
        /// Mirrors into mainStack.Spacing. The default is 0.0, so once the creator runs, the
        /// stack's spacing is 0 rather than whatever it was declared with.
        /// </summary>
        public static readonly BindableProperty ElementsSpacingProperty = BindableProperty.Create
                                                                       (
                                                                        "ElementsSpacing",
                                                                        typeof(double),
                                                                        typeof(CustomButton),
                                                                        0.0,
                                                                        BindingMode.OneWay,
                                                                        defaultValueCreator: (bindable) =>
                                                                        {
                                                                            // Writes 0 into mainStack.Spacing when the value is
                                                                            // first needed, so the spacing agrees with the
                                                                            // property's reported default.
                                                                            double vDefaultValue = 0.0;
                                                                            ((CustomButton)bindable).mainStack.Spacing = vDefaultValue;
                                                                            return vDefaultValue;
                                                                        },
                                                                        propertyChanging: (bindable, oldValue, newValue) =>
                                                                        {
                                                                            ((CustomButton)bindable).mainStack.Spacing = (double)newValue;
                                                                        }
                                                                        );
        /// <summary>
        /// Example: setting 8 sets mainStack.Spacing to 8 through propertyChanging, and then the
        /// property stores 8.
        /// </summary>
        public double ElementsSpacing
        {
            set { SetValue(ElementsSpacingProperty, value); }
            get { return (double)GetValue(ElementsSpacingProperty); }
        }

        /// <summary>
        /// Colours mainGrid, not this ContentView; the inherited BackgroundColor stays separate and
        /// can be set independently.
        /// </summary>
        public static readonly BindableProperty BackgroundColorControlProperty = BindableProperty.Create
                                                              (
                                                               "BackgroundColorControl",
                                                               typeof(Color),
                                                               typeof(CustomButton),
                                                               Color.Transparent,
                                                               BindingMode.OneWay,
                                                               defaultValueCreator: (bindable) =>
                                                               {
                                                                   // The Transparent default is written into
                                                                   // mainGrid.BackgroundColor on first use, so the
                                                                   // inner grid shows no fill unless this property is
                                                                   // set.
                                                                   Color vDefaultValue = Color.Transparent;
                                                                   ((CustomButton)bindable).mainGrid.BackgroundColor = vDefaultValue;
                                                                   return vDefaultValue;
                                                               },
                                                               propertyChanging: (bindable, oldValue, newValue) =>
                                                               {
                                                                   ((CustomButton)bindable).mainGrid.BackgroundColor = (Color)newValue;
                                                               }
                                                               );
        public Color BackgroundColorControl
        {
            set { SetValue(BackgroundColorControlProperty, value); }
            get { return (Color)GetValue(BackgroundColorControlProperty); }
        }


        /// <summary>
        /// A plain stored string with no callback. This class does not itself choose between the
        /// active and inactive strings based on IsActive; that choice happens only wherever
        /// bindings use them.
        /// </summary>
        public static readonly BindableProperty ImageSourceActiveTextProperty = BindableProperty.Create
                                                              (
                                                               "ImageSourceActiveText",
                                                               typeof(string),
                                                               typeof(CustomButton),
                                                               null,
                                                               BindingMode.OneWay
                                                               );
        public string ImageSourceActiveText
        {
            set { SetValue(ImageSourceActiveTextProperty, value); }
            get { return (string)GetValue(ImageSourceActiveTextProperty); }
        }


        /// <summary>
        /// Counterpart of ImageSourceActiveText: a null-default string that this class only stores.
        /// </summary>
        public static readonly BindableProperty ImageSourceInactiveTextProperty = BindableProperty.Create
                                                              (
                                                               "ImageSourceInactiveText",
                                                               typeof(string),
                                                               typeof(CustomButton),
                                                               null,
                                                               BindingMode.OneWay
                                                               );
        public string ImageSourceInactiveText
        {
            set { SetValue(ImageSourceInactiveTextProperty, value); }
            get { return (string)GetValue(ImageSourceInactiveTextProperty); }
        }


        /// <summary>
        /// Mirrors into imageSource.WidthRequest, with -1 meaning no explicit width, in the same
        /// way as the grid size properties.
        /// </summary>
        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create
                                                              (
                                                               "ImageWidthRequest",
                                                               typeof(double),
                                                               typeof(CustomButton),
                                                               -1.0,
                                                               BindingMode.OneWay,
                                                               defaultValueCreator: (bindable) =>
                                                               {
                                                                   // Writes the -1 default into imageSource when the
                                                                   // value is first needed. It relies on
                                                                   // InitializeComponent having created imageSource.
                                                                   double vDefaultValue = -1.0;
                                                                   ((CustomButton)bindable).imageSource.WidthRequest = vDefaultValue;
                                                                   return vDefaultValue;
                                                               },
                                                               propertyChanging: (bindable, oldValue, newValue) =>
                                                               {
                                                                   ((CustomButton)bindable).imageSource.WidthRequest = (double)newValue;
                                                               }
                                                               );
        public double ImageWidthRequest
        {
            set { SetValue(ImageWidthRequestProperty, value); }
            get { return (double)GetValue(ImageWidthRequestProperty); }
        }

        /// <summary>
        /// Height counterpart of ImageWidthRequest, mirrored into imageSource.HeightRequest.
        /// </summary>
        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create
                                                            (
                                                             "ImageHeightRequest",
                                                             typeof(double),
                                                             typeof(CustomButton),
                                                             -1.0,
                                                             BindingMode.OneWay,
                                                            defaultValueCreator: (bindable) =>
                                                            {
                                                                // Writes the -1 default into
                                                                // imageSource.HeightRequest when the value is first
                                                                // needed.
                                                                double vDefaultValue = -1.0;
                                                                ((CustomButton)bindable).imageSource.HeightRequest = vDefaultValue;
                                                                return vDefaultValue;
                                                            },
                                                            propertyChanging: (bindable, oldValue, newValue) =>
                                                            {
                                                                ((CustomButton)bindable).imageSource.HeightRequest = (double)newValue;
                                                            }
                                                             );

        public double ImageHeightRequest
        {
            set { SetValue(ImageHeightRequestProperty, value); }
            get { return (double)GetValue(ImageHeightRequestProperty); }
        }

        /// <summary>
        /// Mirrors into mainLabel.Text. The cast in propertyChanging accepts null, so clearing the
        /// property also clears the label.
        /// </summary>
        public static readonly BindableProperty TextValueProperty = BindableProperty.Create
                                                              (
                                                               "TextValue",
                                                               typeof(string),
                                                               typeof(CustomButton),
                                                               null,
                                                               BindingMode.OneWay,
                                                               defaultValueCreator: (bindable) =>
                                                               {
                                                                   // Writes null into mainLabel.Text when the value is
                                                                   // first needed, replacing any text the label already
                                                                   // had.
                                                                   string vDefaultValue = null;
                                                                   ((CustomButton)bindable).mainLabel.Text = vDefaultValue;
                                                                   return vDefaultValue;
                                                               },
                                                               propertyChanging: (bindable, oldValue, newValue) =>
                                                               {
                                                                   ((CustomButton)bindable).mainLabel.Text = (string)newValue;
                                                               }
                                                               );
        public string TextValue
        {
            set { SetValue(TextValueProperty, value); }
            get { return (string)GetValue(TextValueProperty); }
        }

        /// <summary>
        /// Mirrors into mainLabel.TextColor, with Black as the default.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create
                                                              (
                                                               "TextColor",
                                                               typeof(Color),
                                                               typeof(CustomButton),
                                                               Color.Black,
                                                               BindingMode.OneWay,
                                                               defaultValueCreator: (bindable) =>
                                                               {
                                                                   // Writes Black into mainLabel.TextColor when the
                                                                   // value is first needed, so the label matches the
                                                                   // property's default even if the property is never
                                                                   // set.
                                                                   Color vDefaultValue = Color.Black;
                                                                   ((CustomButton)bindable).mainLabel.TextColor = vDefaultValue;
                                                                   return vDefaultValue;
                                                               },
                                                               propertyChanging: (bindable, oldValue, newValue) =>
                                                               {
                                                                   ((CustomButton)bindable).mainLabel.TextColor = (Color)newValue;
                                                               }
                                                               );
        public Color TextColor
        {
            set { SetValue(TextColorProperty, value); }
            get { return (Color)GetValue(TextColorProperty); }
        }

        /// <summary>
        /// Mirrors into mainLabel.FontSize. The 12.0 default is written into the label on first
        /// use, so the label does not keep some other size.
        /// </summary>
        public static readonly BindableProperty TextFontSizeProperty = BindableProperty.Create
                                                               (
                                                                    "TextFontSize",
                                                                    typeof(double),
                                                                    typeof(CustomButton),
                                                                    12.0,
                                                                    BindingMode.OneWay,
                                                                    defaultValueCreator: (bindable) =>
                                                                   {
                                                                       double vDefaultValue = 12.0;
                                                                       ((CustomButton)bindable).mainLabel.FontSize = vDefaultValue;
                                                                       return vDefaultValue;
                                                                   },
                                                                   propertyChanging: (bindable, oldValue, newValue) =>
                                                                   {
                                                                       ((CustomButton)bindable).mainLabel.FontSize = (double)newValue;
                                                                   }
                                                               );
        public double TextFontSize
        {
            set { SetValue(TextFontSizeProperty, value); }
            get { return (double)GetValue(TextFontSizeProperty); }
        }

        /// <summary>
        /// Mirrors into mainLabel.FontAttributes. Because FontAttributes is a flags enum, a
        /// combined value such as Bold | Italic passes through as it is.
        /// </summary>
        public static readonly BindableProperty TextFontAttributesProperty = BindableProperty.Create
                                                               (
                                                                "TextFontAttributes",
                                                                typeof(FontAttributes),
                                                                typeof(CustomButton),
                                                                FontAttributes.None,
                                                                BindingMode.OneWay,
                                                                defaultValueCreator: (bindable) =>
                                                                {
                                                                    // Writes None into mainLabel.FontAttributes when the
                                                                    // value is first needed, so the label starts without
                                                                    // bold or italic.
                                                                    FontAttributes vDefaultValue = FontAttributes.None;
                                                                    ((CustomButton)bindable).mainLabel.FontAttributes = vDefaultValue;
                                                                    return vDefaultValue;
                                                                },
                                                                propertyChanging: (bindable, oldValue, newValue) =>
                                                                {
                                                                    ((CustomButton)bindable).mainLabel.FontAttributes = (FontAttributes)newValue;
                                                                }
                                                               );
        public FontAttributes TextFontAttributes
        {
            set { SetValue(TextFontAttributesProperty, value); }
            get { return (FontAttributes)GetValue(TextFontAttributesProperty); }
        }

        /// <summary>
        /// Sets the height of underlineBox, so the underline thickness is the box's height request.
        /// For example, 2 gives a two-unit bar, while the -1 default leaves no explicit height.
        /// </summary>
        public static readonly BindableProperty UnderlineSizeProperty = BindableProperty.Create
                                                                (
                                                                    "UnderlineSize",
                                                                    typeof(double),
                                                                    typeof(CustomButton),
                                                                    -1.0,
                                                                    BindingMode.OneWay,
                                                                    defaultValueCreator: (bindable) =>
                                                                   {
                                                                       // Writes -1 into underlineBox.HeightRequest when the
                                                                       // value is first needed, clearing any explicit
                                                                       // height the box had.
                                                                       double vDefaultValue = -1.0;
                                                                       ((CustomButton)bindable).underlineBox.HeightRequest = vDefaultValue;
                                                                       return vDefaultValue;
                                                                   },
                                                                   propertyChanging: (bindable, oldValue, newValue) =>
                                                                   {
                                                                       ((CustomButton)bindable).underlineBox.HeightRequest = (double)newValue;
                                                                   }
                                                                );
        public double UnderlineSize
        {
            set { SetValue(UnderlineSizeProperty, value); }
            get { return (double)GetValue(UnderlineSizeProperty); }
        }

        /// <summary>
        /// Colours underlineBox through its BackgroundColor, which is what paints the underline
        /// bar.
        /// </summary>
        public static readonly BindableProperty UnderlineColorProperty = BindableProperty.Create
                                                                (
                                                                    "UnderlineColor",
                                                                    typeof(Color),
                                                                    typeof(CustomButton),
                                                                    Color.Black,
                                                                    BindingMode.OneWay,
                                                                    defaultValueCreator: (bindable) =>
                                                                   {
                                                                       // Writes Black into underlineBox.BackgroundColor
                                                                       // when the value is first needed.
                                                                       Color vDefaultValue = Color.Black;
                                                                       ((CustomButton)bindable).underlineBox.BackgroundColor = vDefaultValue;
                                                                       return vDefaultValue;
                                                                   },
                                                                   propertyChanging: (bindable, oldValue, newValue) =>
                                                                   {
                                                                       ((CustomButton)bindable).underlineBox.BackgroundColor = (Color)newValue;
                                                                   }
                                                                );
        public Color UnderlineColor
        {
            set { SetValue(UnderlineColorProperty, value); }
            get { return (Color)GetValue(UnderlineColorProperty); }
        }

        /// <summary>
        /// TwoWay by default, so when code or the control changes it, a bound source property is
        /// updated too. No callback in this class reacts to it.
        /// </summary>
        public static readonly BindableProperty IsActiveProperty = BindableProperty.Create
                                                                (
                                                                    "IsActive",
                                                                    typeof(bool),
                                                                    typeof(CustomButton),
                                                                    false,
                                                                    BindingMode.TwoWay
                                                                );
        public bool IsActive
        {
            set { SetValue(IsActiveProperty, value); }
            get { return (bool)GetValue(IsActiveProperty); }
        }

        #endregion "Properties"

        #region "Events"
        /// <summary>
        /// Forwards the sender and EventArgs it receives instead of substituting this control.
        /// Clicked subscribers therefore see whatever raised the underlying event, and the
        /// constructor's command runner runs first among them.
        /// </summary>
        void onClicked(object sender, EventArgs e)
        {
            Clicked?.Invoke(sender, e);
        }
        #endregion "Events"
    }
}
