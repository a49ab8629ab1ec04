// Stand-in for the Android.Widget API the Android head calls: text, image, button, list, picker and
// video views as in-memory objects.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public partial class Toast : Java.Lang.Object
    {
        /// <summary>Raised when a toast is shown, for the host to print it.</summary>
        public static event EventHandler<string> Shown;

        private Toast(string text) => Text = text;
        public string Text { get; }
        public static Toast MakeText(Context context, string text, [GeneratedEnum] ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, [GeneratedEnum] ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() => Shown?.Invoke(this, Text);
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, Android.Util.IAttributeSet attrs) : base(context) { }

        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) => Gravity = gravity;
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    public partial class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
    }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, Android.Util.IAttributeSet attrs) : base(context) { }

        private Java.Lang.ICharSequence textFormatted;

        public virtual string Text
        {
            get => textFormatted?.ToString();
            set => textFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public Java.Lang.ICharSequence TextFormatted { get => textFormatted; set => textFormatted = value; }
        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; set; } = 14;
        public int CurrentTextColor { get; private set; }
        public InputTypes InputType { get; set; }
        public ImeAction ImeOptions { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
        public int MaxLines { get; private set; } = int.MaxValue;
        public float LineSpacingExtra { get; private set; }
        public float LineSpacingMultiplier { get; private set; } = 1;
        public int LineCount => string.IsNullOrEmpty(Text) ? 0 : Text.Split('\n').Length;
        public int PaintFlags { get; set; }
        public TextPaint Paint { get; } = new TextPaint();
        public bool LinksClickable { get; set; }
        public Color HighlightColor { get; set; }
        public Drawable[] CompoundDrawables { get; } = new Drawable[4];
        public int CompoundDrawablePadding { get; set; }
        public bool IncludeFontPadding { get; set; }
        public float LetterSpacing { get; set; }

        public event EventHandler<EditorActionEventArgs> EditorAction;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
        public void SetTextColor(Android.Content.Res.ColorStateList colors) => CurrentTextColor = colors.DefaultColor;
        public void SetHintTextColor(Color color) { }
        public void SetHintTextColor(Android.Content.Res.ColorStateList colors) { }
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) => TextSize = size;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;
        public void SetLines(int lines) => MaxLines = lines;
        public void SetLineSpacing(float add, float mult) { LineSpacingExtra = add; LineSpacingMultiplier = mult; }
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { CompoundDrawables[0] = left; CompoundDrawables[1] = top; CompoundDrawables[2] = right; CompoundDrawables[3] = bottom; }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => SetCompoundDrawables(left, top, right, bottom);
        public Drawable[] GetCompoundDrawables() => CompoundDrawables;
        public void SetHorizontallyScrolling(bool whether) { }
        public void SetSelection(int index) => SelectionStart = index;
        public int SelectionStart { get; private set; }
        public void SetIncludeFontPadding(bool includepad) => IncludeFontPadding = includepad;

        /// <summary>Performs the IME action, as the keyboard's action key does.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            var args = new EditorActionEventArgs(false, action, null);
            EditorAction?.Invoke(this, args);
            return args.Handled;
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public partial class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public partial class CompoundButton : Button
    {
        private IOnCheckedChangeListener checkedListener;
        private bool isChecked;

        public CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                checkedListener?.OnCheckedChanged(this, value);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public Drawable ButtonDrawable { get; set; }

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => checkedListener = listener;

        public void Toggle() => Checked = !Checked;

        public partial interface IOnCheckedChangeListener : IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;
            public bool IsChecked { get; }
        }
    }

    public partial class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
    }

    public partial class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Drawable ThumbDrawable { get; set; }
        public Drawable TrackDrawable { get; set; }
        public string TextOn { get; set; }
        public string TextOff { get; set; }
        public int SwitchMinWidth { get; set; }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public Drawable Drawable { get; private set; }
        public ScaleType ScaleType { get; private set; }
        public bool AdjustViewBounds { get; set; }

        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(Context?.Resources, bm);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetImageResource(int resId) => ImageResource = resId;
        public int ImageResource { get; private set; }
        public void SetScaleType(ScaleType scaleType) => ScaleType = scaleType;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
        public void SetColorFilter(ColorFilter cf) => ColorFilter = cf;
        public void ClearColorFilter() => ColorFilter = null;
        public ColorFilter ColorFilter { get; private set; }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public sealed partial class ScaleType : Java.Lang.Object
    {
        private readonly string name;
        private ScaleType(string name) => this.name = name;
        public static ScaleType Center { get; } = new ScaleType("CENTER");
        public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
        public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
        public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
        public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
        public static ScaleType Matrix { get; } = new ScaleType("MATRIX");
        public override string ToString() => name;
    }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
        public Drawable ProgressDrawable { get; set; }
        public Drawable IndeterminateDrawable { get; set; }
        public Android.Content.Res.ColorStateList ProgressTintList { get; set; }
        public Android.Content.Res.ColorStateList IndeterminateTintList { get; set; }
        public void SetProgress(int progress, bool animate) => Progress = progress;
    }

    public partial class AbsSeekBar : ProgressBar
    {
        public AbsSeekBar(Context context) : base(context) { }
        public Drawable Thumb { get; private set; }
        public void SetThumb(Drawable thumb) => Thumb = thumb;
        public Android.Content.Res.ColorStateList ThumbTintList { get; set; }
    }

    public partial class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
    }

    public partial class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public int Hour { get; set; }
        public int Minute { get; set; }
    }

    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public IOnItemSelectedListener OnItemSelectedListener { get; set; }
        public int SelectedItemPosition { get; private set; } = -1;
        public int Count { get; set; }
        public virtual void SetSelection(int position)
        {
            SelectedItemPosition = position;
            OnItemSelectedListener?.OnItemSelected(this, GetChildAt(position), position, position);
        }

        public partial interface IOnItemSelectedListener : IJavaObject
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);
            void OnNothingSelected(AdapterView parent);
        }
    }

    public abstract partial class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }
        public Color CacheColorHint { get; set; }
        public bool SmoothScrollbarEnabled { get; set; }
        public Drawable Selector { get; private set; }
        public int SelectorResource { get; private set; }
        public int FirstVisiblePosition { get; set; }
        public void SetSelector(int resID) => SelectorResource = resID;
        public void SetSelector(Drawable sel) => Selector = sel;
        public void SmoothScrollToPosition(int position) => FirstVisiblePosition = position;
        public void SmoothScrollBy(int distance, int duration) => ScrollBy(0, distance);
        public bool FastScrollEnabled { get; set; }
    }

    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public int HeaderViewsCount { get; set; }
        public int FooterViewsCount { get; set; }
        public bool ItemsCanFocus { get; set; }
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
    }

    public partial class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public int NumColumns { get; private set; } = 1;
        public void SetNumColumns(int numColumns) => NumColumns = numColumns;
    }

    public partial class VideoView : View
    {
        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, Android.Util.IAttributeSet attrs) : base(context) { }

        public Android.Net.Uri VideoUri { get; private set; }
        public bool IsPlaying { get; private set; }
        public int CurrentPosition { get; private set; }
        public int Duration { get; set; }
        public MediaController MediaController { get; private set; }

        public event EventHandler Prepared;
        public event EventHandler Completion;
        public event EventHandler<Android.Media.MediaPlayer.ErrorEventArgs> Error;
        public event EventHandler<Android.Media.MediaPlayer.InfoEventArgs> Info;

        public virtual void SetVideoURI(Android.Net.Uri uri)
        {
            VideoUri = uri;
            CurrentPosition = 0;
            Prepared?.Invoke(this, EventArgs.Empty);
        }

        public virtual void SetVideoURI(Android.Net.Uri uri, IDictionary<string, string> headers) => SetVideoURI(uri);
        public virtual void SetVideoPath(string path) => SetVideoURI(Android.Net.Uri.Parse(path));
        public virtual void SetMediaController(MediaController controller) => MediaController = controller;
        public virtual void Start() => IsPlaying = VideoUri != null;
        public virtual void Pause() => IsPlaying = false;
        public virtual void Resume() { }
        public virtual void SeekTo(int msec) => CurrentPosition = Math.Max(0, Duration > 0 ? Math.Min(msec, Duration) : msec);
        public virtual void StopPlayback()
        {
            IsPlaying = false;
            Completion?.Invoke(this, EventArgs.Empty);
        }
        public virtual void AddSubtitleSource(System.IO.Stream @is, Android.Media.MediaFormat format) { }
        public void SetOnErrorListener(object listener) { }
        protected void RaiseError(Android.Media.MediaPlayer.ErrorEventArgs e) => Error?.Invoke(this, e);
        protected void RaiseInfo(Android.Media.MediaPlayer.InfoEventArgs e) => Info?.Invoke(this, e);
    }

    public partial class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        public MediaController(Context context, bool useFastForward) : base(context) { }
        public bool IsShowing { get; private set; }
        public virtual void SetAnchorView(View view) => AnchorView = view;
        public View AnchorView { get; private set; }
        public virtual void Show() => IsShowing = true;
        public virtual void Show(int timeout) => IsShowing = true;
        public virtual void Hide() => IsShowing = false;
        public void SetMediaPlayer(IMediaPlayerControl player) => Player = player;
        public IMediaPlayerControl Player { get; private set; }

        public partial interface IMediaPlayerControl : IJavaObject
        {
        }
    }
}
