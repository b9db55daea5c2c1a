/*
 * Reacts to a report moving between statuses. It picks a resource text for a fixed set of
 * transitions, for some of them sends a mail about the report, and appends the text as a new row
 * in the report's change log. Mail goes out only when the first info row references a QUAVEVIA
 * document and the report has no CUSTOM_OBJECT_NO_MAIL custom object. Transitions outside the set
 * leave the text empty, so nothing is logged or mailed.
 */
using System;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL.Objects.SELTAREN;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;

namespace IXRIFEN.Report.Helper
{
    public static class ReportChnageInformer
    {

        /// <summary>
        /// prevState and newState are compared against these five IDs; any other Guid matches no
        /// branch and produces no log entry.
        /// </summary>
        public static Guid StatusID_CHERNOVIK = new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949");
        public static Guid StatusID_Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        public static Guid StatusID_Dorabotka = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17");
        public static Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        public static Guid StatusID_Otkaz = new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e");



        /// <summary>
        /// Добавление информации в журнал изменений отчета при смене его статуса
        /// </summary>
        public static void AddChangeStatusInformer(BELLERIA.BLL.Objects.RALDEVIK.Document report, Guid prevState, Guid newState)
        {
            string informer = string.Empty;
            bool isOrg = false;
            BELLERIA.BLL.Objects.QUAVEVIA.Document drarolioDoc = null;
            // drarolioDoc is both the mail target and the switch for mailing; a report with no
            // info rows or a null reference never gets mail.
            if (report.RALDEVIK_INFOCollection.UnfilteredCount > 0)
            {
                drarolioDoc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)report.RALDEVIK_INFOCollection[0, true].QUAVEVIA_Ref;
                if (drarolioDoc != null)
                    isOrg = true;
            }

            if (isOrg)
            {
                // Only the presence of the custom object matters; its value is not read.
                object customObj = report.CustomObject("CUSTOM_OBJECT_NO_MAIL");
                if (customObj != null)
                    isOrg = false;
            }

            // The initial move from no status to CHERNOVIK is skipped entirely, with no log row
            // and no mail.
            if (prevState.Equals(Guid.Empty) && newState == StatusID_CHERNOVIK)
                return;


            // Otkaz is checked before prevState, so a move into Otkaz from any status, including
            // Otkaz itself, is logged and mailed.
            if (newState == StatusID_Otkaz) //Любой -> Отказ
            {
                informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.Otkaz;
                if (isOrg)
                {
                    MailHelper.MailCreatedReport(report, drarolioDoc, MailHelper.MailCreatedReportType.Otkaz);
                }
            }
            else if (prevState == StatusID_CHERNOVIK)
            {
                if (newState == StatusID_Utverzhdenie) //Черновик -> На утверждение
                {
                    informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.CHERNOVIK_Utverzhdenie;
                }
            }
            else if (prevState == StatusID_Utverzhdenie)
            {
                if (newState == StatusID_Dorabotka) // На утверждение -> На доработку
                {
                    informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.Utverzhdenie_CHERNOVIK;
                    if (isOrg)
                    {
                        MailHelper.MailCreatedReport(report, drarolioDoc, MailHelper.MailCreatedReportType.Dorabotka);
                    }
                }
                else if (newState == StatusID_Utverzhdyon) // На утверждение -> Утвержден
                {
                    informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.Utverzhdenie_Utverzhdyon;
                    if (isOrg)
                    {
                        // Approval is the only transition that sends the Done mail type; the
                        // transitions into Dorabotka send Dorabotka.
                        MailHelper.MailCreatedReport(report, drarolioDoc, MailHelper.MailCreatedReportType.Done);
                    }
                }
            }
            else if (prevState == StatusID_Dorabotka)
            {
                if (newState == StatusID_Utverzhdenie) // На доработку -> На утверждение
                {
                    informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.Dorabotka_Utverzhdenie;
                }
            }
            else if (prevState == StatusID_Otkaz)
            {
                if (newState == StatusID_Dorabotka) //ОТказ -> На доработку
                {
                    informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.Otkaz_Dorabotka;
                    if (isOrg)
                    {
                        MailHelper.MailCreatedReport(report, drarolioDoc, MailHelper.MailCreatedReportType.Dorabotka);
                    }
                }
            }
            else if (prevState == StatusID_Utverzhdyon)
            {
                if (newState == StatusID_Dorabotka) //Утвержден -> На доработку
                {
                    // Both Utverzhdyon -> Dorabotka and Otkaz -> Dorabotka log the same
                    // Otkaz_Dorabotka resource text.
                    informer = IXRIFEN.Resources.IXRIFEN.ReportChangeStateInformer.Resource.Otkaz_Dorabotka;
                    if (isOrg)
                    {
                        MailHelper.MailCreatedReport(report, drarolioDoc, MailHelper.MailCreatedReportType.Dorabotka);
                    }
                }
            }

            // The mail is sent before the log row is saved, so an exception from MailCreatedReport
            // leaves no log row; a resource text that is empty or whitespace also skips logging.
            if (!string.IsNullOrWhiteSpace(informer))
            {
                // The new log row gets only its Log text set here and is saved on its own.
                RALDEVIK_MLOG log = report.RALDEVIK_MLOGCollection.NewRow();
                log.Log = informer;
                log.Save();
            }
        }
    }
}
