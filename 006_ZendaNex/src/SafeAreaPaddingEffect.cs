/*
 * Declares a routing effect that adds safe-area padding, plus four attached booleans choosing
 * which edges it applies to.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public sealed class SafeAreaPaddingEffect : RoutingEffect
    {
        /// <summary>
        /// The effect is found at runtime by this string, so the platform implementation must
        /// register under the same group and name.
        /// </summary>
        public SafeAreaPaddingEffect() : base($"ZendaNex.{nameof(SafeAreaPaddingEffect)}") { }
    }

    public static class SafeAreaPaddingEffectParameters
    {
        /// <summary>
        /// Every edge defaults to true, so padding applies on all four sides unless an edge is set
        /// to false on the element.
        /// </summary>
        public static BindableProperty ApplyLeftSafeAreaProperty =
           BindableProperty.CreateAttached(
               propertyName: "ApplyLeftSafeArea",
               returnType: typeof(bool),
               declaringType: typeof(SafeAreaPaddingEffectParameters),
               defaultValue: true);

        public static BindableProperty ApplyTopSafeAreaProperty =
            BindableProperty.CreateAttached(
                propertyName: "ApplyTopSafeArea",
                returnType: typeof(bool),
                declaringType: typeof(SafeAreaPaddingEffectParameters),
                defaultValue: true);

        public static BindableProperty ApplyRightSafeAreaProperty =
            BindableProperty.CreateAttached(
                propertyName: "ApplyRightSafeArea",
                returnType: typeof(bool),
                declaringType: typeof(SafeAreaPaddingEffectParameters),
                defaultValue: true);

        public static BindableProperty ApplyBottomSafeAreaProperty =
            BindableProperty.CreateAttached(
                propertyName: "ApplyBottomSafeArea",
                returnType: typeof(bool),
                declaringType: typeof(SafeAreaPaddingEffectParameters),
                defaultValue: true);

        /// <summary>
        /// The getters read the attached values from a given element, so platform code can check
        /// each edge in turn; a value of another type fails at the bool cast.
        /// </summary>
        public static bool GetApplyLeftSafeArea(BindableObject bindable) => (bool)bindable.GetValue(ApplyLeftSafeAreaProperty);

        public static bool GetApplyTopSafeArea(BindableObject bindable) => (bool)bindable.GetValue(ApplyTopSafeAreaProperty);

        public static bool GetApplyRightSafeArea(BindableObject bindable) => (bool)bindable.GetValue(ApplyRightSafeAreaProperty);

        public static bool GetApplyBottomSafeArea(BindableObject bindable) => (bool)bindable.GetValue(ApplyBottomSafeAreaProperty);
    }
}
