/*
 * A reusable Xamarin.Forms view that declares seven bindable properties: text, text colour,
 * background and border colours, a command with its parameter, and a text-visibility flag. Each
 * CLR property only reads or writes its BindableProperty through GetValue and SetValue, so values
 * can be set in markup or by data binding and raise the usual change notifications. The
 * constructor loads the XAML that builds the view's content.
 */
namespace ZendaNex {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DetailsImageButtonFrame : global::Xamarin.Forms.ContentView {
        /// <summary>
        /// The default is null and the mode is one-way; the trailing nulls mean no validation,
        /// coercion or change callbacks, so a new value is only stored and announced.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(DetailsImageButtonFrame), null, BindingMode.OneWay, null, null, null, null, null);
        
        /// <summary>
        /// A non-null Color default lets the TextColor getter unbox without a null check; text is
        /// white until a caller sets it.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(global::Xamarin.Forms.Color), typeof(DetailsImageButtonFrame), global::Xamarin.Forms.Color.White, BindingMode.OneWay, null, null, null, null, null);
        
        /// <summary>
        /// Transparent defaults mean an unset background shows whatever lies beneath the view.
        /// </summary>
        public static readonly BindableProperty ButtonBackgroundColorProperty = BindableProperty.Create("ButtonBackgroundColor", typeof(global::Xamarin.Forms.Color), typeof(DetailsImageButtonFrame), global::Xamarin.Forms.Color.Transparent, BindingMode.OneWay, null, null, null, null, null);
        
        /// <summary>
        /// The border also defaults to Transparent, so it stays invisible unless a colour is given.
        /// </summary>
        public static readonly BindableProperty ButtonBorderColorProperty = BindableProperty.Create("ButtonBorderColor", typeof(global::Xamarin.Forms.Color), typeof(DetailsImageButtonFrame), global::Xamarin.Forms.Color.Transparent, BindingMode.OneWay, null, null, null, null, null);
        
        /// <summary>
        /// Null by default; this class never calls the command or checks CanExecute itself.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(global::System.Windows.Input.ICommand), typeof(DetailsImageButtonFrame), null, BindingMode.OneWay, null, null, null, null, null);
        
        /// <summary>
        /// Typed as object, so any value, including null, is accepted and passed along unchanged.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(DetailsImageButtonFrame), null, BindingMode.OneWay, null, null, null, null, null);
        
        /// <summary>
        /// Defaults to true, so the text stays shown unless a caller sets this to false.
        /// </summary>
        public static readonly BindableProperty IsTextVisibleProperty = BindableProperty.Create("IsTextVisible", typeof(bool), typeof(DetailsImageButtonFrame), true, BindingMode.OneWay, null, null, null, null, null);
        
        public DetailsImageButtonFrame() {
            // Must run in the constructor so the content built from XAML exists before the view is
            // shown; the class attribute makes that XAML compiled ahead of time.
            this.InitializeComponent();
        }
        
        public string Text {
            get {
                // The cast cannot fail on the default, because a null default casts cleanly to
                // string.
                return ((string)(this.GetValue(DetailsImageButtonFrame.TextProperty)));
            }
            set {
                this.SetValue(DetailsImageButtonFrame.TextProperty, value);
            }
        }
        
        public global::Xamarin.Forms.Color TextColor {
            get {
                return ((global::Xamarin.Forms.Color)(this.GetValue(DetailsImageButtonFrame.TextColorProperty)));
            }
            set {
                this.SetValue(DetailsImageButtonFrame.TextColorProperty, value);
            }
        }
        
        public global::Xamarin.Forms.Color ButtonBackgroundColor {
            get {
                return ((global::Xamarin.Forms.Color)(this.GetValue(DetailsImageButtonFrame.ButtonBackgroundColorProperty)));
            }
            set {
                this.SetValue(DetailsImageButtonFrame.ButtonBackgroundColorProperty, value);
            }
        }
        
        public global::Xamarin.Forms.Color ButtonBorderColor {
            get {
                return ((global::Xamarin.Forms.Color)(this.GetValue(DetailsImageButtonFrame.ButtonBorderColorProperty)));
            }
            set {
                this.SetValue(DetailsImageButtonFrame.ButtonBorderColorProperty, value);
            }
        }
        
        public global::System.Windows.Input.ICommand Command {
            get {
                return ((global::System.Windows.Input.ICommand)(this.GetValue(DetailsImageButtonFrame.CommandProperty)));
            }
            set {
                this.SetValue(DetailsImageButtonFrame.CommandProperty, value);
            }
        }
        
        public object CommandParameter {
            get {
                // No cast is needed, since the property is declared as object.
                return this.GetValue(DetailsImageButtonFrame.CommandParameterProperty);
            }
            set {
                this.SetValue(DetailsImageButtonFrame.CommandParameterProperty, value);
            }
        }
        
        public bool IsTextVisible {
            get {
                // The cast to bool is valid even when nothing was set, because the registered
                // default is true rather than null.
                return ((bool)(this.GetValue(DetailsImageButtonFrame.IsTextVisibleProperty)));
            }
            set {
                this.SetValue(DetailsImageButtonFrame.IsTextVisibleProperty, value);
            }
        }
    }
}
