/*
 * A Xamarin.Forms view whose content is loaded from compiled XAML. It exposes six bindable
 * properties: title and description text, a refresh command, two visibility flags and an image.
 * Each CLR property only reads or writes its BindableProperty through GetValue and SetValue. That
 * lets bindings, styles and XAML attributes set these values in the same way as direct assignment.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NoFoundItemsView{
		/// <summary>
		/// Defaults to an empty string, so an unset title reads as "" rather than null.
		/// </summary>
		public static readonly BindableProperty TitleProperty
			= BindableProperty.Create( nameof(Title),
			typeof( string ),
			typeof(NoFoundItemsView), string.Empty);
		
		public string Title{
			get{ return (string)this.GetValue( TitleProperty ); }
			set{ this.SetValue( TitleProperty, value ); }
		}
		
		public static readonly BindableProperty DescriptionProperty
			= BindableProperty.Create(nameof(Description),
			typeof( string ),
			typeof(NoFoundItemsView), string.Empty);
		
		public string Description{
			get{ return (string)this.GetValue( DescriptionProperty ); }
			set{ this.SetValue( DescriptionProperty, value ); }
		}
		
		/// <summary>
		/// Defaults to null, and nothing in this class invokes the command.
		/// </summary>
		public static readonly BindableProperty RefreshCommandProperty
			= BindableProperty.Create( nameof(RefreshCommand),
			typeof( System.Windows.Input.ICommand ),
			typeof(NoFoundItemsView), null);
		
		public  System.Windows.Input.ICommand  RefreshCommand{
			get{ return  (System.Windows.Input.ICommand )this.GetValue( RefreshCommandProperty ); }
			set{ this.SetValue( RefreshCommandProperty, value ); }
		}
		
		/// <summary>
		/// Both visibility flags default to true.
		/// </summary>
		public static readonly BindableProperty IsRefreshVisibleProperty
			= BindableProperty.Create( nameof(IsRefreshVisible),
			typeof( bool ),
			typeof(NoFoundItemsView), true);
		
		public bool IsRefreshVisible{
			get{ return (bool)this.GetValue( IsRefreshVisibleProperty ); }
			set{ this.SetValue( IsRefreshVisibleProperty, value ); }
		}
		
		public static readonly BindableProperty IsDescriptionVisibleProperty
			= BindableProperty.Create( nameof(IsDescriptionVisible),
			typeof( bool ),
			typeof(NoFoundItemsView), true);
		
		public bool IsDescriptionVisible{
			get{ return (bool)this.GetValue( IsDescriptionVisibleProperty ); }
			set{ this.SetValue( IsDescriptionVisibleProperty, value ); }
		}
		
		/// <summary>
		/// The default image is created once, when the property is registered, and that single
		/// object is the default for every instance that never sets its own.
		/// </summary>
		public static readonly BindableProperty ImageSourceProperty
			= BindableProperty.Create( nameof(ImageSource),
			typeof( ImageSource ),
			typeof(NoFoundItemsView), ImageSource.FromFile("ghost.png"));
		
		/// <summary>
		/// Lets a XAML attribute string be converted into an ImageSource.
		/// </summary>
		[TypeConverter(typeof(ImageSourceConverter))]
		public Xamarin.Forms.ImageSource ImageSource{
			get{ return (Xamarin.Forms.ImageSource )this.GetValue( ImageSourceProperty ); }
			set{ this.SetValue( ImageSourceProperty, value ); }
		}
		
		public NoFoundItemsView(){
			// Builds the view from its compiled XAML.
			InitializeComponent();
		}
	}
}
