/*
 * Declares three casting dialogs: an ad-skipper notice, a stop-casting popup and subtitle
 * selection; the last two return a bool.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ICastUIService
    {
        Task ShowAdSkipperDialogAsync(CastItem castItem);
        Task<bool> ShowStopCastingPopupAsync(Model.CastDevice castDevice, string title);
        Task<bool> ShowSubtitlesSelectionAsync(Model.CastDeviceType deviceType, CastItem castItem);
    }
}
