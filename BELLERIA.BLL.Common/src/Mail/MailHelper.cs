/*
 * Sends one plain-text mail and records it as a new STDMail document. The SMTP rows come from the
 * STD_SMTPServerMain piece of the STDSMTPServer dictionary, and the first row with a nonzero
 * IsActive configures a Mailer. The method then fills one STDMail_Info row and one STDMail_To row,
 * sends the message, and saves both rows and the document whether or not the send worked. The
 * result is true only when the send and every save succeed.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Common.Mail
{
    /// <summary>
    /// Creates a mail (an STDMail document: its STDMail_Info and STDMail_To rows) and sends it through
    /// the active SMTP server of the STDSMTPServer dictionary, with the Mailer of BELLERIA.Common; the
    /// mail is marked sent (Sended, SentDT) once the server took it.
    /// </summary>
    public static class MailHelper
    {
        /// <summary>
        /// Dictionary type, server piece key and mail document type that CreateMessage looks up
        /// through the manager.
        /// </summary>
        const string SMTP_DICTIONARY = "STDSMTPServer";
        const string SMTP_PART = "STD_SMTPServerMain";
        const string MAIL_TYPE = "STDMail";

        /// <summary>
        /// False when there is no address, no active server or the server refuses the message.
        /// </summary>
        public static bool CreateMessage(IDocumentManager manager, string to, string subject, string body)
        {
            // A null manager or a blank address returns false before the dictionary is read, so
            // nothing is created or sent.
            if (manager == null || string.IsNullOrWhiteSpace(to)) return false;

            IDocument servers = manager.DictionaryByTypeName(SMTP_DICTIONARY, true);
            // A dictionary that is not a piece collection, or one without the server piece, yields
            // null here and the method returns false.
            IRowCollection rows = (servers as IPieceCollection)?.PieceByKey(SMTP_PART);
            if (rows == null) return false;

            // Only the first active row is used: the loop returns from inside, so a later active
            // server is never tried, even when this one refuses the message.
            for (int i = 0; i < rows.Count; i++)
            {
                IRow server = rows[i];
                // A null IsActive counts as 0 and skips the row; any nonzero number, for example
                // -1 or 1, marks it active.
                if (Convert.ToInt32(server.FieldByName("IsActive").FieldValue ?? 0) == 0) continue;

                // A null port falls back to 25, and a nonzero IsSSL turns SSL on; login, password
                // and sender address are passed as text.
                var mailer = new BELLERIA.Common.Mailer.Mailer(to, subject, body,
                    Convert.ToString(server.FieldByName("SMTPServer").FieldValue),
                    Convert.ToInt32(server.FieldByName("SMTPPort").FieldValue ?? 25),
                    Convert.ToString(server.FieldByName("SMTPServerLogin").FieldValue),
                    Convert.ToString(server.FieldByName("SMTPServerPassword").FieldValue),
                    Convert.ToString(server.FieldByName("SMTPServerMailFrom").FieldValue),
                    false,
                    Convert.ToInt32(server.FieldByName("IsSSL").FieldValue ?? 0) != 0);
                // A new Guid on every call makes each attempt a separate mail document, with the
                // subject as its name.
                IDocument mail = manager.DocumentNew(Guid.NewGuid(), MAIL_TYPE, subject);
                IPieceCollection mailParts = mail as IPieceCollection;
                IRow info = mailParts?.PieceByKey("STDMail_Info")?.NewRow();
                IRow address = mailParts?.PieceByKey("STDMail_To")?.NewRow();
                // When either piece is missing, the method returns false before anything is sent.
                if (info == null || address == null) return false;
                info.FieldByName("Subject").FieldValue = subject;
                info.FieldByName("TheBody").FieldValue = body;
                // Sended starts at 0 and becomes -1 only after a successful send, so a stored mail
                // with 0 was not accepted by the server.
                info.FieldByName("Sended").FieldValue = 0;
                info.FieldByName("IsDelete").FieldValue = 0;
                info.FieldByName("IsHTML").FieldValue = 0;
                info.FieldByName("CreatedDT").FieldValue = DateTime.Now;
                info.FieldByName("SMTPServer").FieldValue = servers;
                address.FieldByName("TheTo").FieldValue = to;
                address.FieldByName("TheType").FieldValue = 0;

                Exception error = null;
                // Both rows are filled before sending, so a failed send is still stored as an
                // unsent mail.
                bool sent = mailer.Send(ref error);
                if (sent)
                {
                    info.FieldByName("Sended").FieldValue = -1;
                    info.FieldByName("SentDT").FieldValue = DateTime.Now;
                }
                // Short-circuit order: if the info row fails to save, the address row and the
                // document are not saved.
                bool saved = info.Save() && address.Save() && manager.DocumentSave(mail);
                // The mail document is closed after the save attempt, whatever its outcome.
                manager.DocumentClose(mail, true);
                return sent && saved;
            }
            return false;
        }
    }
}
