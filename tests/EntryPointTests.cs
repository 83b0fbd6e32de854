using Plugin;
using Xunit;

namespace Tests
{
    public class EntryPointTests
    {
        [Fact]
        public void StartWritesWhichReleaseStarted()
        {
            var lines = TerminalLog.Lines(() => new EntryPoint().Dispose());

            Assert.Equal($"INFO {Consts.ProjectName} {Consts.ReleaseVersion} ({Consts.ReleaseType}) started.", lines[0]);
        }

        [Fact]
        public void StopStopsTheRunThenWritesPluginStopped()
        {
            // Built outside the capture, so only the lines written while disposing are collected.
            var plugin = new EntryPoint();

            var lines = TerminalLog.Lines(plugin.Dispose);

            Assert.Equal(new[] { "INFO Plugin run stopping.", "INFO Plugin stopped." }, lines);
        }
    }
}
