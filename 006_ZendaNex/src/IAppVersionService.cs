/*
 * Alpha version checks, restricted mode setup from an email and a Partner, and a Dispose method
 * declared without IDisposable.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAppVersionService
    {
        Task<bool> CheckIsAlphaVersionAsync();
        Task<bool> CheckIsAlphaVersionWithNoSubscriptionsAsync();
        bool ConfigureRestrictedMode(string email, Partner partner);
        void Dispose();
        void SetRestrictedMode();
    }
}
