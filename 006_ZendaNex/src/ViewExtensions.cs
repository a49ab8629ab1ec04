/*
 * Provides a three-stop colour animation for visual elements under the fixed animation name
 * "ColorTo", with helpers to abort it and to ask whether it is running. ColorTo builds a function
 * that maps progress from 0 to 1 to a colour. ColorAnimation then runs that function through
 * Xamarin.Forms Animate, either once with a task that completes at the end, or looping with an
 * already-completed task.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public static class ViewExtensions
    {
        public static Task<bool> ColorTo(this VisualElement self, Color startColor, Color middleColor, Color endColor, Action<Color> callback, uint length, Easing easing, bool repeat)
        {
            // The first half of progress blends start into middle and the second half blends
            // middle into end. For example, t=0.25 gives localStep 0.5 between start and middle,
            // and t=0.75 gives localStep 0.5 between middle and end; with black, white, black,
            // both yield channels of 0.5.
            Func<double, Color> transform = (t) =>
             {
                 Color one = Color.White;
                 Color two = Color.White;
                 double localStep = 0;
                 if (t < 0.5)
                 {
                     one = startColor;
                     two = middleColor;
                     localStep = t * 2;
                 }
                 else
                 {
                     one = middleColor;
                     two = endColor;
                     localStep = (t - 0.5) * 2;
                 }
                 return Color.FromRgba(one.R + localStep * (two.R - one.R), one.G + localStep * (two.G - one.G), one.B + localStep * (two.B - one.B), one.A + localStep * (two.A - one.A));
             };

            // The same name is used by CancelColorToAnimation and IsColorToAnimationRunning, so
            // those two act on this animation.
            return ColorAnimation(self, "ColorTo", transform, callback, length, easing, repeat);
        }
        public static void CancelColorToAnimation(this VisualElement self)
        {
            self.AbortAnimation("ColorTo");
        }
        public static bool IsColorToAnimationRunning(this VisualElement self)
        {
            return self.AnimationIsRunning("ColorTo");
        }
        private static Task<bool> ColorAnimation(VisualElement element, string name, Func<double, Color> transform, Action<Color> callback, uint length, Easing easing, bool repeat)
        {
            // A null easing falls back to linear progress.
            easing = easing ?? Easing.Linear;

            if (!repeat)
            {
                var taskCompletionSource = new TaskCompletionSource<bool>();
                // Runs once with a 16 ms frame rate; the returned task completes from the finished
                // callback with that callback's flag, which reports whether the animation was
                // cancelled.
                element.Animate<Color>(name, transform, callback, 16, length, easing, (v, c) => taskCompletionSource.SetResult(c), () => false);
                return taskCompletionSource.Task;
            }
            else
            {
                // The repeat callback always returns true, so the loop runs until it is aborted by
                // name; the caller gets a completed true task straight away.
                element.Animate<Color>(name, transform, callback, 16, length, easing, null, () => true);
                return Task.FromResult(true);
            }
        }
    }
}
