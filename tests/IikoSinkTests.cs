/*
 * Checks that a logger writing only through the IikoSink extension puts each Serilog event on the
 * terminal log as one line at the expected terminal level, with any exception appended.
 */
using System;
using Plugin.Extensions;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Tests
{
    public class IikoSinkTests
    {
        [Theory]
        [InlineData(LogEventLevel.Verbose, false, "WARN Event 7")]
        [InlineData(LogEventLevel.Debug, false, "WARN Event 7")]
        [InlineData(LogEventLevel.Warning, false, "WARN Event 7")]
        [InlineData(LogEventLevel.Information, false, "INFO Event 7")]
        [InlineData(LogEventLevel.Error, false, "ERROR Event 7")]
        [InlineData(LogEventLevel.Error, true, "ERROR Event 7 System.Exception: boom")]
        [InlineData(LogEventLevel.Fatal, true, "ERROR Event 7 System.Exception: boom")]
        public void EventsReachTheTerminalLogAtTheirLevel(LogEventLevel level, bool withException, string expected)
        {
            // The Verbose minimum lets every level reach the sink, and the template renders as
            // "Event 7", so, for example, a Debug event is expected as "WARN Event 7".
            var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink().CreateLogger();

            var lines = TerminalLog.Lines(() => logger.Write(level, withException ? new Exception("boom") : null, "Event {Number}", 7));

            Assert.Equal(new[] { expected }, lines);
        }
    }
}
