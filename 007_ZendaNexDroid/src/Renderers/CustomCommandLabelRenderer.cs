/*
 * Renders a label whose command segments become clickable spans with their own color, underline
 * and bold settings. Segments come from CustomCommandLabelData items keyed by CommandText, and
 * changing any of their command properties restyles the label. A tap runs the segment's command
 * when it can execute. Otherwise the span walks up from the label through its parents and runs the
 * first executable TapGestureRecognizer command at each level, continuing to the root.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Java.Lang;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomCommandLabelData), typeof(CustomCommandLabelRenderer))]

namespace ZendaNex.Droid.Renderers
{
	public class CustomCommandLabelRenderer : CustomExtendedLabelRenderer
	{
		public CustomCommandLabelRenderer(Context context) : base(context)
		{
		}

		protected override void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The four command properties restyle the text in addition to what the base handles.
			base.item_PropertyChanged(sender, e);
			switch (e.PropertyName)
			{
				case var name when name == CustomCommandLabelData.CommandTextProperty.PropertyName:
				case var name2 when name2 == CustomCommandLabelData.CommandProperty.PropertyName:
				case var name3 when name3 == CustomCommandLabelData.CommandParameterProperty.PropertyName:
				case var name4 when name4 == CustomCommandLabelData.CommandTextColorProperty.PropertyName:
					updateStyles();
					break;
			}
		}

		protected override ClickableSpan GetSpan(CustomLabelData data)
		{
			// Command items get a span carrying their own command, and a Transparent
			// CommandTextColor falls back to the label's TextColor; other data uses the base span.
			if (data is CustomCommandLabelData customData)
			{
				return new CustomCommandLabelClickableSpan(
					Element,
					customData.Underlined,
					customData.Bolded,
					customData.CommandTextColor != Xamarin.Forms.Color.Transparent ? customData.CommandTextColor.ToAndroid() : Element.TextColor.ToAndroid(),
					customData.Command,
					customData.CommandParameter);
			}
			return base.GetSpan(data);
		}

        /// <summary>
        /// Span without a command, so a tap only reaches the parents' tap gestures.
        /// </summary>
        protected override ClickableSpan GetSpan()
        {
            return new CustomCommandLabelClickableSpan(
                Element,
                false,
                false,
                Element.TextColor.ToAndroid(),
                null,
                null);
        }

        protected override System.Collections.Generic.Dictionary<string, CustomLabelData> GetitemsDictionary(System.Collections.Generic.IList<CustomLabelData> items)
		{
			var res = new System.Collections.Generic.Dictionary<string, CustomLabelData>();
			if (items != null)
			{
				foreach (var item in items)
				{
					var bindable = (BindableObject)item;
					// Removing before adding keeps one subscription per item across repeated
					// calls; every item is subscribed, even those not added to the dictionary.
					bindable.PropertyChanged -= item_PropertyChanged;
					bindable.PropertyChanged += item_PropertyChanged;
					// Items are keyed by CommandText. Blank texts are skipped, and for a repeated text
					// the first item is kept.
					if (bindable is CustomCommandLabelData commandData && !string.IsNullOrWhiteSpace(commandData.CommandText)
						&& !res.ContainsKey(commandData.CommandText))
					{
						res.Add(commandData.CommandText, commandData);
					}
				}
			}
			return res;
		}

		private class CustomCommandLabelClickableSpan : ClickableSpan
		{
			private View mView;
			private bool mUnderlined;
			private bool mBolded;
			private System.Windows.Input.ICommand mCommand;
			private object mCommandParameter;
			/// <summary>
			/// Black only until the constructor assigns the passed color.
			/// </summary>
			private Android.Graphics.Color mColor = Android.Graphics.Color.Black;

			public CustomCommandLabelClickableSpan(View aView, bool aUnderlined, bool aBolded, Android.Graphics.Color aColor, System.Windows.Input.ICommand aCommand, object aCommandParameter)
				: base()
			{
				mView = aView;
				mUnderlined = aUnderlined;
				mBolded = aBolded;
				mColor = aColor;
				mCommand = aCommand;
				mCommandParameter = aCommandParameter;
			}
            public override void OnClick(Android.Views.View widget)
            {
                if (mCommand != null && mCommand.CanExecute(mCommandParameter))
                {
                    mCommand.Execute(mCommandParameter);
                }
                else
                {
                    // When the command is null or cannot run, each ancestor's tap recognizers are
                    // scanned. The break stops at the first executable one on that element, but
                    // the walk still moves on to the next parent.
                    var parent = mView;
                    while (parent != null)
                    {
                        if (parent.GestureRecognizers != null && parent.GestureRecognizers.Count > 0)
                        {
                            foreach (var gesture in parent.GestureRecognizers)
                            {
                                if (gesture is TapGestureRecognizer data && data.Command != null && data.Command.CanExecute(data.CommandParameter))
                                {
                                    data.Command.Execute(data.CommandParameter);
                                    break;
                                }
                            }
                        }
                        parent = parent.Parent as View;
                    }
                }
            }

			public override void UpdateDrawState(TextPaint ds)
			{
				// The base state is applied first so the span's bold, underline and color replace
				// the defaults.
				base.UpdateDrawState(ds);
				ds.FakeBoldText = mBolded;
				ds.UnderlineText = mUnderlined;
				ds.Color = mColor;
			}
		}
	}
}
