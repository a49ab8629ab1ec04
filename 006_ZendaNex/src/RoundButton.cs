using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A button drawn with fully rounded ends by its platform renderer; it behaves as BaseButton.
    /// </summary>
    [DesignTimeVisible(true)]
    public class RoundButton : BaseButton
    {
    }
}
