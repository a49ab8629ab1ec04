/*
 * Adapts the platform time picker dialog for D-pad use on Android TV; on other devices the stock
 * dialog is kept. On TV, reflection pulls the inner picker and its delegate out of the dialog, and
 * descendant focus is blocked so the dialog's own key listener takes over. Selection then moves
 * from hours to minutes and finally to the hidden OK and Cancel buttons, while up and down step
 * the value. The mode field and the cached hours and minutes are the state shared between key
 * presses. unbindEvents resets the mode whenever a dialog is rebuilt or dismissed, or the renderer
 * is disposed.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(BaseTimePicker), typeof(BaseTimePickerRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseTimePickerRenderer : TimePickerRenderer,
        IDialogInterfaceOnKeyListener, Android.Views.View.IOnKeyListener
    {
        /// <summary>
        /// Cast of Element, set on each element change and cleared on dispose.
        /// </summary>
        private BaseTimePicker element;
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        /// <summary>
        /// Text colors for the active and inactive hour, minute and AM/PM views in the dialog; the
        /// unchecked one is white.
        /// </summary>
        private readonly Android.Graphics.Color amPmColorChecked = Constants.FocusedUIElementColorLight.ToAndroid();
        private readonly Android.Graphics.Color amPmColorUnchecked = Xamarin.Forms.Color.FromHex("#FFFFFF").ToAndroid();
        /// <summary>
        /// Dialog built by the last CreateTimePickerDialog call; unbindEvents disposes and clears
        /// it.
        /// </summary>
        private TimePickerDialog timePickerDialog;
        /// <summary>
        /// Picker read by reflection from the dialog, set only on TV.
        /// </summary>
        private Android.Widget.TimePicker timePicker;
        private Mode mode = Mode.Hours;
        /// <summary>
        /// Private delegate object of the picker, read by reflection; the hour, minute and AM/PM
        /// views and the updateUI method are all reached through it.
        /// </summary>
        private Java.Lang.Object mDelegate;
        /// <summary>
        /// Time the D-pad handler edits and writes back through UpdateTime, seeded from the picker
        /// when the dialog is built.
        /// </summary>
        private int initialMinutes;
        private int initialHours;
        private Android.Widget.RadioButton amRadioButton, pmRadioButton;
        /// <summary>
        /// Step of the TV key flow: Hours and Minutes say which part the up and down keys change,
        /// and End means the value is confirmed or the dialog is closing.
        /// </summary>
        private enum Mode
        {
            Hours,
            Minutes,
            End
        }

        public BaseTimePickerRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Releases dialog state and reflective handles before base disposal, and detaches the
        /// control's key listener and focus tracking so neither outlives the renderer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                unbindEvents();
                if (Control != null)
                {
                    Control.SetOnKeyListener(null);
                    FocusManager.DetachListener(Control);
                }
                element = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TimePicker> e)
        {
            // The base call runs first so Control is available before it is handed to FocusManager
            // and the D-pad focus settings are applied.
            base.OnElementChanged(e);
            element = (BaseTimePicker)Element;
            FocusManager.OnElementChanged(Control, element);
            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                // Changing AllowDpadFocus re-applies focusability and the key listener; the two
                // background properties only redraw the focused background.
                case var name when name == BaseTimePicker.AllowDpadFocusProperty.PropertyName:
                    refreshDpadFocusData();
                    break;
                case var name when name == BaseTimePicker.FocusedBackgroundColorProperty.PropertyName:
                case var name2 when name2 == BaseTimePicker.FocusedCornerRadiusProperty.PropertyName:
                    invalidateBackground();
                    break;
            }
            // Runs for every property, including those handled above.
            FocusManager.OnElementPropertyChanged(Control, element, e);
        }

        /// <summary>
        /// Undoes what CreateTimePickerDialog and showEvent set up on TV: handlers come off before
        /// each object is disposed and nulled, so no event reaches a disposed view. The dialog
        /// itself is disposed on all devices, and mode returns to Hours so the next dialog starts
        /// on the hour field.
        /// </summary>
        private void unbindEvents()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                if (amRadioButton != null)
                {
                    amRadioButton.CheckedChange -= checkedChange;
                    amRadioButton.Dispose();
                    amRadioButton = null;
                }
                if (pmRadioButton != null)
                {
                    pmRadioButton.CheckedChange -= checkedChange;
                    pmRadioButton.Dispose();
                    pmRadioButton = null;
                }
                // Exceptions while detaching from the dialog are swallowed so cleanup goes on with
                // the remaining objects.
                try { 
                    if (timePickerDialog != null)
                    {
                        timePickerDialog.SetOnKeyListener(null);
                        timePickerDialog.DismissEvent -= dismissEvent;
                        timePickerDialog.ShowEvent -= showEvent;
                    }
                }
                catch
                {

                }
                LifeCycleManager.Paused -= appPaused;
                if (timePicker != null)
                {
                    timePicker.Dispose();
                    timePicker = null;
                }
                if (mDelegate != null)
                {
                    mDelegate.Dispose();
                    mDelegate = null;
                }
            }
            if (timePickerDialog != null)
            {
                timePickerDialog.Dispose();
                timePickerDialog = null;
            }
            mode = Mode.Hours;
        }

        /// <summary>
        /// Dismissing the dialog when the app pauses raises DismissEvent, which runs the same
        /// cleanup as a user dismissal.
        /// </summary>
        private void appPaused(object sender, System.EventArgs e)
        {
            timePickerDialog?.Dismiss();
        }

        /// <summary>
        /// Calls unbindEvents first so a dialog from an earlier open keeps no handlers and is not
        /// left undisposed. Then, on TV only, it fetches the picker through the private mTimePicker
        /// field. If that field or the picker is missing, the stock dialog is returned with no TV
        /// handling attached.
        /// </summary>
        protected override TimePickerDialog CreateTimePickerDialog(int hours, int minutes)
        {
            unbindEvents();
            timePickerDialog = base.CreateTimePickerDialog(hours, minutes);
            if (deviceInfoService.IsAndroidTV)
            {
                var timePickerField = getDeclaredFieldOrNull(timePickerDialog.Class, "mTimePicker");
                if (timePickerField != null)
                {
                    timePickerField.Accessible = true;
                    timePicker = timePickerField.Get(timePickerDialog) as Android.Widget.TimePicker;
                    if (timePicker != null)
                    {
                        // Blocking descendant focus keeps focus off the picker's children, so
                        // D-pad keys reach the dialog's key listener; OnKey lifts the block once
                        // minutes are confirmed.
                        timePicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
                        var mDelegateField = getDeclaredFieldOrNull(timePicker.Class, "mDelegate");
                        if (mDelegateField != null)
                        {
                            mDelegateField.Accessible = true;
                            mDelegate = mDelegateField.Get(timePicker);
                        }
                        // Hour and Minute exist from API 23; earlier releases expose the same
                        // values as CurrentHour and CurrentMinute.
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                        {
                            initialMinutes = timePicker.Minute;
                            initialHours = timePicker.Hour;
                        }
                        else
                        {
                            initialMinutes = (int)timePicker.CurrentMinute;
                            initialHours = (int)timePicker.CurrentHour;
                        }
                        // Handlers are attached only after the picker was found, matching the
                        // TV-only teardown in unbindEvents.
                        LifeCycleManager.Paused += appPaused;
                        timePickerDialog.ShowEvent += showEvent;
                        timePickerDialog.DismissEvent += dismissEvent;
                        timePickerDialog.SetOnKeyListener(this);
                    }
                }
            }
            return timePickerDialog;
        }

        /// <summary>
        /// GetDeclaredField searches only the given class, not its superclasses, and throws when
        /// the field is absent; that exception becomes null so callers can skip the TV setup.
        /// </summary>
        private static Java.Lang.Reflect.Field getDeclaredFieldOrNull(Class cls, string name)
        {
            try
            {
                return cls.GetDeclaredField(name);
            }
            catch (Java.Lang.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs once the dialog is shown, when GetButton can return the dialog's buttons.
        /// </summary>
        private void showEvent(object sender, System.EventArgs e)
        {
            if (timePickerDialog != null)
            {
                var nButton = timePickerDialog.GetButton((int)DialogButtonType.Negative);
                var pButton = timePickerDialog.GetButton((int)DialogButtonType.Positive);
                if (pButton != null && nButton != null)
                {
                    // Each button's focus moves loop back to itself, except left and right between
                    // the pair, so D-pad focus cannot leave the two buttons. Both are then hidden
                    // until the minutes step in OnKey shows them again.
                    nButton.NextFocusDownId = nButton.Id;
                    nButton.NextFocusUpId = nButton.Id;
                    nButton.NextFocusLeftId = nButton.Id;
                    nButton.NextFocusRightId = pButton.Id;

                    pButton.NextFocusDownId = pButton.Id;
                    pButton.NextFocusUpId = pButton.Id;
                    pButton.NextFocusLeftId = nButton.Id;
                    pButton.NextFocusRightId = pButton.Id;

                    pButton.Visibility = ViewStates.Gone;
                    nButton.Visibility = ViewStates.Gone;
                }
                if (mDelegate != null)
                {
                    try
                    {
                        // Hides the delegate's mode toggle button; any reflection failure just
                        // leaves it visible.
                        var modeField = mDelegate.Class.GetDeclaredField("mRadialTimePickerModeButton");
                        if (modeField != null)
                        {
                            modeField.Accessible = true;
                            var modeButton = modeField.Get(mDelegate) as Android.Views.View;
                            if (modeButton != null)
                            {
                                modeButton.Visibility = ViewStates.Gone;
                            }
                        }
                    }
                    catch
                    {

                    }
                    // Colors match the starting mode: hour highlighted, minute not. The returned
                    // radio buttons are kept so unbindEvents can remove their handler.
                    amRadioButton = setAmPMViewColor("mAmLabel");
                    pmRadioButton = setAmPMViewColor("mPmLabel");
                    setHourMinutesColor("mHourView", true);
                    setHourMinutesColor("mMinuteView", false);
                }
            }
        }

        /// <summary>
        /// Reads a TextView field from the delegate by name and gives it the checked or unchecked
        /// color; a missing field or any exception leaves the view unchanged.
        /// </summary>
        private void setHourMinutesColor(string name, bool isEnabled)
        {
            try
            {
                var hourviewField = mDelegate.Class.GetDeclaredField(name);
                if (hourviewField != null)
                {
                    hourviewField.Accessible = true;
                    var hourView = hourviewField.Get(mDelegate) as TextView;
                    if (hourView != null)
                    {
                        hourView.SetTextColor(isEnabled ? amPmColorChecked : amPmColorUnchecked);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up an AM/PM radio button on the delegate, colors it by its checked state and
        /// subscribes checkedChange. The handler is removed first so a repeated show does not
        /// subscribe twice. Returns null if the field is missing or reflection fails.
        /// </summary>
        private Android.Widget.RadioButton setAmPMViewColor(string name)
        {
            try
            {
                var mAmLabelField = mDelegate.Class.GetDeclaredField(name);
                if (mAmLabelField != null)
                {
                    mAmLabelField.Accessible = true;
                    var mAmLabel = mAmLabelField.Get(mDelegate) as Android.Widget.RadioButton;
                    if (mAmLabel != null)
                    {
                        mAmLabel.CheckedChange -= checkedChange;
                        mAmLabel.CheckedChange += checkedChange;
                        mAmLabel.SetTextColor(mAmLabel.Checked ? amPmColorChecked : amPmColorUnchecked);
                        return mAmLabel;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Keeps the AM/PM color in step as the checked state flips.
        /// </summary>
        private void checkedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            (sender as Android.Widget.RadioButton)?.SetTextColor(e.IsChecked ? amPmColorChecked : amPmColorUnchecked);
        }

        /// <summary>
        /// TV only: makes the control focusable according to AllowDpadFocus. The key listener is
        /// always cleared first, so turning the setting off removes it; turning it on draws the
        /// focused background and routes keys and focus through FocusManager.
        /// </summary>
        private void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                Control.Focusable = element.AllowDpadFocus;
                Control.SetOnKeyListener(null);
                if (element.AllowDpadFocus)
                {
                    invalidateBackground();
                    Control.SetOnKeyListener(this);
                    FocusManager.AttachListener(Control, element);
                }
                else
                {
                    SetBackgroundColor(Android.Graphics.Color.Transparent);
                }
            }
        }

        /// <summary>
        /// Dismissal tears down the dialog state and returns D-pad focus to the control that opened
        /// it.
        /// </summary>
        private void dismissEvent(object sender, System.EventArgs e)
        {          
                unbindEvents();
                Control.RequestFocus();                      
        }

        /// <summary>
        /// Builds a new drawable on each call from FocusedBackgroundColor. The radius is in
        /// device-independent units scaled by screen density, so 8 at density 2.0 gives 16 pixels;
        /// a negative radius skips the call and the shape keeps square corners.
        /// </summary>
        private void invalidateBackground()
        {
            using (Android.Graphics.Drawables.GradientDrawable currentShape = new Android.Graphics.Drawables.GradientDrawable())
            {
                currentShape.SetColor(element.FocusedBackgroundColor.ToAndroid());
                if (element.FocusedCornerRadius >= 0)
                {
                    currentShape.SetCornerRadius(element.FocusedCornerRadius * Resources.System.DisplayMetrics.Density);
                }
                Control.SetBackground(currentShape);
            }
        }

        /// <summary>
        /// Invokes the delegate's private updateUI(int) by reflection with the Mode's integer
        /// value, so Hours passes 0 and Minutes passes 1; without a delegate, or on any failure,
        /// nothing happens.
        /// </summary>
        private void updateUI(int mode)
        {
            if (mDelegate?.Class != null)
            {
                try
                {
                    var updateUIField = mDelegate.Class.GetDeclaredMethod("updateUI", new Class[] { Java.Lang.Integer.Type });
                    if (updateUIField != null)
                    {
                        updateUIField.Accessible = true;
                        updateUIField.Invoke(mDelegate, new Java.Lang.Integer(mode));
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Dialog key handler on TV, acting only on key-down and only once both buttons exist. The
        /// return value says whether the key was consumed: true while in Hours or Minutes, false in
        /// End so the revealed buttons and Back get default handling.
        /// </summary>
        public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && timePickerDialog != null)
            {
                var nButton = timePickerDialog.GetButton((int)DialogButtonType.Negative);
                var pButton = timePickerDialog.GetButton((int)DialogButtonType.Positive);
                if (nButton != null && pButton != null)
                {
                    // Back or Escape closes the dialog, and End makes the handler report the key
                    // as not consumed.
                    if (keyCode == Keycode.Back || keyCode == Keycode.Escape)
                    {
                        timePickerDialog.Dismiss();
                        mode = Mode.End;
                    }
                    else if (FocusManager.IsSelectionKeycode(keyCode))
                    {
                        // The first selection confirms hours and switches the delegate to minutes.
                        // A second selection unblocks the picker's descendants, focuses and
                        // reveals OK and Cancel, and ends the flow. It returns at once, skipping
                        // the coloring at the end, since the minute view was already uncolored.
                        if (mode == Mode.Hours)
                        {
                            updateUI((int)(mode = Mode.Minutes));
                        }
                        else if (mode == Mode.Minutes)
                        {
                            setHourMinutesColor("mMinuteView", false);
                            timePicker.DescendantFocusability = DescendantFocusability.BeforeDescendants;
                            timePickerDialog.GetButton((int)DialogButtonType.Positive)?.RequestFocus();

                            mode = Mode.End;
                            pButton.Visibility = ViewStates.Visible;
                            nButton.Visibility = ViewStates.Visible;
                            return true;
                        }
                    }
                    else if (mode != Mode.End)
                    {
                        // Up and down step hours by 1 and minutes by 5 with wrap-around, then push
                        // the time to the dialog. The wrap keeps no offset: hours 0 down gives 23,
                        // minutes 3 down gives -2 and then 55, and minutes 57 up gives 62 and then
                        // 0.
                        if (keyCode == Keycode.DpadDown)
                        {
                            if (mode == Mode.Hours)
                            {
                                initialHours--;
                                if (initialHours < 0)
                                {
                                    initialHours = 23;
                                }
                            }
                            else
                            {
                                initialMinutes -= 5;
                                if (initialMinutes < 0)
                                {
                                    initialMinutes = 55;
                                }
                            }
                            timePickerDialog.UpdateTime(initialHours, initialMinutes);
                        }
                        else if (keyCode == Keycode.DpadUp)
                        {
                            if (mode == Mode.Hours)
                            {
                                initialHours++;
                                if (initialHours >= 24)
                                {
                                    initialHours = 0;
                                }
                            }
                            else
                            {
                                initialMinutes += 5;
                                if (initialMinutes >= 60)
                                {
                                    initialMinutes = 0;
                                }
                            }
                            timePickerDialog.UpdateTime(initialHours, initialMinutes);
                        }
                        else if (keyCode == Keycode.DpadLeft && mode == Mode.Minutes)
                        {
                            updateUI((int)(mode = Mode.Hours));
                        }
                        else if (keyCode == Keycode.DpadRight && mode == Mode.Hours)
                        {
                            updateUI((int)(mode = Mode.Minutes));
                        }
                    }
                    // Recolors the hour and minute views to match the mode after each handled key;
                    // in End neither is highlighted.
                    setHourMinutesColor("mHourView", mode == Mode.Hours);
                    setHourMinutesColor("mMinuteView", mode == Mode.Minutes);
                }
            }
            return mode != Mode.End;
        }

        /// <summary>
        /// Key listener on the control itself, set by refreshDpadFocusData; FocusManager decides
        /// the result.
        /// </summary>
        public bool OnKey(Android.Views.View v, Keycode keyCode, KeyEvent e)
        {
            return FocusManager.OnKey(Control, v, keyCode, e);
        }
    }
}
