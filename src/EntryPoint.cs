/*
 * Starts and stops the plugin inside the front host. The constructor builds the Serilog logger,
 * sets up the plugin context and view session, then runs the main plugin, passing it a shared
 * stack for its disposable subscriptions. Startup runs in one try block, so a failed step skips
 * the later ones and is written to the host log. Dispose stops the plugin, empties the stack,
 * shuts down the view session and flushes Serilog, catching errors per step so teardown goes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Awesome.Iiko.ViewSession;
using Plugin.Extensions;
using Resto.Front.Api;
using Resto.Front.Api.Attributes;
using SailPlayPlugin;
using Serilog;
using PluginContext = Resto.Front.Api.PluginContext;

namespace Plugin
{
    [PluginLicenseModuleId(Consts.PluginLicenseModuleId)]
    public sealed class EntryPoint : IFrontPlugin
    {
        /// <summary>
        /// Popping disposes the most recently added subscription first.
        /// </summary>
        private readonly Stack<IDisposable> subscriptions;

        public EntryPoint()
        {
            subscriptions = new Stack<IDisposable>();

            try
            {
                // Runs before Run so the static Serilog logger and the plugin context exist when
                // the plugin starts.
                InitializeComponents();

                ViewSession.Initialize();

                SailPlayPlugin.Plugin.Run(subscriptions, Consts.ProjectName, Consts.ReleaseType, Consts.ReleaseVersion);
            }
            catch (Exception e)
            {
                // Uses the host log directly, since the Serilog logger may not have been built if
                // setup failed.
                PluginContext.Log.Error(e.Message, e);
            }
        }

        private void InitializeComponents()
        {
            InitializeLogger();
            SailPlayPlugin.PluginContext.Initialize();
        }

        private static void InitializeLogger()
        {
            // Every event carries the four release properties and goes to the HTTP collector,
            // Sentry and the host log.
            Log.Logger = new LoggerConfiguration()
                .Enrich.WithProperty("ProjectName", Consts.ProjectName)
                .Enrich.WithProperty("SourceName", Consts.SourceName)
                .Enrich.WithProperty("ReleaseVersion", Consts.ReleaseVersion)
                .Enrich.WithProperty("ReleaseType", Consts.ReleaseType)
                .WriteTo.Http(Consts.ElkUrl, queueLimitBytes: null)
                .WriteTo.Sentry(o =>
                {
                    o.Dsn = Consts.SentryDsn;

                    o.SendDefaultPii = true;
                    o.StackTraceMode = Sentry.StackTraceMode.Enhanced;
                    o.Environment = Consts.ReleaseType;
                    o.Release = Consts.ReleaseVersion;
                    // Only Error and above become Sentry events or breadcrumbs.
                    o.MinimumBreadcrumbLevel = Serilog.Events.LogEventLevel.Error;
                    o.MinimumEventLevel = Serilog.Events.LogEventLevel.Error;

                    o.DefaultTags.Add("ProjectName", Consts.ProjectName);
                    o.DefaultTags.Add("SourceName", Consts.SourceName);
                    o.DefaultTags.Add("ReleaseVersion", Consts.ReleaseVersion);
                    o.DefaultTags.Add("ReleaseType", Consts.ReleaseType);
                })
                .WriteTo.IikoSink()
                .CreateLogger();
        }

        public void Dispose()
        {
            try
            {
                // InvalidComObjectException is ignored without logging; other errors are logged
                // and teardown continues.
                SailPlayPlugin.Plugin.Stop();
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException)
            {
            }
            catch (Exception e)
            {
                PluginContext.Log.Error(e.Message, e);
            }

            while (subscriptions.Any())
            {
                try
                {
                    subscriptions.Pop().Dispose();
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException)
                {
                }
                catch (Exception e)
                {
                    PluginContext.Log.Error(e.Message, e);
                }
            }

            try
            {
                ViewSession.Shutdown();
            }
            catch (Exception e)
            {
                PluginContext.Log.Error(e.Message, e);
            }

            // After this the static Serilog logger no longer delivers events, so the last message
            // goes to the host log.
            Log.CloseAndFlush();

            PluginContext.Log.Info("Plugin stopped.");
        }
    }
}
