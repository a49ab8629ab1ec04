/*
 * Lazily builds a single LoggerFactory with the shared CustomLoggerProvider registered, so every
 * logger created here writes through Logger to the log file. Create<T> uses the type's full name
 * as its category, which CustomLogger then shortens.
 */
using System;
using Microsoft.Extensions.Logging;

namespace ZendaNex
{
    public static class LogManager
    {
        static readonly Lazy<CustomLoggerProvider> loggerProvider = new Lazy<CustomLoggerProvider>();

        static readonly Lazy<LoggerFactory> loggerFactory = new Lazy<LoggerFactory>(() =>
        {
            LoggerFactory lf = new LoggerFactory();
            lf.AddProvider(loggerProvider.Value);
            return lf;
        });

        public static ILogger<T> Create<T>()
        {
            return loggerFactory.Value.CreateLogger<T>();
        }

        public static ILogger Create(Type type)
        {
            return loggerFactory.Value.CreateLogger(type);
        }

        public static ILoggerProvider Provider => loggerProvider.Value;
    }
}
