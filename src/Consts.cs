/*
 * Compile-time settings shared by startup and logging: the license module id, log and error-report
 * destinations, release identifiers, and the project and source names attached to log events.
 */
namespace Plugin
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;

        public const string SentryDsn = @"https://SENTRY_PUBLIC_KEY@sentry.example/56";

        public const string ElkUrl = @"https://logs.example";
        
        public const string ReleaseVersion = @"2.0.0.656077996";
        public const string ReleaseType = @"dev";

        public const string ProjectName = "iiko-sailplay";
        public const string SourceName = "plugin";
        public const string PluginName = "SailPlayPlugin";
    }
}
