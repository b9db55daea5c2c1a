/*
 * Event data holding one log message, set once by the constructor and read-only afterwards.
 */
using System;
namespace BELLERIA.BLL.Common.Utils
{
    public class LoggerProviderArgs : EventArgs
    {
        public string Message { get { return message_; } }

        private string message_ = string.Empty;

        public LoggerProviderArgs(string message)
        {
            // A null argument is stored as is, replacing the empty default.
            message_ = message;
        }
    }
}
