/*
 * Base class for worker jobs that holds a document manager and logs either to a text file or to
 * the Windows Application event log. One Init overload must run before DoWork: the path overload
 * selects the file sink and the syslog overload the event log. Each stores the manager and level,
 * fails unless the manager is non-null and Logged() is true, and then calls the InternalInit hook
 * that subclasses override. WriteLog routes each message to the chosen sink and drops all output
 * while the level is none. The base DoWork only logs and raises OnDone.
 */
using System;
using System.Diagnostics;

namespace IXRIFEN.Report.Helper.FDWorkers
{
    using System.IO;

    using BELLERIA.BLL;

    using BELLERIA.JSON;

   public class IXRIFENWorkerBase:IFDWorker
    {
        public IDocumentManager Manager { get; set; } = null;

        /// <summary>
        /// Threshold compared against each message's level; none silences WriteLog and WriteSyslog
        /// entirely.
        /// </summary>
        public IFDWorkerLogLevel IFDWorkerLogLevel { get; set; } = IFDWorkerLogLevel.none;

        public bool UseSysLog { get; set; } = false;

        public bool UseLogFile { get; set; } = false;

        public string LogFile { get; set; } = String.Empty;

        public bool Inited { get; set; } = false;

        public string LogName { get; set; } = "IXRIFEN.Report.Helper.FDWorkers.IXRIFENWorkerBase";

        public JsonableCollection Parameters { get; set; } = null;

        public virtual bool DoWork()
        {
            WriteLog("Starting... Job", IFDWorkerLogLevel.info);
            WriteLog("Done Job", IFDWorkerLogLevel.info);
            this.OnDone?.Invoke(this, EventArgs.Empty);

            return true;
        }

        public bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, IFDJsonableCollection parameters, string logpath)
        {
            // The cast throws InvalidCastException for any other IFDJsonableCollection
            // implementation; a null argument leaves the earlier Parameters value in place.
            if (parameters != null) this.Parameters = (JsonableCollection)parameters;
            return Init(manager, loglevel, logpath);
        }
        public bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, IFDJsonableCollection parameters, bool syslog)
        {
            if (parameters != null) this.Parameters = (JsonableCollection)parameters;
            return Init(manager, loglevel, syslog);
        }

        public bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, string logpath)
        {

            // Sink, path, manager and level are stored before the manager checks, so a failed Init
            // still replaces them while Inited keeps its previous value.
            this.UseLogFile = true;
            this.UseSysLog = false;
            this.LogFile = logpath;
            this.Manager = manager;
            this.IFDWorkerLogLevel = loglevel;

            if (this.Manager == null) return false;
            if (!this.Manager.Logged()) return false;

            // Inited is set before the hook runs, so it stays true even when InternalInit returns
            // false.
            this.Inited = true;

            return InternalInit();
        }
        public bool Init(IDocumentManager manager, IFDWorkerLogLevel loglevel, bool syslog)
        {
            this.UseLogFile = false;
            this.UseSysLog = true;
            this.LogFile = String.Empty;
            this.Manager = manager;
            this.IFDWorkerLogLevel = loglevel;

            if (this.Manager == null) return false;
            if (!this.Manager.Logged()) return false;

            this.Inited = true;


            return InternalInit();
        }
        protected virtual bool InternalInit()
        {
            return true;
        }
        public void WriteLog(string message)
        {
            WriteLog(message, IFDWorkerLogLevel.info);
        }
        public void WriteLog(string message, IFDWorkerLogLevel log_level)
        {
            if (this.IFDWorkerLogLevel == IFDWorkerLogLevel.none) return;
            // When UseLogFile is false the event log is used, whatever UseSysLog holds.
            if (this.UseLogFile)
                WriteLogFile(message, log_level);
            else
            {
                // Information is the fallback for info and any other level.
                EventLogEntryType et = EventLogEntryType.Information;
                switch (log_level)
                {
                    case IFDWorkerLogLevel.error:
                        et = EventLogEntryType.Error;
                        break;
                    case IFDWorkerLogLevel.warning:
                        // Warning is written as an event log Warning, which WriteSyslog filters
                        // by the Warning threshold.
                        et = EventLogEntryType.Warning;
                        break;
                }

                WriteSyslog(message, et);
            }
        }
        protected void WriteLogFile(string message, IFDWorkerLogLevel log_level)
        {
            if (log_level == IFDWorkerLogLevel.none) return;
            // A message is written when its level's enum value does not exceed the configured one,
            // the same ordering WriteSyslog uses for warnings and information.
            if (!(log_level > this.IFDWorkerLogLevel))
                try
                {
                    // Close releases the handle from File.Create before AppendAllText opens the
                    // file again.
                    if (!File.Exists(this.LogFile)) File.Create(this.LogFile).Close();

                    DateTime dtn = DateTime.Now;

                    // Line format: current-culture short date, long time, LogName, message,
                    // newline.
                    string s = dtn.ToShortDateString() + " " + dtn.ToLongTimeString() + ": "
                       + this.LogName + ": " + message + System.Environment.NewLine;

                    // Any exception in this block, such as one from an empty or invalid LogFile,
                    // is swallowed, so file logging never throws into the job.
                    File.AppendAllText(this.LogFile, s);
                }
                catch
                {

                }
        }
        protected void WriteSyslog(string message, EventLogEntryType eetype)
        {
            // The check is repeated here because subclasses can call this protected method
            // directly, bypassing WriteLog.
            if (this.IFDWorkerLogLevel == IFDWorkerLogLevel.none) return;

            int wwvl = (int)this.IFDWorkerLogLevel;
            // write starts as false: errors are always written, and warnings and information only
            // when the configured level reaches them.
            bool write = false;

            switch (eetype)
            {
                // Error and FailureAudit entries are written at any level other than none.
                case EventLogEntryType.Error:
                case EventLogEntryType.FailureAudit:
                    write = true;
                    break;
                case EventLogEntryType.Warning:
                    if (wwvl >= (int)IFDWorkerLogLevel.warning) write = true;
                    break;
                case EventLogEntryType.Information:

                case EventLogEntryType.SuccessAudit:
                    if (wwvl >= (int)IFDWorkerLogLevel.info) write = true;
                    break;
            }

            if (!write) return;

            using (EventLog eventLog = new EventLog("Application"))
            {
                // Entries go to the Application log under the source name Application, with event
                // ID 101 and category 1, and begin with LogName on its own line.
                eventLog.Source = "Application";

                eventLog.WriteEntry(this.LogName + ": " + System.Environment.NewLine + message, eetype, 101, 1);
            }

        }

        /// <summary>
        /// In the shown code only the base DoWork raises this event.
        /// </summary>
        public event EventHandler OnDone;
    }
}
