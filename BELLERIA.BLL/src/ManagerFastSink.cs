/*
 * Serilog sink that renders each log event to text with the supplied formatter and passes that
 * text, with the level cast to FDLogEventLevel, to OnEvent subscribers.
 */
using System;
using System.IO;

using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL
{

    /// <summary>
    /// Реализация скрытого слоя лога
    /// </summary>
    internal class ManagerFastSink : ILogEventSink
    {
        readonly ITextFormatter _formatProvider;
        public ManagerFastSink(ITextFormatter formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            var renderSpace = new StringWriter();
            _formatProvider.Format(logEvent, renderSpace);
            var str = renderSpace.ToString();

            // Formatting always runs, but with no subscriber attached the rendered text is simply
            // discarded.
            if (this.OnEvent != null)
                OnEvent(this, new LoggerSubscribeEventArgs((FDLogEventLevel)logEvent.Level, str));
        }
        public event EventHandler<LoggerSubscribeEventArgs> OnEvent;
    }

}
