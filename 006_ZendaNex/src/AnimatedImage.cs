using System;
using System.ComponentModel;
using Xamarin.Forms;
using System.Collections;
using System.Threading;

namespace ZendaNex
{
    /// <summary>
    /// Image that cycles through a list of sources as a frame animation.
    /// </summary>
    [DesignTimeVisible(true)]
    public class AnimatedImage : Image, IAnimatedImageViewLifecycleEvents, IDisposable
    {
        /// <summary>
        /// When true, setting Sources starts the animation.
        /// </summary>
        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimatedImage), false, BindingMode.OneWay);

        /// <summary>
        /// This boolean property sets the animation state. If you want to start the the animation use StartAnimation() or set it true via binding.
        /// If you wants stop animation call StopAnimation() or set it false via binding.
        /// </summary>
        public static readonly BindableProperty RunningProperty = BindableProperty.Create(
            nameof(Running), 
            typeof(bool), 
            typeof(AnimatedImage), 
            false, 
            BindingMode.OneWay, 
            null, 
            (bindable, oldValue, newValue) =>
            {
                // Only a real false-to-true or true-to-false transition acts here.
                // startAnimationInternal can set Running back to false while this handler is still
                // running. That nested change re-enters here and runs stopAnimationInternal, so
                // the final source is still shown.
                var animatedImageView = (AnimatedImage)bindable;
                bool oldv = (bool)oldValue;
                bool newv = (bool)newValue;
                if (!oldv && newv)
                    animatedImageView.startAnimationInternal();
                else if (oldv && !newv)
                    animatedImageView.stopAnimationInternal();
            }
        );

        /// <summary>
        /// The loops of the animation since the last call of Start. Starting the animation sets the value to 0.
        /// </summary>
        public static readonly BindableProperty LoopsProperty = BindableProperty.Create(
            nameof(Loops), 
            typeof(long), 
            typeof(AnimatedImage), 
            0L, 
            BindingMode.OneWay);
        
        public static readonly BindableProperty ColorFilterProperty =
            BindableProperty.Create(nameof(ColorFilter), typeof(string), typeof(AnimatedImage), null, BindingMode.OneWay);
        /// <summary>
        /// The duration in milliseconds of each image/frame of the animation.
        /// </summary>
        public static readonly BindableProperty AnimationPeriodProperty =
            BindableProperty.Create(nameof(AnimationPeriod), typeof(int), typeof(AnimatedImage), 1000, BindingMode.OneWay);
        /// <summary>
        /// The delay in milliseconds before animation starts
        /// </summary>
        public static readonly BindableProperty AnimationDueTimeProperty =
            BindableProperty.Create(nameof(AnimationDueTime), typeof(int), typeof(AnimatedImage), 1000, BindingMode.OneWay);
        /// <summary>
        /// Defaults to -1, which means play without end. A value of zero or more limits the run to
        /// AnimationDuration / AnimationPeriod ticks, using integer division. For example, 5000 /
        /// 1000 gives 5, so ticks 1 to 4 advance a frame and tick 5 stops. If the duration is
        /// shorter than the period, the quotient is 0 and the first tick stops.
        /// </summary>
        public static readonly BindableProperty AnimationDurationProperty =
            BindableProperty.Create(nameof(AnimationDuration), typeof(int), typeof(AnimatedImage), -1, BindingMode.OneWay);

        /// <summary>
        /// Source of this Image when the animation ends.
        /// </summary>
        public static readonly BindableProperty SourceFinishedProperty =
            BindableProperty.Create(nameof(SourceFinished), typeof(string), typeof(AnimatedImage), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                // When stopped, a new SourceFinished shows at once. While running, it is applied
                // when the animation stops.
                var animatedImageView = (AnimatedImage)bindable;               
                if (!animatedImageView.Running)
                    animatedImageView.setFinalSource();
            }
        );
        /// <summary>
        /// Setting the Animation type (StartToEnd,EndToStart,StartToEndToStart)
        /// </summary>
        public static readonly BindableProperty AnimationTypeProperty =
            BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(AnimatedImage), AnimationType.StartToEnd, BindingMode.OneWay);

        /// <summary>
        /// The Sources of this Image. Setting this property while Running or AutoPlay is true starts the animation, otherwise it stops it.
        /// </summary>
        public static readonly BindableProperty SourcesProperty =
            BindableProperty.Create(nameof(Sources), typeof(IList), typeof(AnimatedImage), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
                {
                    // Setting Running to the value it already has fires no change. So this only
                    // starts the animation when Running was false; a running animation is restarted directly.
                    var animatedImageView = (AnimatedImage)bindable;
                    if (animatedImageView.Running)
                        animatedImageView.startAnimationInternal();
                    else if (animatedImageView.AutoPlay)
                        animatedImageView.StartAnimation();
                    else
                        animatedImageView.StopAnimation();
                }
            );

        public bool AutoPlay
        {
            get { return (bool)GetValue(AutoPlayProperty); }
            set
            {
                SetValue(AutoPlayProperty, value);
            }
        }

        public IList Sources
        {
            get { return (IList)GetValue(SourcesProperty); }
            set
            {
                SetValue(SourcesProperty, value);
            }
        }
        public string SourceFinished
        {
            get { return (string)GetValue(SourceFinishedProperty); }
            set
            {
                SetValue(SourceFinishedProperty, value);
            }
        }

        public int AnimationPeriod
        {
            get { return (int)GetValue(AnimationPeriodProperty); }
            set
            {
                SetValue(AnimationPeriodProperty, value);
            }
        }

        public int AnimationDueTime
        {
            get { return (int)GetValue(AnimationDueTimeProperty); }
            set
            {
                SetValue(AnimationDueTimeProperty, value);
            }
        }
        public int AnimationDuration
        {
            get { return (int)GetValue(AnimationDurationProperty); }
            set
            {
                SetValue(AnimationDurationProperty, value);
            }
        }
        public AnimationType AnimationType
        {
            get { return (AnimationType)GetValue(AnimationTypeProperty); }
            set
            {
                SetValue(AnimationTypeProperty, value);
            }
        }

        public string ColorFilter
        {
            get { return (string)GetValue(ColorFilterProperty); }
            set
            {
                SetValue(ColorFilterProperty, value);
            }
        }


        /// <summary>
        /// Set to true when you want to start the animation. You an call StartAnimation w/o setting this property directly.
        /// When set to false the animation stops.
        /// </summary>
        public bool Running
        {
            get { return (bool)GetValue(RunningProperty); }
            set
            {
                SetValue(RunningProperty, value);
            }
        }

        /// <summary>
        /// Current loop count since last start. Each time the frames wrap around, this counter increments.
        /// </summary>
        public long Loops
        {
            get { return (long)GetValue(LoopsProperty); }
            protected set
            {
                SetValue(LoopsProperty, value);
            }
        }

        /// <summary>
        /// Disposing the AnimatedImage stops the animation and its timer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After a stop, currentFrame is -1 and frameIncrement is 0. A frameIncrement of 0 is what
        /// the timer callback treats as stopped.
        /// </summary>
        int currentFrame = 0;
        long ticks = 0;
        Timer animationTimer = null;
        int frameIncrement = 0;
        bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!disposed)
                {
                    // The flag is set before stopping, so a second Dispose does nothing.
                    disposed = true;
                    Running = false;
                    stopTimer();
                }
            }
        }

        /// <summary>
        /// Called when native view is getting loaded
        /// </summary>
        void IAnimatedImageViewLifecycleEvents.Loaded()
        {

        }

        /// <summary>
        /// Called when the native view is unloaded
        /// </summary>
        void IAnimatedImageViewLifecycleEvents.Unloaded()
        {
            // Stops the animation and its timer once the native view is gone.
            Running = false;
        }
        /// <summary>
        /// Starts the loop animation by Sets Running to true.
        /// </summary>
        public void StartAnimation()
        {
            Running = true;
        }
        /// <summary>
        /// Stops the loop animation by Sets Running to false.
        /// </summary>
        public void StopAnimation()
        {
            Running = false;
        }

        private bool startAnimationInternal()
        {
            // An empty or null Sources list, or a period of zero or less, refuses to start. It
            // resets Running, and that reset triggers stopAnimationInternal through the Running
            // handler.
            if (Sources == null || Sources.Count < 1 || AnimationPeriod <= 0)
            {
                Running = false;
                return false;
            }
            // Clears any previous timer so only one timer drives the frames.
            stopTimer();
            Loops = 0;
            ticks = 0;
            if (AnimationType == AnimationType.EndToStart)
            {
                currentFrame = Sources.Count - 1;
                frameIncrement = -1;
            }
            else
            {
                currentFrame = 0;
                frameIncrement = 1;
            }
            // Items that are not strings give a null Source.
            Source = Sources[currentFrame] as string;
            startTimer();
            return true;
        }

        private void stopAnimationInternal()
        {
            stopTimer();
            Loops = 0;
            ticks = 0;
            // A callback already queued on the main thread before the timer was disposed sees
            // frameIncrement 0 and returns without changing anything.
            currentFrame = -1;
            frameIncrement = 0;
            setFinalSource();
        }

        private void setFinalSource()
        {
            // SourceFinished wins unless it is blank. Otherwise the frame shown is the last one in
            // playing order: the first item for EndToStart, and the last item for the other types.
            if (!string.IsNullOrWhiteSpace(SourceFinished))
                Source = SourceFinished;
            else
            {
                if (Sources == null || Sources.Count == 0)
                    Source = null;
                else if (AnimationType == AnimationType.EndToStart)
                    Source = Sources[0] as string;
                else
                    Source = Sources[Sources.Count - 1] as string;
            }
        }
        private void startTimer()
        {
            // One-shot timer with no period. The first tick comes after AnimationDueTime, and each
            // tick re-arms the timer only after its frame is shown, so a slow main thread
            // stretches frames rather than piling them up.
            animationTimer = new Timer(timerCallback, null, AnimationDueTime, Timeout.Infinite);
        }

        private void stopTimer()
        {
            if (animationTimer != null)
            {
                animationTimer.Change(Timeout.Infinite, Timeout.Infinite);
                animationTimer.Dispose();
                animationTimer = null;
            }
        }

        private void timerCallback(object timer)
        {
            // Timer callbacks run on a thread-pool thread. Source and the bindable properties are
            // changed only on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    if (frameIncrement == 0)
                        return;
                    ticks++;
                    if (AnimationDuration < 0 || ticks < (AnimationDuration / AnimationPeriod))
                    {
                        currentFrame += frameIncrement;
                        switch (AnimationType)
                        {
                            case AnimationType.StartToEnd:
                                if (currentFrame == Sources.Count)
                                {
                                    Loops += 1;
                                    currentFrame = 0;
                                }
                                break;
                            case AnimationType.EndToStart:
                                if (currentFrame < 0)
                                {
                                    Loops += 1;
                                    currentFrame = Sources.Count - 1;
                                }
                                break;
                            case AnimationType.StartToEndToStart:
                                {
                                    // With 4 frames the sequence is 0,1,2,3,2,1,0,1,… so the end
                                    // frames are not repeated. Each return to the start adds one
                                    // loop. Math.Min keeps a single-frame list on index 0.
                                    if (currentFrame == Sources.Count)
                                    {
                                        frameIncrement = -1;
                                        currentFrame -= 2;
                                    }
                                    if (currentFrame < 0)
                                    {
                                        Loops += 1;
                                        frameIncrement = 1;
                                        currentFrame = Math.Min(currentFrame + 2, Sources.Count - 1);
                                    }
                                }
                                break;
                        }
                        Source = Sources[currentFrame] as string;
                        // The null check skips re-arming once stopTimer has cleared the timer.
                        animationTimer?.Change(AnimationPeriod,Timeout.Infinite);
                    }
                    else
                    {
                        Running = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while advancing is logged and stops the animation instead of
                    // escaping on the main thread.
                    Logger.Log("ERROR: AnimatedImage.timerCallback: " + ex.Message);
                    Running = false;
                }
            });
        }
    }
}
