/*
 * Runs an async operation with a fixed delay between attempts. Cancellation and a set of HTTP
 * status failures are treated as final, while other failures are collected and retried.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace ZendaNex
{
	public class DownloadHttpStatusCodeException : System.Net.Http.HttpRequestException
	{
		public DownloadHttpStatusCodeException() : base()
		{
		}

		public DownloadHttpStatusCodeException( string message) : base( message)
		{
		}

		public DownloadHttpStatusCodeException( string message, System.Exception innerException) : base( message, innerException)
		{
		}

		/// <summary>
		/// Message is the status name alone, or the status followed by the content when content is
		/// not blank.
		/// </summary>
		public DownloadHttpStatusCodeException( HttpStatusCode httpStatusCode, string content = null) : base( string.IsNullOrWhiteSpace( content) ? httpStatusCode.ToString() : string.Format( "{0} {1}", httpStatusCode, content))
		{
			HttpStatusCode = httpStatusCode;
		}

		public HttpStatusCode HttpStatusCode { get; }
	}

	public static class Retry
	{
		/// <summary>
		/// Makes retryCount + 1 attempts; e.g. retryCount 2 gives three attempts. It throws an
		/// AggregateException of every failure once they are exhausted.
		/// </summary>
		public static async Task<T> DoAsync<T>( Func<Task<T>> action, TimeSpan retryInterval, int retryCount, Action onRetry = null)
		{
			var exceptions = new List<Exception>();

			for( int retry = -1; retry < retryCount; retry++)
			{
				try
				{
					return await action().ConfigureAwait( false);
				}
				catch( Exception ex)
				{
					if( ex is OperationCanceledException)
					{
						throw;
					}
					else if( ex is DownloadHttpStatusCodeException httpStatusCodeException)
					{
						// Status codes listed below are rethrown at once. Any other status, e.g.
						// 500 or 503, is retried like a generic error.
						switch( httpStatusCodeException.HttpStatusCode)
						{
							case HttpStatusCode.NoContent:
							case HttpStatusCode.UseProxy:
							case HttpStatusCode.BadRequest:
							case HttpStatusCode.Unauthorized:
							case HttpStatusCode.PaymentRequired:
							case HttpStatusCode.Forbidden:
							case HttpStatusCode.NotFound:
							case HttpStatusCode.MethodNotAllowed:
							case HttpStatusCode.ProxyAuthenticationRequired:
							case HttpStatusCode.Conflict:
							case HttpStatusCode.Gone:
							case HttpStatusCode.PreconditionFailed:
							case HttpStatusCode.RequestEntityTooLarge:
							case HttpStatusCode.RequestUriTooLong:
							case HttpStatusCode.UnsupportedMediaType:
							case HttpStatusCode.ExpectationFailed:
							case HttpStatusCode.UpgradeRequired:
							case HttpStatusCode.HttpVersionNotSupported:
								throw;
						}
					}

					// Invoked on every retryable failure, including the last one.
					onRetry?.Invoke();
					exceptions.Add( ex);
				}

				// The delay also follows the final failed attempt, before the aggregate is thrown.
				await Task.Delay( retryInterval).ConfigureAwait( false);
			}

			throw new AggregateException( exceptions);
		}
	}
}
