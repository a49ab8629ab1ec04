/*
 * Extends ICommand with an awaitable ExecuteAsync that takes the same parameter object.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace ZendaNex
{
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object parameter);
    }
}
