/*
 * Runs automatic report creation as a worker job. DoWork builds an AutoReportCreator from the
 * Manager stored by Init and relays its InfoEvent messages into this worker's log while
 * ProcessReports runs. It returns true, or false after logging the message of any exception.
 */
using System;

namespace IXRIFEN.Report.Helper.FDWorkers
{
    using BELLERIA.BLL;

    using BELLERIA.BLL.Objects.PRIVONEX;

    public class IXRIFENWorkerAutoReportCreator:IXRIFENWorkerBase {

        protected override bool InternalInit()
        {
            // Tags every log line and event log entry from this worker; it runs from Init only
            // after the manager has passed the null and Logged() checks.
            LogName = "IXRIFEN.Report.Helper.FDWorkers.IXRIFENWorkerAutoReportCreator";
            return base.InternalInit();
        }

        public override bool DoWork()
        {

            try
            {
                WriteLog("Started", IFDWorkerLogLevel.info);

                AutoReportCreator auto = new AutoReportCreator(Manager);

                auto.InfoEvent += this.ARC_InfoEvent;

                auto.ProcessReports();

                auto.InfoEvent -= this.ARC_InfoEvent;

                WriteLog("Done", IFDWorkerLogLevel.info);

            }
            catch (Exception e)
            {

                WriteLog(e.Message, IFDWorkerLogLevel.error);
                return false;

            }
            return true;

        }

        private void ARC_InfoEvent(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            // Each InfoType is mapped to a log level, which WriteLog then filters against the
            // configured threshold.
            switch(e.InfoType)
            {
                case BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning:
                    WriteLog(e.Information, IFDWorkerLogLevel.error);
                    break;
                case BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info:
                    WriteLog(e.Information, IFDWorkerLogLevel.warning);
                    break;
                case BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error:
                    WriteLog(e.Information, IFDWorkerLogLevel.info);
                    break;
                default:
                    WriteLog(e.Information, IFDWorkerLogLevel.info);
                    break;
            }
        }

    }

}
