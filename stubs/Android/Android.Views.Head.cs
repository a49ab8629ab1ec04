// Stand-in for the Android.Views API the Android head calls: View and ViewGroup as plain in-memory
// objects (properties, listeners, children), keys, motion events, window.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum Keycode { Unknown = 0, Back = 4, DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23, Tab = 61, Enter = 66, Del = 67, Menu = 82, Search = 84, MediaPlayPause = 85, MediaStop = 86, MediaNext = 87, MediaPrevious = 88, MediaRewind = 89, MediaFastForward = 90, PageUp = 92, PageDown = 93, ButtonA = 96, ButtonB = 97, ButtonL1 = 102, ButtonR1 = 103, ButtonStart = 108, ButtonSelect = 109, Escape = 111, MoveHome = 122, MoveEnd = 123, Forward = 125, MediaPlay = 126, MediaPause = 127, NumpadEnter = 160, Info = 165, Guide = 172, MediaSkipForward = 272, MediaSkipBackward = 273, MediaStepForward = 274, MediaStepBackward = 275 }

    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, Scroll = 8, Mask = 255 }

    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }

    public enum GravityFlags { NoGravity = 0, Top = 48, Bottom = 80, Left = 3, Right = 5, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112, Fill = 119 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4 }

    [Flags]
    public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, Immersive = 2048, ImmersiveSticky = 4096, LightStatusBar = 8192 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, ForceNotFullscreen = 2048, LayoutNoLimits = 512, TranslucentStatus = 67108864, TranslucentNavigation = 134217728, DrawsSystemBarBackgrounds = -2147483648, Secure = 8192 }

    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public enum ImportantForAccessibility { Auto = 0, Yes = 1, No = 2, NoHideDescendants = 4 }

    public partial class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public int RepeatCount { get; set; }
        public bool IsLongPress => RepeatCount > 0;
        public long EventTime { get; } = System.Environment.TickCount64;
        public int UnicodeChar => KeyCode == Keycode.Enter ? '\n' : 0;
    }

    public partial class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            ActionMasked = action;
            RawX = x;
            RawY = y;
        }

        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked { get; }
        public float RawX { get; }
        public float RawY { get; }
        public float GetX() => RawX;
        public float GetY() => RawY;
        public float GetAxisValue(Axis axis) => 0;
        public InputSourceType Source { get; set; }
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
        public void Recycle() { }
    }

    public enum Axis { X = 0, Y = 1, Vscroll = 9, Hscroll = 10, Ltrigger = 17, Rtrigger = 18, Throttle = 19, Brake = 23 }

    [Flags]
    public enum InputSourceType { Unknown = 0, Keyboard = 257, Dpad = 513, Gamepad = 1025, Touchscreen = 4098, Mouse = 8194, ClassPointer = 2, Joystick = 16777232 }

    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
    }

    public partial class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new FrameLayoutView();
        public View CurrentFocus { get; set; }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public WindowManagerFlags Flags { get; private set; }
        public SoftInput SoftInputMode { get; private set; }
        public void SetContentView(View view) => ((ViewGroup)DecorView).AddView(view);
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
        public void SetStatusBarColor(Color color) => StatusBarColor = color;
        public Color StatusBarColor { get; private set; }
        public void SetNavigationBarColor(Color color) => NavigationBarColor = color;
        public Color NavigationBarColor { get; private set; }
        public void SetLayout(int width, int height) { }
        public void SetBackgroundDrawable(Drawable drawable) => DecorView.Background = drawable;
        public void SetGravity(GravityFlags gravity) { }
        public void SetDimAmount(float amount) { }

        private sealed class FrameLayoutView : ViewGroup
        {
            public FrameLayoutView() : base(null) { }
        }
    }

    public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -1) { }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public partial class WindowInsets : Java.Lang.Object
    {
        public int SystemWindowInsetTop { get; set; }
        public int SystemWindowInsetBottom { get; set; }
        public int SystemWindowInsetLeft { get; set; }
        public int SystemWindowInsetRight { get; set; }
        public WindowInsets ConsumeSystemWindowInsets() => new WindowInsets();
        public DisplayCutout DisplayCutout { get; set; }
    }

    public partial class DisplayCutout : Java.Lang.Object
    {
        public int SafeInsetTop { get; set; }
        public int SafeInsetBottom { get; set; }
        public int SafeInsetLeft { get; set; }
        public int SafeInsetRight { get; set; }
    }

    public partial class ActionMode : Java.Lang.Object
    {
        public virtual void Finish() { }
    }

    /// <summary>
    /// A view as an in-memory object: properties, listeners, layout figures; nothing is drawn.
    /// </summary>
    public partial class View : Java.Lang.Object
    {
        private IOnKeyListener keyListener;
        private IOnFocusChangeListener focusListener;
        private IOnClickListener clickListener;

        public View(Context context) => Context = context;

        public View(Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public int Id { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool IsFocused { get; private set; }
        public bool HasFocus => IsFocused;
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public float Alpha { get; set; } = 1;
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Elevation { get; set; }
        public float Rotation { get; set; }
        public ViewStates Visibility { get; set; }
        public Drawable Background { get; set; }
        public int NextFocusUpId { get; set; }
        public int NextFocusDownId { get; set; }
        public int NextFocusLeftId { get; set; }
        public int NextFocusRightId { get; set; }
        public int NextFocusForwardId { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int ScrollX { get; set; }
        public int ScrollY { get; set; }
        public string ContentDescription { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public ImportantForAccessibility ImportantForAccessibility { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool ScrollbarFadingEnabled { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public bool ClipToOutline { get; set; }
        public bool IsAttachedToWindow { get; private set; }
        public IViewParent Parent { get; internal set; }
        public Android.OS.Handler Handler => new Android.OS.Handler(Android.OS.Looper.MainLooper);

        public View RootView
        {
            get
            {
                View view = this;
                while (view.Parent is View parent)
                {
                    view = parent;
                }
                return view;
            }
        }

        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
        public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public IOnFocusChangeListener OnFocusChangeListener { get => focusListener; set => focusListener = value; }

        public void SetOnKeyListener(IOnKeyListener l) => keyListener = l;
        public void SetOnClickListener(IOnClickListener l) => clickListener = l;
        public void SetOnFocusChangeListener(IOnFocusChangeListener l) => focusListener = l;
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetPaddingRelative(int start, int top, int end, int bottom) => SetPadding(start, top, end, bottom);
        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
        public int BackgroundResource { get; private set; }
        public void SetBackground(Drawable background) => Background = background;
        public void SetBackgroundDrawable(Drawable background) => Background = background;
        public void SetMinimumHeight(int minHeight) { }
        public void SetMinimumWidth(int minWidth) { }
        public void SetLayerType(LayerType layerType, Paint paint) { }
        public void SetWillNotDraw(bool willNotDraw) { }
        public void SetFocusable(bool focusable) => Focusable = focusable;
        public void SetX(float x) => TranslationX = x;
        public void SetY(float y) => TranslationY = y;
        public void Invalidate() { }
        public void RequestLayout() { }
        public void StartAnimation(Android.Views.Animations.Animation animation) => animation?.Run();
        public void ClearAnimation() { }
        public Android.Views.ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public bool Post(Action action) => Handler.Post(action);
        public bool PostDelayed(Action action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        public bool CallOnClick()
        {
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return clickListener != null || Click != null;
        }
        public bool PerformClick() => CallOnClick();
        public bool RequestFocus()
        {
            if (!IsFocused)
            {
                IsFocused = true;
                focusListener?.OnFocusChange(this, true);
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            return true;
        }
        public void ClearFocus()
        {
            if (IsFocused)
            {
                IsFocused = false;
                focusListener?.OnFocusChange(this, false);
                FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
            }
        }
        /// <summary>Delivers a key press to the listener, as Android does for the focused view.</summary>
        public bool DispatchKey(KeyEvent e)
        {
            if (keyListener != null && keyListener.OnKey(this, e.KeyCode, e))
            {
                return true;
            }
            var args = new KeyEventArgs(true, e.KeyCode, e);
            KeyPress?.Invoke(this, args);
            return KeyPress != null && args.Handled;
        }
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e) => false;
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(true, e);
            Touch?.Invoke(this, args);
            return args.Handled;
        }
        public virtual bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);
        public virtual bool DispatchKeyEvent(KeyEvent e) => DispatchKey(e);
        public virtual bool DispatchGenericMotionEvent(MotionEvent e) => false;
        protected virtual bool FitSystemWindows(Rect insets) => false;
        public virtual WindowInsets OnApplyWindowInsets(WindowInsets insets) => insets;
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        public void Layout(int l, int t, int r, int b)
        {
            Left = l; Top = t; Right = r; Bottom = b;
            OnLayout(true, l, t, r, b);
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b));
        }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void DispatchDraw(Canvas canvas) { }
        protected virtual void OnAttachedToWindow() { }
        public virtual void OnWindowFocusChanged(bool hasWindowFocus) { }
        protected virtual void OnDetachedFromWindow() { }
        public bool GetGlobalVisibleRect(Rect r)
        {
            r.Set(Left, Top, Right, Bottom);
            return Visibility == ViewStates.Visible && Width > 0 && Height > 0;
        }
        public void GetLocationOnScreen(int[] location) { location[0] = Left; location[1] = Top; }
        public void GetLocationInWindow(int[] location) { location[0] = Left; location[1] = Top; }
        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public View FocusSearch(FocusSearchDirection direction) => null;
        public bool HasWindowFocus => IsAttachedToWindow;
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
        public virtual void ScrollBy(int x, int y) { ScrollX += x; ScrollY += y; }
        public virtual int ComputeVerticalScrollOffset() => ScrollY;
        public virtual int ComputeHorizontalScrollOffset() => ScrollX;
        public void AddOnUnhandledKeyEventListener(IOnUnhandledKeyEventListener listener) => unhandledKeyListeners.Add(listener);
        public void RemoveOnUnhandledKeyEventListener(IOnUnhandledKeyEventListener listener) => unhandledKeyListeners.Remove(listener);
        private readonly List<IOnUnhandledKeyEventListener> unhandledKeyListeners = new List<IOnUnhandledKeyEventListener>();

        internal void Attach(bool attached)
        {
            IsAttachedToWindow = attached;
            if (attached)
            {
                OnAttachedToWindow();
                ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs(this));
            }
            else
            {
                OnDetachedFromWindow();
                ViewDetachedFromWindow?.Invoke(this, new ViewDetachedFromWindowEventArgs(this));
            }
        }

        public static class MeasureSpec
        {
            public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
        }

        public partial interface IOnClickListener
        {
            void OnClick(View v);
        }

        public partial interface IOnKeyListener : IJavaObject
        {
            bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e);
        }

        public partial interface IOnFocusChangeListener : IJavaObject
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        public partial interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public partial interface IOnUnhandledKeyEventListener : IJavaObject
        {
            bool OnUnhandledKeyEvent(View v, KeyEvent e);
        }

        public partial class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) => HasFocus = hasFocus;
            public bool HasFocus { get; }
        }

        public partial class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public partial class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public partial class ViewAttachedToWindowEventArgs : EventArgs
        {
            public ViewAttachedToWindowEventArgs(View attachedView) => AttachedView = attachedView;
            public View AttachedView { get; }
        }

        public partial class ViewDetachedFromWindowEventArgs : EventArgs
        {
            public ViewDetachedFromWindowEventArgs(View detachedView) => DetachedView = detachedView;
            public View DetachedView { get; }
        }

        public partial class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
            public int Left { get; }
            public int Top { get; }
            public int Right { get; }
            public int Bottom { get; }
        }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

    public partial interface IViewParent : IJavaObject
    {
    }

    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View view;
        internal ViewPropertyAnimator(View view) => this.view = view;
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator ScaleX(float value) { view.ScaleX = value; return this; }
        public ViewPropertyAnimator ScaleY(float value) { view.ScaleY = value; return this; }
        public ViewPropertyAnimator TranslationX(float value) { view.TranslationX = value; return this; }
        public ViewPropertyAnimator TranslationY(float value) { view.TranslationY = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { runnable?.Run(); return this; }
        public void Start() { }
    }

    public abstract partial class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;
        public DescendantFocusability DescendantFocusability { get; set; }
        public bool ClipChildren { get; set; }
        public bool ClipToPadding { get; set; }

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, children.Count);

        public virtual void AddView(View child, int index)
        {
            if (child == null)
            {
                return;
            }
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.Parent = this;
            if (IsAttachedToWindow)
            {
                child.Attach(true);
            }
        }

        public virtual void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child);
        }

        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
            {
                view.Parent = null;
                if (view.IsAttachedToWindow)
                {
                    view.Attach(false);
                }
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children.ToArray())
            {
                RemoveView(child);
            }
        }

        public void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;
        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;

        public override View FindViewById(int id)
        {
            var self = base.FindViewById(id);
            if (self != null)
            {
                return self;
            }
            foreach (var child in children)
            {
                var found = child.FindViewById(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public const int FillParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }
}
