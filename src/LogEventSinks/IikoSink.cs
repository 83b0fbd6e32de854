/*
 * Serilog sink that renders each event's message and writes it to the host's front API log,
 * picking the host level from the event level.
 */
using System;
using Resto.Front.Api;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            // Renders the template with its property values using the stored provider; the
            // exception is not included in this text.
            var message = logEvent.RenderMessage(_formatProvider);

            // Error and Fatal map to Error and Information to Info; Verbose, Debug and Warning are
            // all written as Warn.
            if (logEvent.Level >= LogEventLevel.Error)
            {
                // The exception is passed to the host separately, only when the event has one.
                if (logEvent.Exception != null)
                    PluginContext.Log.Error(message, logEvent.Exception);
                else
                    PluginContext.Log.Error(message);
            }
            else if (logEvent.Level == LogEventLevel.Information)
                PluginContext.Log.Info(message);
            else
                PluginContext.Log.Warn(message);
        }
    }
}
