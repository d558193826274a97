/*
 * Serves as the logger provider and as the single logger it hands out. Each call to Log stores the
 * level and the formatted message in Entries, in call order.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace Mimic.Mock.Tests
{
    /// <summary>
    /// Keeps every message logged through it, with its level.
    /// </summary>
    public sealed class RecordingLoggerProvider : ILoggerProvider, ILogger
    {
        public List<(LogLevel Level, string Message)> Entries { get; } = new();

        /// <summary>
        /// Every category gets this same instance, so all categories write to one Entries list.
        /// </summary>
        public ILogger CreateLogger(string categoryName) => this;

        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception,
            Func<TState, Exception, string> formatter)
        {
            // The formatter renders the message text from the state and the exception.
            Entries.Add((logLevel, formatter(state, exception)));
        }

        public void Dispose()
        {
        }
    }
}
