/*
 * Exposes the regular log path and the fatal log path as read-only strings.
 */
namespace ZendaNex
{
    public interface ILoggerService
    {
        string LogPath { get; }
        string FatalLogPath { get; }
    }
}
