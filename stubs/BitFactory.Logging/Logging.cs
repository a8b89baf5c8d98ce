// Stand-in for BitFactory.Logging, which is not served here: a small working logging library with
// only the members this code base calls. Loggers write one line per entry, "[Severity] message",
// and drop entries below their filter's severity threshold.
using System;
using System.IO;

namespace BitFactory.Logging
{
    public enum LogSeverity
    {
        Debug,
        Info,
        Status,
        Warning,
        Error,
        Critical,
        Fatal
    }

    public class LogEntryFilter
    {
        public LogSeverity SeverityThreshold { get; set; } = LogSeverity.Debug;

        public bool Allows(LogSeverity severity)
        {
            return severity >= SeverityThreshold;
        }
    }

    public abstract class Logger
    {
        public LogEntryFilter Filter { get; set; } = new LogEntryFilter();

        public bool Log(LogSeverity severity, object message)
        {
            if (Filter != null && !Filter.Allows(severity))
            {
                return false;
            }
            WriteLine($"[{severity}] {message}");
            return true;
        }

        public bool LogDebug(object message) => Log(LogSeverity.Debug, message);
        public bool LogInfo(object message) => Log(LogSeverity.Info, message);
        public bool LogError(object message) => Log(LogSeverity.Error, message);

        protected abstract void WriteLine(string line);
    }

    public class TextWriterLogger : Logger
    {
        private readonly TextWriter _writer;

        public TextWriterLogger(TextWriter writer)
        {
            _writer = writer;
        }

        /// <summary>A logger that writes to the console as it is at the time of each entry.</summary>
        public static TextWriterLogger NewConsoleLogger()
        {
            return new TextWriterLogger(null);
        }

        protected override void WriteLine(string line)
        {
            (_writer ?? Console.Out).WriteLine(line);
        }
    }

    /// <summary>
    /// The static logger the helpers write to: entries go to <see cref="GlobalInstance"/> when one is set, nowhere otherwise.
    /// </summary>
    public static class AssemblyLogger
    {
        public static Logger GlobalInstance { get; set; }

        public static bool LogDebug(object message) => GlobalInstance?.LogDebug(message) ?? false;
        public static bool LogInfo(object message) => GlobalInstance?.LogInfo(message) ?? false;
        public static bool LogError(object message) => GlobalInstance?.LogError(message) ?? false;

        public static bool LogException(this Exception ex, LogSeverity severity = LogSeverity.Error, string comment = null)
        {
            string text = comment == null ? ex.ToString() : comment + Environment.NewLine + ex;
            return GlobalInstance?.Log(severity, text) ?? false;
        }
    }
}
