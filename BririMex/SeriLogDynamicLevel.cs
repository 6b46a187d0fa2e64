/*
 * Adds a Serilog sink wrapper that drops events below a level that can be changed at run time,
 * before they reach the wrapped sink.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using System;

namespace BririMex {
    class LogDNADynamicWrapper : ILogEventSink, IDisposable {
        private readonly ILogEventSink _wrappedSink;

        /// <summary>
        /// Static, so one level applies to every wrapper instance and can be changed without
        /// rebuilding the logger.
        /// </summary>
        public static LogEventLevel MinLogLevel { get; set; }

        public LogDNADynamicWrapper(
            ILogEventSink wrappedSink) {
            _wrappedSink = wrappedSink;
            // Building any wrapper resets the shared level to Information, overwriting a value set
            // earlier.
            MinLogLevel = LogEventLevel.Information;
        }

        public void Emit(LogEvent logEvent) {
            if (logEvent.Level >= MinLogLevel) {
                _wrappedSink.Emit(logEvent);
            }
        }

        public void Dispose() {
            (_wrappedSink as IDisposable)?.Dispose();
        }
    }



    static class LoggerSinkConfigurationExtensions {
        public static LoggerConfiguration DynamicLevel(
            this LoggerSinkConfiguration lsc, Action<LoggerSinkConfiguration> writeTo) {
            // Every sink configured through writeTo is wrapped, so all of them follow MinLogLevel.
            return LoggerSinkConfiguration.Wrap(lsc,
                wrapped => new LogDNADynamicWrapper(wrapped),
                writeTo);
        }
    }
}
