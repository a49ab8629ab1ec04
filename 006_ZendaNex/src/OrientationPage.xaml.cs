/*
 * Page base that sorts each size allocation into landscape or portrait and calls an overridable
 * hook only when that result changes.
 */
using System.ComponentModel;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    [DesignTimeVisible(true)]
    public class OrientationPage : ContentPage
    {
        #region data

        /// <summary>
        /// Null until the first allocation, so the first size always fires the hook.
        /// </summary>
        DeviceOrientation? oldOrientation;

        #endregion

        #region Life cycle methods override

        /// <summary>
        /// handle size changing
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // A square size such as 400 by 400 counts as portrait.
            var newOrientation = width > height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
            if (oldOrientation != newOrientation)
            {
                oldOrientation = newOrientation;
                OnOrientationChanged(newOrientation);
            }
        }

        /// <summary>
        /// Does nothing here; subclasses override it.
        /// </summary>
        protected virtual void OnOrientationChanged(DeviceOrientation orientation)
        {
        }

        #endregion
    }
}
