/*
 * Hands out one cached CustomLogger per category name, so repeated requests for a category share
 * the instance and its shortened name; disposal releases nothing.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace ZendaNex
{
    public sealed class CustomLoggerProvider : ILoggerProvider
    {
        readonly ConcurrentDictionary<string, ILogger> loggers = new ConcurrentDictionary<string, ILogger>();

        public ILogger CreateLogger(string categoryName)
        {
            return loggers.GetOrAdd(categoryName, (string n) => new CustomLogger(n));
        }

        public void Dispose()
        {
        }
    }
}
