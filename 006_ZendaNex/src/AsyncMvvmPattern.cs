/*
 * Wraps delegates as asynchronous commands. AsyncCommand stores an execute function and an
 * optional predicate. AsyncCommand<T> first checks that the untyped parameter fits T before
 * casting it; when it does not, it runs nothing and reports false. Overloads without a parameter
 * discard the one they are given. AsyncCommandEx.Create adapts plain and token-taking tasks to the
 * result-returning, token-taking form that AsyncCommandEx<TResult> is built from.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;

namespace ZendaNex
{
	public class AsyncCommand : AsyncCommandBase
	{
		private readonly Func<object, bool> _canExecute;
		private readonly Func<object, Task> _execute;

		public AsyncCommand(Func<object, Task> execute)
		{
			if (execute == null)
				throw new ArgumentNullException("execute");

			_execute = execute;
		}

		public AsyncCommand(Func<Task> execute)
			: this(o => execute())
		{
			if (execute == null)
				throw new ArgumentNullException("execute");
		}

		public AsyncCommand(Func<object, Task> execute, Func<object, bool> canExecute)
			: this(execute)
		{
			if (canExecute == null)
				throw new ArgumentNullException("canExecute");

			_canExecute = canExecute;
		}

		public AsyncCommand(Func<Task> execute, Func<bool> canExecute)
			: this(o => execute(), o => canExecute())
		{
			if (execute == null)
				throw new ArgumentNullException("execute");
			if (canExecute == null)
				throw new ArgumentNullException("canExecute");
		}

		public override bool CanExecute(object parameter)
		{
			// With no predicate, the command can always execute.
			return _canExecute == null || _canExecute(parameter);
		}

		public override Task ExecuteAsync(object parameter)
		{
			return _execute(parameter);
		}
	}

	public class AsyncCommand<T> : AsyncCommand
	{
		public AsyncCommand(Func<T, Task> execute)
			: base(o => IsValidParameter(o) ? execute((T)o) : Task.CompletedTask)
		{
			if (execute == null)
				throw new ArgumentNullException("execute");
		}

		public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute)
			: base(o => IsValidParameter(o) ? execute((T)o) : Task.CompletedTask,
			       o => IsValidParameter(o) && canExecute((T)o))
		{
			if (execute == null)
				throw new ArgumentNullException("execute");

			if (canExecute == null)
				throw new ArgumentNullException("canExecute");
		}

		/// <summary>
		/// Null passes only when T can hold it. For T=int a null parameter fails, so CanExecute is
		/// false and execute returns a completed task; for int? or string it passes. A non-null
		/// value must be of type T.
		/// </summary>
		private static bool IsValidParameter(object o)
		{
			if (o != null)
				return o is T;

			var t = typeof(T);
			if (Nullable.GetUnderlyingType(t) != null)
				return true;

			return !t.GetTypeInfo().IsValueType;
		}
	}

	public static class AsyncCommandEx
	{
		public static AsyncCommandEx<object> Create(Func<Task> command)
		{
			// Commands without a result get a null result so they fit AsyncCommandEx<object>, and
			// the token is ignored.
			return new AsyncCommandEx<object>(async _ =>
			{
				await command().ConfigureAwait(false);
				return null;
			});
		}

		public static AsyncCommandEx<TResult> Create<TResult>(Func<Task<TResult>> command)
		{
			return new AsyncCommandEx<TResult>(_ => command());
		}

		public static AsyncCommandEx<object> Create(Func<CancellationToken, Task> command)
		{
			return new AsyncCommandEx<object>(async token =>
			{
				await command(token).ConfigureAwait(false);
				return null;
			});
		}

		public static AsyncCommandEx<TResult> Create<TResult>(Func<CancellationToken, Task<TResult>> command)
		{
			return new AsyncCommandEx<TResult>(command);
		}
	}
}
