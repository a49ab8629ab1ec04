/*
 * Alert dialog contract: a non-awaited ShowAlert, plus awaitable overloads that return a bool for
 * two-button alerts and can take an accept color and a target Page.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public interface IAlertView
    {
        void ShowAlert(string title, string message, string cancel);
        Task<bool> ShowAlertAsync(string title, string message, string accept, string cancel, Page page = null);
        Task<bool> ShowAlertAsync(string title, string message, string accept, Color? acceptColor, string cancel, Page page = null);
        Task ShowAlertAsync(string title, string message, string cancel, Page page = null);
    }
}
