// Stand-in for the Serilog.Sinks.EventLog package (WriteTo.EventLog), which is not served here. This is a stand-in, not
// that library: it renders each event with the output template and writes it to the system event log under the source.
using System.Diagnostics;
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Display;

namespace Serilog
{
    /// <summary>WriteTo.EventLog(...).</summary>
    public static class LoggerConfigurationEventLogExtensions
    {
        const string DefaultOutputTemplate = "{Message}{NewLine}{Exception}";

        public static LoggerConfiguration EventLog(this LoggerSinkConfiguration loggerConfiguration, string source,
            bool manageEventSource = false, string outputTemplate = DefaultOutputTemplate,
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Verbose)
        {
            var sink = new Serilog.Sinks.EventLog.EventLogSink(source, manageEventSource, new MessageTemplateTextFormatter(outputTemplate, null));
            return loggerConfiguration.Sink(sink, restrictedToMinimumLevel);
        }
    }
}

namespace Serilog.Sinks.EventLog
{
    /// <summary>Writes events to the system event log (Application log) under one source.</summary>
    public class EventLogSink : ILogEventSink
    {
        readonly string source;
        readonly MessageTemplateTextFormatter formatter;

        public EventLogSink(string source, bool manageEventSource, MessageTemplateTextFormatter formatter)
        {
            this.source = source;
            this.formatter = formatter;
            if (manageEventSource && !System.Diagnostics.EventLog.SourceExists(source))
                System.Diagnostics.EventLog.CreateEventSource(source, "Application");
        }

        public void Emit(LogEvent logEvent)
        {
            var text = new StringWriter();
            formatter.Format(logEvent, text);
            EventLogEntryType type = EventLogEntryType.Information;
            if (logEvent.Level >= LogEventLevel.Error) type = EventLogEntryType.Error;
            else if (logEvent.Level == LogEventLevel.Warning) type = EventLogEntryType.Warning;
            System.Diagnostics.EventLog.WriteEntry(source, text.ToString(), type);
        }
    }
}
