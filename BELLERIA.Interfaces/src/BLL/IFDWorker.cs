/*
 * Declares a worker set up by one of four Init overloads, run through DoWork and raising OnDone;
 * the overloads differ by optional JSON parameters and by logging to a path or to syslog.
 */
using System;
using BELLERIA.JSON;

namespace BELLERIA.BLL
{
#nullable enable
    public interface IFDWorker
    {
        bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, string logpath);
        bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, bool syslog);
        bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, IFDJsonableCollection? parameters, string logpath);
        bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, IFDJsonableCollection? parameters, bool syslog);
        bool DoWork();
        event EventHandler OnDone;
    }

    /// <summary>
    /// Values run from none at 0 to info at 3; unlike FDLogEventLevel there is no debug or fatal
    /// level.
    /// </summary>
    public enum IFDWorkerLogLevel
    {
        none = 0,
        error = 1,
        warning = 2,
        info = 3
    }
}
