/*
 * A search box built on a rounded frame: a text entry, left and right search image buttons and a
 * clear action, with bindable properties whose callbacks copy their values into those inner
 * controls. Text runs both ways: setting Text writes into the entry while the phraseChanging guard
 * is on, and typing in the entry writes back to Text only when that guard is off, so the two never
 * trade the same update back and forth. Pressing return in the entry runs Command with the typed
 * text, the clear action runs ClearCommand with a null parameter, and Search_Clicked drops focus
 * and raises OnClicked. The callbacks reach named children that exist only after
 * InitializeComponent has built them.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[DesignTimeVisible(true)]
	public partial class SearchFrame : RoundFrame
	{
		/// <summary>
		/// ClearTextButtonColor, ClearButtonRightPadding, PlaceholderText, DisableAutocorrection
		/// and IconPosition have no change callbacks, and this class never reads them itself; they
		/// only hold values for other bindings to use.
		/// </summary>
		public static readonly BindableProperty ClearTextButtonColorProperty = BindableProperty.Create("ClearTextButtonColor", typeof(Color), typeof(SearchFrame), Color.Transparent);

		public static readonly BindableProperty ClearButtonRightPaddingProperty = BindableProperty.Create("ClearButtonRightPadding", typeof(int), typeof(SearchFrame), 0);

		public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create("PlaceholderText", typeof(string), typeof(SearchFrame), "Search");

		public static readonly BindableProperty DisableAutocorrectionProperty = BindableProperty.Create("DisableAutocorrection", typeof(bool), typeof(SearchFrame), true);

		public static readonly BindableProperty IconPositionProperty = BindableProperty.Create("IconPosition", typeof(SearchIconPosition), typeof(SearchFrame), SearchIconPosition.Right);

		/// <summary>
		/// Each new source is copied to both image buttons, so the left and right icons always
		/// match; the default creator clears both sources and returns null.
		/// </summary>
		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource",
																									  typeof(ImageSource),
																									  typeof(SearchFrame),
																									  propertyChanging: (bindable, oldValue, newValue) =>
																									  {
																										  var searchFrame = (SearchFrame)bindable;

																										  searchFrame.ImageSearchButtonRight.Source = (ImageSource)newValue;
																										  searchFrame.ImageSearchButtonLeft.Source = (ImageSource)newValue;
																									  },
																									  defaultValueCreator: (bindable) =>
																									  {
																										  ImageSource imageSource = null;

																										  var searchFrame = (SearchFrame)bindable;
																										  searchFrame.ImageSearchButtonRight.Source = imageSource;
																										  searchFrame.ImageSearchButtonLeft.Source = imageSource;

																										  return imageSource;
																									  });

		/// <summary>
		/// The binding is TwoWay, so an outside binding receives what the user types. The entry is
		/// updated in propertyChanging, before the stored value changes.
		/// </summary>
		public static readonly BindableProperty TextProperty = BindableProperty.Create("Text",
																									  typeof(string),
																									  typeof(SearchFrame),
																									  string.Empty,
																									  BindingMode.TwoWay,
																									  propertyChanging: (bindable, oldValue, newValue) =>
																									  {
																										  var searchFrame = (SearchFrame)bindable;
																										  // The entry write on the next line raises
																										  // TextChanged. The flag makes that handler skip
																										  // SetValue, so Text is not set again while it is
																										  // still changing. Example: a binding sets Text to
																										  // "cat", the entry becomes "cat", and TextChanged
																										  // sees the flag and returns.
																										  searchFrame.phraseChanging = true;
																										  searchFrame.SearchPhraseEntry.Text = (string)newValue;
																										  searchFrame.phraseChanging = false;
																									  },
																									  defaultValueCreator: (bindable) =>
																									  {
																										  // When the default is first created, the empty
																										  // string is mirrored into the entry under the same
																										  // guard, so it raises no write-back either.
																										  var defaultValue = string.Empty;

																										  var searchFrame = (SearchFrame)bindable;
																										  searchFrame.phraseChanging = true;
																										  searchFrame.SearchPhraseEntry.Text = defaultValue;
																										  searchFrame.phraseChanging = false;

																										  return defaultValue;
																									  });

		/// <summary>
		/// The colour is mirrored into the entry on change; the default creator applies black to
		/// the entry when the default is first needed.
		/// </summary>
		public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor",
																					  typeof(Color),
																					  typeof(SearchFrame),
																					  Color.Black,
																					  propertyChanging: (bindable, oldValue, newValue) =>
																					  {
																						  ((SearchFrame)bindable).SearchPhraseEntry.TextColor = (Color)newValue;
																					  },
																					  defaultValueCreator: (bindable) =>
																					  {
																						  Color defaultValue = Color.Black;

																						  var searchFrame = (SearchFrame)bindable;
																						  searchFrame.SearchPhraseEntry.TextColor = defaultValue;

																						  return defaultValue;
																					  });

		/// <summary>
		/// Only the right image button gets the command. SearchPhraseEntry_Completed reads Command
		/// separately, so pressing return runs it too.
		/// </summary>
		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command",
																								   typeof(ICommand),
																								   typeof(SearchFrame),
																								   propertyChanging: (bindable, oldValue, newValue) =>
																								   {
																									   var searchFrame = (SearchFrame)bindable;
																									   searchFrame.ImageSearchButtonRight.Command = (ICommand)newValue;
																								   },
																								   defaultValueCreator: (bindable) =>
																								   {
																									   ICommand icommand = null;

																									   var searchFrame = (SearchFrame)bindable;
																									   searchFrame.ImageSearchButtonRight.Command = icommand;

																									   return icommand;
																								   });

		/// <summary>
		/// ClearCommand has no default creator, so it stays null until set, and the clear handler
		/// then does nothing.
		/// </summary>
		public static readonly BindableProperty ClearCommandProperty = BindableProperty.Create("ClearCommand",
																								 typeof(ICommand),
																								 typeof(SearchFrame),
																								 propertyChanging: (bindable, oldValue, newValue) =>
																								 {
																									 var searchFrame = (SearchFrame)bindable;
																									 searchFrame.ClearCommand = (ICommand)newValue;
																								 });

		#region Fields

		/// <summary>
		/// True only while Text's callbacks write into the entry; it keeps
		/// SearchPhraseEntry_TextChanged from writing back.
		/// </summary>
		bool phraseChanging;

		#endregion

		#region Constructors

		public SearchFrame()
		{
			// Builds the named children from the XAML; the property callbacks above dereference
			// them.
			InitializeComponent();
		}

		#endregion

		#region Properties

		public ImageSource ImageSource
		{
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public Color TextColor
		{
			get { return (Color)GetValue(TextColorProperty); }
			set { SetValue(TextColorProperty, value); }
		}

		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		public ICommand ClearCommand
		{
			get { return (ICommand)GetValue(ClearCommandProperty); }
			set { SetValue(ClearCommandProperty, value); }
		}

		public Color ClearTextButtonColor
		{
			get { return (Color)GetValue(ClearTextButtonColorProperty); }
			set { SetValue(ClearTextButtonColorProperty, value); }
		}

		public int ClearButtonRightPadding
		{
			get { return (int)GetValue(ClearButtonRightPaddingProperty); }
			set { SetValue(ClearButtonRightPaddingProperty, value); }
		}

		public string PlaceholderText
		{
			get { return (string)GetValue(PlaceholderTextProperty); }
			set { SetValue(PlaceholderTextProperty, value); }
		}

		public bool DisableAutocorrection
		{
			get { return (bool)GetValue(DisableAutocorrectionProperty); }
			set { SetValue(DisableAutocorrectionProperty, value); }
		}

		public SearchIconPosition IconPosition
		{
			get { return (SearchIconPosition)GetValue(IconPositionProperty); }
			set { SetValue(IconPositionProperty, value); }
		}

		#endregion

		/// <summary>
		/// Raised when the search button has been clicked (after its command ran).
		/// </summary>
		public event EventHandler OnClicked;

		#region Methods

		public void FocusSearchPhraseEntry()
		{
			SearchPhraseEntry.Focus();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Runs Command with the entry's current text if CanExecute allows it, then drops focus
		/// either way. OnClicked is not raised on this path.
		/// </summary>
		void SearchPhraseEntry_Completed(object sender, EventArgs e)
		{
			ICommand command = this.Command;
			if (command != null && command.CanExecute(this.SearchPhraseEntry.Text))
			{
				command.Execute(this.SearchPhraseEntry.Text);
			}
			SearchPhraseEntry.Unfocus();
		}

		void SearchPhraseEntry_TextChanged(object sender, TextChangedEventArgs e)
		{
			// With the flag off, this is a user edit, so it flows into Text and out through the
			// TwoWay binding. Text's callback then writes the same text back into the entry with
			// the guard on, so that write does not loop back here.
			if (!phraseChanging)
			{
				this.SetValue(TextProperty, e.NewTextValue);
			}
		}

		void SearchPhraseEntry_ClearText(object sender, EventArgs e)
		{
			// The command gets a null parameter. This handler does not empty the entry or Text
			// itself; any clearing is left to the command.
			ICommand command = ClearCommand;
			if (command != null && command.CanExecute(null))
			{
				command.Execute(null);
			}
		}

		/// <summary>
		/// The search itself runs through the button's Command. This handler only drops focus from
		/// the entry and tells OnClicked's listeners.
		/// </summary>
		void Search_Clicked(object sender, System.EventArgs e)
		{
			SearchPhraseEntry.Unfocus();
			// Listeners receive the button's own EventArgs; the null-conditional call does nothing
			// when there are no subscribers.
			OnClicked?.Invoke(this, e);
		}

		#endregion
	}
}
