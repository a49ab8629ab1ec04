using System;
using System.Threading.Tasks;

namespace ZendaNex
{
	/// <summary>
	/// Base of the async commands: ICommand.Execute starts ExecuteAsync, and
	/// RaiseCanExecuteChanged tells bound controls to ask CanExecute again.
	/// </summary>
	public abstract class AsyncCommandBase : IAsyncCommand
	{
		public event EventHandler CanExecuteChanged;

		public abstract bool CanExecute(object parameter);

		public abstract Task ExecuteAsync(object parameter);

		public async void Execute(object parameter)
		{
			await ExecuteAsync(parameter);
		}

		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
