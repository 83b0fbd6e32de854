using System;
using System.IO;
using Xunit;

// Serilog's Log.Logger and the console are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class TerminalLog
    {
        /// <summary>
        /// Runs the action and returns the lines that the stand-in terminal log wrote meanwhile.
        /// </summary>
        public static string[] Lines(Action action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
