using Serilog;

namespace SailPlayPlugin
{
    public static class PluginContext
    {
        internal static ILogger Log { get; private set; }

        /// <summary>
        /// Takes the part's logger from the configured Serilog logger, so logging must be set up first.
        /// </summary>
        public static void Initialize()
        {
            Log = Serilog.Log.ForContext(typeof(Plugin));
        }
    }
}
