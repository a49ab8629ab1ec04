/*
 * Exposes a settable ICommand, PoppedCommand, for a navigation page.
 */
using System.Windows.Input;

namespace ZendaNex
{
    public interface INavigationPageCommands
    {
        ICommand PoppedCommand { get; set; }
    }
}
