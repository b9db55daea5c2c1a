/*
 * Sends notification e-mails about a report document. MailCreatedReport picks a subject and body
 * template by notification kind and fills the body with the report name and a period text from
 * GetReportPeriodDefinition. It sends the message through SendMessage to the email on the first
 * record of the second document, and SendMessage hands it to the BLL mail helper.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.RALDEVIK;

using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

using IXRIFEN.Resources.IXRIFEN.MailSubsystem;

namespace IXRIFEN.Report.Helper
{
    public static class MailHelper
    {
        /// <summary>
        /// Forwards the manager, recipient, subject and body to the BLL CreateMessage and returns
        /// its result.
        /// </summary>
        public static bool SendMessage(IDocumentManager manager, string to, string subject, string body, bool send_document_ref, IDocument ref_to)
        {
            return BELLERIA.BLL.Common.Mail.MailHelper.CreateMessage(manager, to, subject, body);

        }
        public enum MailCreatedReportType
        {
            AutoCreated = 0,
            Dorabotka = 1,
            Done = 2,
            Otkaz = 3
        }
        /// <summary>
        /// Returns true once the message has been passed to SendMessage without an exception. It
        /// returns false when drarolio is null or its first record has a blank email. It also
        /// returns false when any step throws, since the catch swallows every exception.
        /// </summary>
        public static bool MailCreatedReport(RALDEVIK.Document report_result, QUAVEVIA.Document drarolio, MailCreatedReportType mtype)
        {
            bool _result = false;
            try
            {
                if (drarolio != null)
                {
                    QUAVEVIA.QUAVEVIA _mo = drarolio.QUAVEVIACollection[0, true];
                    if (!string.IsNullOrWhiteSpace(_mo.email))
                    {
                        string _email = _mo.email;
                        string _body = string.Empty;
                        string _subject = string.Empty;
                        // A value outside the four enum members matches no case, leaving subject
                        // and body empty, and the message is still sent.
                        switch (mtype)
                        {
                            case MailCreatedReportType.AutoCreated:
                                _body = string.Format(Resource.SendBodyCreate, report_result.Name, GetReportPeriodDefinition(report_result));
                                _subject = Resource.SendSubjectCreate;
                                break;
                            case MailCreatedReportType.Done:
                                _body = string.Format(Resource.SendBodyDone, report_result.Name, GetReportPeriodDefinition(report_result));
                                _subject = Resource.SendSubjectDone;
                                break;
                            case MailCreatedReportType.Dorabotka:
                                _body = string.Format(Resource.SendBodyDorabotka, report_result.Name, GetReportPeriodDefinition(report_result));
                                _subject = Resource.SendSubjectDorabortka;
                                break;
                            case MailCreatedReportType.Otkaz:
                                _body = string.Format(Resource.SendBodyOtkaz, report_result.Name, GetReportPeriodDefinition(report_result));
                                _subject = Resource.SendSubjectOtkaz;
                                break;
                        }
                        // отправка
                        SendMessage(report_result.Manager, _email, _subject, _body, false, null);
                        _result = true;
                    }
                }
            }
            catch { }
            return _result;
        }

        /// <summary>
        /// Describes the period from the report's first info record: the year always, the quarter
        /// when it is Q1 to Q4, and the month when its number is 1 to 12. Quarter and month can
        /// both appear; the long date of DateOn is added only when neither does. With no info
        /// record the result is an empty string.
        /// </summary>
        public static string GetReportPeriodDefinition(RALDEVIK.Document report)
        {
            string _result = string.Empty;
            RALDEVIK.RALDEVIK_INFO _report = report.RALDEVIK_INFOCollection[0, true];
            if (_report != null)
            {
                _result = _result + "Год :" + _report.Year.ToString() + " ";
                bool _def = false;

                if (_report.Quarter == RALDEVIK.enumQuarter.Q1
                 || _report.Quarter == RALDEVIK.enumQuarter.Q2
                 || _report.Quarter == RALDEVIK.enumQuarter.Q3
                 || _report.Quarter == RALDEVIK.enumQuarter.Q4)
                {
                    _result = _result + "Квартал: " + _report.Quarter_Summary + " ";
                    _def = true;
                }

                if ((int)_report.Month > 0 && (int)_report.Month < 13)
                {
                    _result = _result + "Месяц: " + _report.Month_Summary + " ";
                    _def = true;
                }
                if (!_def)
                {
                    _result = _result + "Дата: " + _report.DateOn.ToLongDateString();
                }
            }
            return _result;
        }
    }
}
