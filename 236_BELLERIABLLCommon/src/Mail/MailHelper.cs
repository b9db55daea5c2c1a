using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Common.Mail
{
    /// <summary>
    /// Sends a message through the active SMTP server of the STDSMTPServer dictionary, with the
    /// Mailer of BELLERIA.Common.
    /// </summary>
    public static class MailHelper
    {
        const string SMTP_DICTIONARY = "STDSMTPServer";
        const string SMTP_PART = "STD_SMTPServerMain";

        /// <summary>
        /// False when there is no address, no active server or the server refuses the message.
        /// </summary>
        public static bool CreateMessage(IDocumentManager manager, string to, string subject, string body)
        {
            if (manager == null || string.IsNullOrWhiteSpace(to)) return false;

            IDocument servers = manager.DictionaryByTypeName(SMTP_DICTIONARY, true);
            IRowCollection rows = (servers as IPieceCollection)?.PieceByKey(SMTP_PART);
            if (rows == null) return false;

            for (int i = 0; i < rows.Count; i++)
            {
                IRow server = rows[i];
                if (Convert.ToInt32(server.FieldByName("IsActive").FieldValue ?? 0) == 0) continue;

                var mailer = new BELLERIA.Common.Mailer.Mailer(to, subject, body,
                    Convert.ToString(server.FieldByName("SMTPServer").FieldValue),
                    Convert.ToInt32(server.FieldByName("SMTPPort").FieldValue ?? 25),
                    Convert.ToString(server.FieldByName("SMTPServerLogin").FieldValue),
                    Convert.ToString(server.FieldByName("SMTPServerPassword").FieldValue),
                    Convert.ToString(server.FieldByName("SMTPServerMailFrom").FieldValue),
                    false,
                    Convert.ToInt32(server.FieldByName("IsSSL").FieldValue ?? 0) != 0);
                Exception error = null;
                return mailer.Send(ref error);
            }
            return false;
        }
    }
}
