// Stand-in for Resto.Front.Api, the plugin API of the terminal program that loads this plugin,
// which is not on this machine: only what the plugin calls. The licence check is the terminal's,
// so nothing here reads the attribute.
using System;

namespace Resto.Front.Api
{
    public interface IFrontPlugin : IDisposable
    {
    }

    public static class PluginContext
    {
        public static TerminalLog Log { get; } = new TerminalLog();
    }

    /// <summary>
    /// The terminal's own log: one line a call on standard output.
    /// </summary>
    public sealed class TerminalLog
    {
        public void Info(string message) => Console.WriteLine($"INFO {message}");

        public void Warn(string message) => Console.WriteLine($"WARN {message}");

        public void Error(string message) => Console.WriteLine($"ERROR {message}");

        public void Error(string message, Exception exception) => Console.WriteLine($"ERROR {message} {exception}");
    }
}

namespace Resto.Front.Api.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginLicenseModuleIdAttribute : Attribute
    {
        public PluginLicenseModuleIdAttribute(int moduleId)
        {
        }
    }
}
