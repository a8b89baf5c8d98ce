/*
 * Extension helpers that give each command the same unattended and help options, and that finish a
 * command by waiting for a key press unless the run is unattended or no console exists.
 */
using System;
using Microsoft.Extensions.CommandLineUtils;

namespace WelveLio.Api
{
    internal static class CommandLineApplicationExtensions
    {
        public static CommandOption AddUnattendedOption(this CommandLineApplication app)
        {
            return app.Option("-ua|--unattended", "Run with the console unattended", CommandOptionType.NoValue);
        }

        public static CommandOption AddHelpOption(this CommandLineApplication app)
        {
            return app.HelpOption(" -? | -h | --help");
        }

        public static void CompleteCommand(this CommandLineApplication app, CommandOption unattendedOption)
        {
            // Don't try to do anything with the console when not available
            if (!ConsoleIsAvailable)
            {
                return;
            }

            // Unattended unless the option carries the value "false": a present option with
            // "false" keeps the pause, and any other value, parsable or not, skips it.
            var runUnattended = unattendedOption.HasValue() && !(bool.TryParse(unattendedOption.Value(), out var unattended) && !unattended);
            if (!runUnattended)
            {
                Console.WriteLine("Press a key to finish");
                Console.ReadKey();
            }
        }

        private static bool ConsoleIsAvailable
        {
            get
            {
                try
                {
                    // Reading the window height throws when no console window is attached, and any
                    // exception is taken to mean there is no console.
                    var _ = Console.WindowHeight;
                    return true;
                }
                catch
                {
                    // Console is not available
                    return false;
                }
            }
        }
    }
}
