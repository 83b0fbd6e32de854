using System;
using System.Collections.Generic;

namespace SailPlayPlugin
{
    public static class Plugin
    {
        /// <summary>
        /// The part's features push their subscriptions onto the stack for the entry point to release.
        /// </summary>
        public static void Run(Stack<IDisposable> subscriptions, string projectName, string releaseType, string releaseVersion)
        {
            PluginContext.Log.Information("{ProjectName:l} {ReleaseVersion:l} ({ReleaseType:l}) started.", projectName, releaseVersion, releaseType);
        }

        public static void Stop()
        {
            PluginContext.Log.Information("Plugin run stopping.");
        }
    }
}
