using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZendaNex
{
	/// <summary>
	/// An async command whose delegate takes a cancellation token and returns a result (see the
	/// AsyncCommandEx factories).
	/// </summary>
	public class AsyncCommandEx<TResult> : AsyncCommandBase
	{
		private readonly Func<CancellationToken, Task<TResult>> _command;

		public AsyncCommandEx(Func<CancellationToken, Task<TResult>> command)
		{
			_command = command;
		}

		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override Task ExecuteAsync(object parameter)
		{
			return _command(CancellationToken.None);
		}
	}
}
